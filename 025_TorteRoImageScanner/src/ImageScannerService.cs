/*
 * Exposes the ImageScanner device as one WCF service instance shared by concurrent calls. The
 * class hands its description, UnifiedPOS 1.13.0 and WS-POS 1.2.1 versions and a timeout check
 * period to ImageScannerServiceProviderBehaviorCore.
 */
namespace TorteRo.ImageScanner
{
    using System;
    using System.ServiceModel;
    using UnifiedPOS.ImageScanner.V1_3;
    using System.Configuration;
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/",
            InstanceContextMode = InstanceContextMode.Single,
            ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ImageScannerService : ImageScannerServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ImageScanner Device";
        /// <summary>
        /// Constructor
        /// </summary>
        public ImageScannerService() : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, (TorteRo.Common.StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "ImageScannerService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["ImageScannerService_ProviderSessionTimeoutCheckPeriod"]) : 1)) { }
        private static UposVersion _deviceControlVersion = new UposVersion {Major=1, Minor=13, Build=0};
        private static UposVersion _wsposVersion = new UposVersion {Major=1, Minor=2, Build=1};
    }
}
