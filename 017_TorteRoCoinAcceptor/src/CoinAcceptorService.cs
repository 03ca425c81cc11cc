/*
 * Exposes a coin acceptor device as a WCF service by handing the base class a fixed description,
 * two version values and a session timeout check period, which is read from app configuration when
 * the key is present.
 */
using System;
using System.Linq;
using System.Configuration;

using TorteRo.Common;

using System.ServiceModel;

namespace TorteRo.CoinAcceptor
{
    /// <summary>
    /// One instance serves every call and calls may run in parallel, so any state this object holds
    /// is shared by concurrent requests.
    /// </summary>
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/",
        InstanceContextMode = System.ServiceModel.InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CoinAcceptorService : CoinAcceptorServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net CoinAcceptor Device";

        //_deviceControlVersion: Major and Minor should correspond to the CoinAcceptor device JavaPOS specification
        private static UnifiedPOS.CoinAcceptor.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.CoinAcceptor.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };

        //_wsposVersion: This is the WS-POS version to which the device complies
        private static UnifiedPOS.CoinAcceptor.V1_3.UposVersion _wsposVersion = new UnifiedPOS.CoinAcceptor.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };

        /// <summary>
        /// A missing key yields 1 and a value such as "5" yields 5, while a non-integer value makes
        /// int.Parse throw and construction fail.
        /// </summary>
        public CoinAcceptorService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CoinAcceptorService_ProviderSessionTimeoutCheckPeriod")
                    ? int.Parse(ConfigurationManager.AppSettings["CoinAcceptorService_ProviderSessionTimeoutCheckPeriod"])
                    : 1)
        {
        }
    }
}
