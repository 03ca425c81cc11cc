/*
 * Hosts the CoinDispenser web service as one shared instance, passing the base class a fixed
 * description, two version numbers and a session timeout check period read from application
 * settings.
 */
using System;
using TorteRo.Common;
using System.Configuration;

namespace TorteRo.CoinDispenser
{
    /// <summary>
    /// One instance serving concurrent calls means all clients share this object and any state held
    /// by the base class.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(Namespace="http://www.nrf-arts.org/UnifiedPOS/CoinDispenser/", InstanceContextMode=System.ServiceModel.InstanceContextMode.Single, ConcurrencyMode=System.ServiceModel.ConcurrencyMode.Multiple)]
    public class CoinDispenserService : CoinDispenserServiceProviderBehaviorCore
    {
        /// <summary>
        /// The period is the CoinDispenserService_ProviderSessionTimeoutCheckPeriod setting when
        /// that key exists, otherwise 1; a non-numeric value makes Int32.Parse throw, so
        /// construction fails.
        /// </summary>
        public CoinDispenserService()
            : base(
	            DeviceControlDescription,
                    _deviceControlVersion,
                    _wsposVersion,
                    ( StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CoinDispenserService_ProviderSessionTimeoutCheckPeriod") ? Int32.Parse(ConfigurationManager.AppSettings["CoinDispenserService_ProviderSessionTimeoutCheckPeriod"]) : 1 )
            )
        { }

		private const string DeviceControlDescription = "WS-POS Implementation POS for .net CoinDispenser Device";
	    /// <summary>
	    /// Reported as device control version 1.13.0, distinct from the WS-POS version 1.2.1 below.
	    /// </summary>
	    private static UnifiedPOS.CoinDispenser.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.CoinDispenser.V1_3.UposVersion { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.CoinDispenser.V1_3.UposVersion _wsposVersion = new UnifiedPOS.CoinDispenser.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };
    }
}
