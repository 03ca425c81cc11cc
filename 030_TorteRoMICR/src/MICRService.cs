/*
 * Runs one WCF MICR service object that concurrent calls share. It supplies its base class with a
 * description, two version numbers and a session timeout check period read from app settings.
 */
namespace TorteRo.MICR
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Configuration;
    using UnifiedPOS.MICR.V1_3;
    using TorteRo.Common;

    /// <summary>
    /// WS-POS MICR provider implementation
    /// </summary>
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/MICR/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MICRService : MICRServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net MICR Device";

        /// <summary>
        /// The period comes from the MICRService_ProviderSessionTimeoutCheckPeriod setting when
        /// that key exists, or defaults to 1. If the value is present but not numeric, int.Parse
        /// throws and the service object is never built.
        /// </summary>
        public MICRService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "MICRService_ProviderSessionTimeoutCheckPeriod")
                    ? int.Parse(ConfigurationManager.AppSettings["MICRService_ProviderSessionTimeoutCheckPeriod"])
                    : 1)
        {
        }

        /// <summary>
        /// Static initializers finish before the constructor's base call uses this field, so
        /// version 1.13.0 is already set.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };

        /// <summary>
        /// WS-POS version 1.2.1, passed to the base class next to the device control version.
        /// </summary>
        private static UposVersion _wsposVersion = new UposVersion
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };
    }
}
