/*
 * Exposes a Lights device as a WCF service by passing a fixed description, device-control version
 * 1.13.0, WS-POS version 1.2.1 and a session timeout check period to the base behavior.
 */
namespace TorteRo.Lights
{
    using System.ServiceModel;
    using System.Configuration;
    using UnifiedPOS.Lights.V1_3;

    using TorteRo.Common;

    /// <summary>
    /// One instance serves every client and calls may run in parallel, so any shared state must
    /// tolerate concurrent access.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.Single,
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/Lights/",
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LightsService : LightsServiceProviderBehaviorCore
    {
        #region Private fields.
        private static UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };
        private static UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Lights Device";
        #endregion

        #region Constructor.
        /// <summary>
        /// The check period is read from app settings when that key exists and is 1 otherwise; a
        /// non-numeric value makes int.Parse throw during construction.
        /// </summary>
        public LightsService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                (StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "LightsService_ProviderSessionTimeoutCheckPeriod")) ?
                    int.Parse(ConfigurationManager.AppSettings["LightsService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
        #endregion
    }
}
