/*
 * Exposes the remote order display as a single WCF service object, handing the base class a fixed
 * description, two version numbers and a timeout check period read from app settings.
 */
using System;
using System.Linq;
using System.ServiceModel;
using UnifiedPOS.RemoteOrderDisplay;
using UnifiedPOS.RemoteOrderDisplay.V1_3;
using TorteRo.Common;
using System.Configuration;

namespace TorteRo.RemoteOrderDisplay
{
    /// <summary>
    /// One instance serves all callers and calls may run concurrently, so base-class state is
    /// shared between sessions.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class RemoteOrderDisplayService : RemoteOrderDisplayServiceProviderBehaviorCore
    {
        #region Holder
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net RemoteOrderDisplay Device";
        private static UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion _wsposVersion = new UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };
        #endregion

        /// <summary>
        /// Without the setting key the period is 1; a value that is not an integer makes int.Parse
        /// throw and construction fail.
        /// </summary>
        public RemoteOrderDisplayService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "RemoteOrderDisplayService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["RemoteOrderDisplayService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
    }
}
