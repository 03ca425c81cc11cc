using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using TorteRo.Common;


namespace TorteRo.CashChanger
{
    /// <summary>
    /// Single instance with Multiple concurrency means one object serves every call at once, so
    /// shared state in the base must tolerate parallel access.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CashChanger/",
         InstanceContextMode=InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class CashChangerService : CashChangerServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net CashChanger Device";

        /// <summary>
        /// The check period comes from the CashChangerService_ProviderSessionTimeoutCheckPeriod
        /// app setting and falls back to 1 only when the key is absent. A present but non-numeric
        /// value makes int.Parse throw, so the service fails to construct.
        /// </summary>
        public CashChangerService() :
                base(DeviceControlDescription,
                     _deviceControlVersion,
                     _wsposVersion,
                     StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CashChangerService_ProviderSessionTimeoutCheckPeriod")
                         ? int.Parse(ConfigurationManager.AppSettings["CashChangerService_ProviderSessionTimeoutCheckPeriod"])
                         : 1)
        { }

        /// <summary>
        /// Reported device control version, 1.13.0.
        /// </summary>
        private static UnifiedPOS.CashChanger.V1_3.UposVersion _deviceControlVersion =
            new UnifiedPOS.CashChanger.V1_3.UposVersion()
            {
                Major = 1,
                Minor = 13,
                Build = 0
            };


        private static UnifiedPOS.CashChanger.V1_3.UposVersion _wsposVersion =
            new UnifiedPOS.CashChanger.V1_3.UposVersion()
            {
                Major = 1,
                Minor = 2,
                Build = 1
            };
    }
}
