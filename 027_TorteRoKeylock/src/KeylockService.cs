/*
 * Runs a Keylock WCF service as one shared instance that accepts concurrent calls. It passes a
 * description, two fixed versions and a session timeout check period to the base constructor. The
 * period comes from the KeylockService_ProviderSessionTimeoutCheckPeriod app setting and defaults
 * to 1 when that key is absent. A present but non-numeric value makes int.Parse throw, so
 * construction fails.
 */
using System.Configuration;
using System.ServiceModel;
using TorteRo.Common;
using UnifiedPOS.Keylock.V1_3;

namespace TorteRo.Keylock
{

    /// <summary>
    /// WCF service implementation class
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Keylock/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class KeylockService : KeylockServiceProviderBehaviorCore
    {
        /// <summary>
        /// Device control version 1.13.0, handed to the base constructor.
        /// </summary>
        static private UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };
        /// <summary>
        /// WS-POS version 1.2.1, handed to the base constructor.
        /// </summary>
        static private UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Keylock Device";

        /// <summary>
        /// Constructor
        /// </summary>
        public KeylockService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys,
            "KeylockService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["KeylockService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {

        }
     }
}
