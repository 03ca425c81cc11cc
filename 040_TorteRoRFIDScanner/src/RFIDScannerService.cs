/*
 * Publishes the RFIDScanner device as a WCF service whose behavior all comes from
 * RFIDScannerServiceProviderBehaviorCore. The class supplies only the constructor arguments, and a
 * setting that is not an integer makes int.Parse throw during construction.
 */
namespace TorteRo.RFIDScanner
{
    using System.ServiceModel;
    using System.Configuration;
    using UnifiedPOS.RFIDScanner.V1_3;

    using TorteRo.Common;

    /// <summary>
    /// Single mode makes one object answer every client, and Multiple lets their calls overlap, so
    /// anything the base class keeps must tolerate concurrent access.
    /// </summary>
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.Single,
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/",
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RFIDScannerService : RFIDScannerServiceProviderBehaviorCore
    {
        #region Private fields.
        /// <summary>
        /// Reported versions are UnifiedPOS 1.13.0 for the device control and WS-POS 1.2.1. The
        /// fields are static, so every instance reports the same values.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };
        private static UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net RFIDScanner Device";
        #endregion

        #region Constructor.
        /// <summary>
        /// Reads the check period from the app settings key
        /// RFIDScannerService_ProviderSessionTimeoutCheckPeriod, falling back to 1 when the key is
        /// absent.
        /// </summary>
        public RFIDScannerService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                (StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "RFIDScannerService_ProviderSessionTimeoutCheckPeriod")) ?
                    int.Parse(ConfigurationManager.AppSettings["RFIDScannerService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
        #endregion
    }
}
