/*
 * Hosts a POS keyboard as a WCF service and hands the base class its description, its UnifiedPOS
 * and WS-POS versions, and a session timeout check period. That period comes from the app setting
 * POSKeyboardService_ProviderSessionTimeoutCheckPeriod and is 1 when the key is absent; a
 * non-integer value makes int.Parse throw during construction.
 */
using System;
using System.Configuration;
using TorteRo.Common;

namespace TorteRo.POSKeyboard
{
    /// <summary>
    /// One instance serves every client, and calls on it may run concurrently.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/", InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public class POSKeyboardService : POSKeyboardServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net POSKeyboard Device";
        /// <summary>
        /// Reports device control version 1.13.0, next to WS-POS version 1.2.1.
        /// </summary>
        private static UnifiedPOS.POSKeyboard.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.POSKeyboard.V1_3.UposVersion { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.POSKeyboard.V1_3.UposVersion _wsposVersion = new UnifiedPOS.POSKeyboard.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };

        // Constructor
        public POSKeyboardService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, (!(StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "POSKeyboardService_ProviderSessionTimeoutCheckPeriod")) ? 1 : int.Parse(ConfigurationManager.AppSettings["POSKeyboardService_ProviderSessionTimeoutCheckPeriod"])))
        {
        }
    }
}
