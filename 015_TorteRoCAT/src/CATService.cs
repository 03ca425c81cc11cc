/*
 * Hosts the CAT device as one WCF service object that serves concurrent calls. It hands the shared
 * base a fixed description, two fixed versions and a session timeout check period.
 */
namespace TorteRo.CAT
{
    using System;
    using System.ServiceModel;
    using System.Configuration;
    using TorteRo.Common;
    using UnifiedPOS.CAT.V1_3;
    using UnifiedPOS.CATEvents.V1_3;

    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CAT/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CATService : CATServiceProviderBehaviorCore
    {
        const string DeviceControlDescription = "WS-POS Implementation POS for .net CAT Device";

        /// <summary>
        /// Device control version, passed to the base alongside the WS-POS version below.
        /// </summary>
        private static UnifiedPOS.CAT.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.CAT.V1_3.UposVersion()
                {
                    Major = 1,
                    Minor = 13,
                    Build = 0
                };

        private static UnifiedPOS.CAT.V1_3.UposVersion _wsposVersion = new UnifiedPOS.CAT.V1_3.UposVersion()
                {
                    Major = 1,
                    Minor = 2,
                    Build = 1
                };

        /// <summary>
        /// The check period comes from the CATService_ProviderSessionTimeoutCheckPeriod app setting
        /// when that key exists, otherwise 1; a present but non-numeric value makes Int32.Parse
        /// throw while the service is being constructed.
        /// </summary>
        public CATService()
            : base(
                DeviceControlDescription,
                CATService._deviceControlVersion,
                CATService._wsposVersion,
                TorteRo.Common.StringArrayContainsHelper.Contains(
                    ConfigurationManager.AppSettings.AllKeys,
                    "CATService_ProviderSessionTimeoutCheckPeriod")
                    ? Int32.Parse(ConfigurationManager.AppSettings["CATService_ProviderSessionTimeoutCheckPeriod"]) //If this setting parameter exists, then get it.
                    : 1 //Default value
           )
        {
        }
    }
}
