namespace TorteRo.POSPrinter
{
    #region Namespaces.
    using System.ServiceModel;
    using UnifiedPOS.POSPrinter.V1_3;
    using TorteRo.Common;
    #endregion
    #region POSPrinterService
    /// <summary>
    /// POSPrinter service.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class POSPrinterService : POSPrinterServiceProviderBehaviorCore
    {
        #region Constructor.

        /// <summary>
        /// Description of device control for POSPrinter.
        /// </summary>
        const string DeviceControlDescription = "WS-POS Implementation POS for .net POSPrinter Device";

        /// <summary>
        /// Reads the session timeout check period from the application settings; the default is 1.
        /// </summary>
        public POSPrinterService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
            Common.StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys,
                "POSPrinterService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(System.Configuration.ConfigurationManager.AppSettings["POSPrinterService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {

        }

        /// <summary>
        /// Device Control Version.
        /// </summary>
        private static UnifiedPOS.POSPrinter.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.POSPrinter.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };

        /// <summary>
        /// WS-POS Version.
        /// </summary>
        private static UnifiedPOS.POSPrinter.V1_3.UposVersion _wsposVersion = new UnifiedPOS.POSPrinter.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };
        #endregion
    }
    #endregion
}
