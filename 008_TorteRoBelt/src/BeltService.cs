/*
 * Hosts a UnifiedPOS Belt device as a WCF service by handing a fixed description, device-control
 * version and WS-POS version to the shared base class, plus a period read from the app settings.
 */
using System;
using System.Linq;
using System.ServiceModel;
using UnifiedPOS.Belt.V1_3;
using System.Configuration;

namespace TorteRo.Belt
{
    /// <summary>
    /// One instance serves every call, and calls may run at the same time, so any state it holds is
    /// reached concurrently.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BeltService : BeltServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Belt Device";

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
            Build = 1
        };

        /// <summary>
        /// If the BeltService_ProviderSessionTimeoutCheckPeriod key is missing, the period is 1. If
        /// the key is present but not numeric, int.Parse throws and construction fails.
        /// </summary>
        public BeltService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, TorteRo.Common.StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "BeltService_ProviderSessionTimeoutCheckPeriod")
                                            ? int.Parse(ConfigurationManager.AppSettings["BeltService_ProviderSessionTimeoutCheckPeriod"])
                                            : 1)
        {
        }
    }
}
