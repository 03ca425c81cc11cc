using System;
using System.ServiceModel;
using System.Configuration;

using UnifiedPOS.Gate.V1_3;
using TorteRo.Common;

namespace TorteRo.Gate
{
    // NOTE: If you change the class name here, you must also update the "endpoint" element
    //       specifications in the host's application configuration ("app.config") file

    [ServiceBehavior
    (
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple
    )]
    //
    // NOTE: The "ConcurrencyMode = ConcurrencyMode.Multiple" attribute setting allows
    //       this web service to process multiple concurrent web methods calls.
    //
    // ---------------------------------------------------------------------------------
    //
    // NOTE: If a managed POS.NET CO device's device control's "DeviceEnabled" state is
    //       set to "true" when web methods of this web service are invoked by multiple
    //       concurrent web service clients, these web methods must be thread-safe.
    //       Otherwise, stop using a multiple concurrency as below.
    //       - [ConcurrencyMode=ConcurrencyMode.Single]
    public class GateService : GateServiceProviderBehaviorCore
    {
        /// <summary>
        /// Device control description passed to the base class together with the two versions
        /// below.
        /// </summary>
        private const String DeviceControlDescription = "WS-POS Implementation POS for .net Gate Device";
        /// <summary>
        /// Static so every instance hands the same version objects to the base class; with
        /// InstanceContextMode.Single only one instance is ever created by the host.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };
        private static UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };

        /// <summary>
        /// The check period comes from the "GateService_ProviderSessionTimeoutCheckPeriod" app
        /// setting when that key is present, otherwise 1. A present key with a non-numeric or empty
        /// value makes int.Parse throw, so the service instance cannot be constructed.
        /// </summary>
        public GateService() : base
        (
            DeviceControlDescription, _deviceControlVersion, _wsposVersion,
            StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "GateService_ProviderSessionTimeoutCheckPeriod")
            ? int.Parse(ConfigurationManager.AppSettings["GateService_ProviderSessionTimeoutCheckPeriod"])
            : 1
        )
        {
        }
    }
}
