/*
 * Exposes the fiscal printer as a WCF service by handing its base class a fixed device
 * description, two version numbers and a session-timeout check period read from configuration.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;

using TorteRo.Common;

namespace TorteRo.FiscalPrinter
{
    /// <summary>
    /// One instance serves every call and calls may run concurrently, so any state held by this
    /// object or its base is shared across threads.
    /// </summary>
    [ServiceBehavior
    (
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple
    )]
    public class FiscalPrinterService : FiscalPrinterServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net FiscalPrinter Device";
        /// <summary>
        /// Passes device control version 1.13.0 and WS-POS version 1.2.1 to the base; both are
        /// static fields, so every construction reuses the same objects.
        /// </summary>
        private static UnifiedPOS.FiscalPrinter.V1_3.UposVersion _deviceControlVersion = 
            new UnifiedPOS.FiscalPrinter.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.FiscalPrinter.V1_3.UposVersion _wsposVersion = 
            new UnifiedPOS.FiscalPrinter.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };
        /// <summary>
        /// The check period is parsed from the app setting when its key exists and is 1 otherwise;
        /// a non-numeric value makes int.Parse throw, so the service cannot be constructed.
        /// </summary>
        public FiscalPrinterService()
            : base(DeviceControlDescription, _deviceControlVersion,
                   _wsposVersion, (ConfigurationManager.AppSettings.AllKeys.Contains("FiscalPrinterService_ProviderSessionTimeoutCheckPeriod") == true) ? int.Parse(ConfigurationManager.AppSettings["FiscalPrinterService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {

        }

    }
}
