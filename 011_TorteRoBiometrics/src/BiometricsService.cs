/*
 * Exposes the UnifiedPOS Biometrics service over WCF. It hands the base class a fixed description,
 * device control version 1.13.0, WS-POS version 1.2.1 and a session timeout check period taken
 * from app settings.
 */
using System.ServiceModel;
using System.Linq;
using TorteRo.Common;
using UnifiedPOS.Biometrics.V1_3;
using Microsoft.PointOfService;

namespace TorteRo.Biometrics
{
    /// <summary>
    /// One instance serves every call, and Multiple concurrency lets those calls run on it in
    /// parallel.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BiometricsService : BiometricsServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Biometrics Device";
        static UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };
        static UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };

        /// <summary>
        /// The check period falls back to 1 when the key is absent, while a present but non-numeric
        /// value makes int.Parse throw during construction.
        /// </summary>
        public BiometricsService()
            : base(DeviceControlDescription,
                    _deviceControlVersion,
                    _wsposVersion,
                    StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys, "BiometricsService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(System.Configuration.ConfigurationManager.AppSettings["BiometricsService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
    }
}
