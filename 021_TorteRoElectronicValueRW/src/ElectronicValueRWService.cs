/*
 * Hosts the ElectronicValueRW device as a WCF service. The class supplies only constructor
 * arguments: a description, the UnifiedPOS and WS-POS versions and a session timeout check period.
 * Everything else comes from ElectronicValueRWServiceProviderBehaviorCore.
 */
using System.ServiceModel;

using UnifiedPOS.ElectronicValueRW.V1_3;

namespace TorteRo.ElectronicValueRW
{
    /// <summary>
    /// Single mode makes one object serve every client and session, and Multiple lets calls on it
    /// run at the same time, so state kept by the base class is shared across threads.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/",
                    InstanceContextMode = InstanceContextMode.Single,
                    ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ElectronicValueRWService : ElectronicValueRWServiceProviderBehaviorCore
    {
        #region "Static value declaration"

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ElectronicValueRW Device";

        private static UposVersion _deviceControlVersion = new UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };

        private static UposVersion _wsposVersion = new UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };

        #endregion

        #region "Constructor/Finalizer"

        /// <summary>
        /// The check period comes from the
        /// ElectronicValueRWService_ProviderSessionTimeoutCheckPeriod app setting when that key
        /// exists, otherwise it is 1. A key whose value is not an integer makes int.Parse throw,
        /// and the service cannot be constructed.
        /// </summary>
        public ElectronicValueRWService()
            : base(DeviceControlDescription,
                   _deviceControlVersion,
                   _wsposVersion,

                   TorteRo.Common.StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys, "ElectronicValueRWService_ProviderSessionTimeoutCheckPeriod") ?
                   int.Parse(System.Configuration.ConfigurationManager.AppSettings["ElectronicValueRWService_ProviderSessionTimeoutCheckPeriod"]) : 1
                   )
        {
        }

        #endregion
    }
}
