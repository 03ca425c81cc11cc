using System;
using Microsoft.PointOfService;
using System.ServiceModel;
using TorteRo.Common;
using UnifiedPOS.BumpBar.V1_3;

namespace TorteRo.BumpBar
{
    /// <summary>
    /// WCF keeps one service object for all clients and may run their calls on it at the same time,
    /// so any state it holds is shared across concurrent calls.
    /// </summary>
    [ServiceBehavior(
    Namespace = "http://www.nrf-arts.org/UnifiedPOS/BumpBar/",
    InstanceContextMode = InstanceContextMode.Single,
    ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BumpBarService : BumpBarServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net BumpBar Device";
        /// <summary>
        /// The last base argument comes from the BumpBarService_ProviderSessionTimeoutCheckPeriod
        /// app setting, or 1 if that key is absent; a present but non-integer value makes int.Parse
        /// throw.
        /// </summary>
        public BumpBarService()
            : base(DeviceControlDescription,
            _deviceControlVersion,
            _wsposVersion,
            StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys, "BumpBarService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(System.Configuration.ConfigurationManager.AppSettings["BumpBarService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        { 
        } 
        /// <summary>
        /// The base constructor can read these version fields even though they are declared below
        /// it, because static initializers finish before any instance is constructed.
        /// </summary>
        static private UposVersion _deviceControlVersion = new UposVersion() { Major = 1, Minor = 13, Build = 0};
        static private UposVersion _wsposVersion = new UposVersion() { Major = 1, Minor = 2, Build = 1 };
    }
}
