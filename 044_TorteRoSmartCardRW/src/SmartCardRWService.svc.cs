using System;
using System.Linq;
using System.ServiceModel;
using System.Configuration;


using UnifiedPOS.SmartCardRW.V1_3;
using TorteRo.Common;


namespace TorteRo.SmartCardRW
{
    /// <summary>
    /// Service entry point.
    /// this class implements the service contract methods and calls the core layer methods
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/", 
       InstanceContextMode = InstanceContextMode.Single,
       ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SmartCardRWService :  SmartCardRWServiceProviderBehaviorCore
    {
        //controlObject parameters
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net SmartCardRW Device";

        /// <summary>
        /// The control version passed to the base class is 1.13.0; it is kept apart from the WS-POS
        /// protocol version below.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion { Major = 1, Minor = 13, Build = 0 };

        private static UposVersion _wsposVersion = new UposVersion { Major = 1, Minor = 2, Build = 1 };


        /// <summary>
        /// The session timeout check period comes from appSettings and defaults to 1 when the key
        /// is missing; a value that is present but not an integer makes Int32.Parse throw, and the
        /// service instance is not created.
        /// </summary>
        public SmartCardRWService()
            : base(DeviceControlDescription,
                _deviceControlVersion, 
                _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "SmartCardRWService_ProviderSessionTimeoutCheckPeriod") ?
                Int32.Parse(ConfigurationManager.AppSettings["SmartCardRWService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
            
            // rest of the initialization is done in the base class
        }
    }
}
