/*
 * Hosts a bill dispenser WCF service as one shared instance and hands its fixed description, two
 * version values and a configured session timeout check period to its base class, which does the
 * service work.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Configuration;
using TorteRo.Common;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

namespace TorteRo.BillDispenser
{
    /// <summary>
    /// With a single instance and multiple concurrency, one object serves every client and calls
    /// may run on several threads at once.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BillDispenserService : BillDispenserServiceProviderBehaviorCore
    {
        // Device Control Description as provided in Device Control
        private static UnifiedPOS.BillDispenser.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.BillDispenser.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };

        // WSPOS Version as provided in WSPOS Schema
        private static UnifiedPOS.BillDispenser.V1_3.UposVersion _wsposVersion = new UnifiedPOS.BillDispenser.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net BillDispenser Device";

        /// <summary>
        /// Uses the app setting when its key exists, so "5" gives 5, while a missing key gives 1; a
        /// non-numeric value makes int.Parse throw and construction fail.
        /// </summary>
        public BillDispenserService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "BillDispenserService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["BillDispenserService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
    }
}
