/*
 * Exposes a UnifiedPOS cash drawer as a WCF service by subclassing a provider core. The
 * constructor hands the base a description, two version numbers and a session timeout check period
 * read from app settings, defaulting to 1.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using UnifiedPOS.CashDrawer.V1_3;
using TorteRo.Common;

namespace TorteRo.CashDrawer
{
    /// <summary>
    /// One instance serves every client and calls may run in parallel, so any state held by the
    /// base is shared across sessions.
    /// </summary>
    [ServiceBehavior
    (
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/CashDrawer/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple
    )
    ]
    public class CashDrawerService : CashDrawerServiceProviderBehaviorCore
    {
        /// <summary>
        /// A present but non-numeric setting makes int.Parse throw, so the service cannot be
        /// constructed.
        /// </summary>
        public CashDrawerService()
            : base(
            DeviceControlDescription,
            _deviceControlVersion,
            _wsposVersion,
            StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "CashDrawerService_ProviderSessionTimeoutCheckPeriod")
                ? int.Parse(ConfigurationManager.AppSettings["CashDrawerService_ProviderSessionTimeoutCheckPeriod"])
                : 1
            )
        {

        }

        /// <summary>
        /// Passed to the base as the device control version, 1.13.0.
        /// </summary>
        private static readonly UnifiedPOS.CashDrawer.V1_3.UposVersion _deviceControlVersion
            = new UnifiedPOS.CashDrawer.V1_3.UposVersion()
            {
                Major = 1,
                Minor = 13,
                Build = 0
            };

        /// <summary>
        /// Passed to the base as the WS-POS version, 1.2.1.
        /// </summary>
        private static readonly UnifiedPOS.CashDrawer.V1_3.UposVersion _wsposVersion
            = new UnifiedPOS.CashDrawer.V1_3.UposVersion()
            {

                Major = 1,
                Minor = 2,
                Build = 1
            };

        private const string DeviceControlDescription
            = "WS-POS Implementation POS for .net CashDrawer Device";
    }
}
