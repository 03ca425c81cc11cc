/*
 * Hosts the WS-POS ToneIndicator service as one shared WCF instance that takes concurrent calls,
 * handing a description, two version values and a session timeout check period to the base
 * behavior core.
 */
using System;
using System.ServiceModel;
using System.Configuration;
using TorteRo.Common;
using TorteRo.ToneIndicator;

namespace TorteRo.ToneIndicator
{
    /// <summary>
    /// Service Control for WS-POS ToneIndicator ( Endpoints, Operations and Devices ) 
    /// </summary>
    [System.ServiceModel.ServiceBehaviorAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ToneIndicatorService : TorteRo.ToneIndicator.ToneIndicatorServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ToneIndicator Device";
        /// <summary>
        /// The check period comes from the ToneIndicatorService_ProviderSessionTimeoutCheckPeriod
        /// app setting, so a value of "5" passes 5. A missing key passes 1, and a non-numeric value
        /// makes int.Parse throw.
        /// </summary>
        public ToneIndicatorService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
                  StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "ToneIndicatorService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["ToneIndicatorService_ProviderSessionTimeoutCheckPeriod"]) : 1
            )
        { }

        /// <summary>
        /// These static fields are set before any instance constructor runs, so the base call can
        /// read them.
        /// </summary>
        private static UnifiedPOS.ToneIndicator.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.ToneIndicator.V1_3.UposVersion { Major = 1, Minor = 13, Build = 00 };
        private static UnifiedPOS.ToneIndicator.V1_3.UposVersion _wsposVersion = new UnifiedPOS.ToneIndicator.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };
    }
}
