/*
 * Hosts the UnifiedPOS POSPower device as a WCF service by handing a description, a device control
 * version, a WS-POS version and a session timeout check period to its base class, which holds the
 * behavior.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using UnifiedPOS.POSPower.V1_3;
using TorteRo.Common;



namespace TorteRo.POSPower
{
    /// <summary>
    /// A single instance serves every client and calls may run in parallel, so any base class state
    /// is shared across concurrent requests.
    /// </summary>
    [ServiceBehavior(
    Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPower/",
    InstanceContextMode=InstanceContextMode.Single,
    ConcurrencyMode=ConcurrencyMode.Multiple
    )]
    public class POSPowerService : POSPowerServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net POSPower Device";

        /// <summary>
        /// Static, since the base constructor call can only use static members.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };
        private static UposVersion _wsposVersion = new UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build= 1
        };
        

        /// <summary>
        /// The check period comes from the POSPowerService_ProviderSessionTimeoutCheckPeriod app
        /// setting when that key exists, otherwise 1; a present but non-numeric value makes
        /// Int32.Parse throw during construction.
        /// </summary>
        public POSPowerService():
            base(DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "POSPowerService_ProviderSessionTimeoutCheckPeriod") ?
                Int32.Parse(ConfigurationManager.AppSettings["POSPowerService_ProviderSessionTimeoutCheckPeriod"]): 1){
                }
    }
}
