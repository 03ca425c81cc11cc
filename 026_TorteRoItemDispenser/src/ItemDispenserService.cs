/*
 * Exposes an item dispenser device as a WCF service by handing a fixed description, a
 * device-control version, a WS-POS version and a session timeout check period to the base provider
 * core. The period comes from app settings when its key exists, otherwise it is 1.
 */
using System;
using System.ServiceModel;
using System.Configuration;
using UnifiedPOS.ItemDispenser.V1_3;
using TorteRo.Common;

namespace TorteRo.ItemDispenser
{
    /// <summary>
    /// One instance serves every call concurrently, so any state it holds is shared across parallel
    /// requests.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ItemDispenserService : ItemDispenserServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ItemDispenser Device";
        private static UposVersion _deviceControlVersion = new UposVersion() { Major = 1, Minor = 13, Build = 000 };
        private static UposVersion _wsposVersion = new UposVersion() { Major = 1, Minor = 2, Build = 1 };

        public ItemDispenserService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "ItemDispenserService_ProviderSessionTimeoutCheckPeriod") ?
            Int32.Parse(ConfigurationManager.AppSettings["ItemDispenserService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {

        }
    }
}
