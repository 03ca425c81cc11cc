/*
 * Exposes one HardTotals device through WCF as a single shared instance that accepts concurrent
 * calls. The constructor gives the base class a fixed description, two version records and a
 * session timeout check period. That period comes from the
 * HardTotalsService_ProviderSessionTimeoutCheckPeriod app setting when the key exists, and is 1
 * otherwise; a non-numeric value makes int.Parse throw, so construction fails.
 */
using System;
using System.Linq;
using System.ServiceModel.Description;
using UnifiedPOS.HardTotals;
using UnifiedPOS.HardTotals.V1_3;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Routing;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Activation;
using System.ServiceModel.Administration;
using TorteRo.Common;

namespace TorteRo.HardTotals
{
    /// <summary>
    /// This class is a ServiceFacade for a single HardTotals instance.
    /// </summary>
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class HardTotalsService : HardTotalsServiceProviderBehaviorCore
    {
        /// <summary>
        /// Passed to the base constructor as the device control description.
        /// </summary>
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net HardTotals Device";
        /// <summary>
        /// HardTotalsService service constructor
        /// </summary>
        public HardTotalsService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, 
            (StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys, "HardTotalsService_ProviderSessionTimeoutCheckPeriod"))
                ? int.Parse(System.Configuration.ConfigurationManager.AppSettings["HardTotalsService_ProviderSessionTimeoutCheckPeriod"])
                : 1)
        {
        }
        /// <summary>
        /// Static initializers run before any instance is built, so this value is set when the
        /// constructor passes it to the base, even though it is declared later; it reports version
        /// 1.13.0.
        /// </summary>
        private static UnifiedPOS.HardTotals.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.HardTotals.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };
        /// <summary>
        /// WS-POS version passed to the base constructor, here 1.2.1.
        /// </summary>
        private static UnifiedPOS.HardTotals.V1_3.UposVersion _wsposVersion = new UnifiedPOS.HardTotals.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };
    }
}
