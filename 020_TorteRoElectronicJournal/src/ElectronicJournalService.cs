/*
 * Hosts an ElectronicJournal device as a single WCF service instance that accepts concurrent
 * calls, and hands its description, two version numbers and a session timeout check period to the
 * base class, which supplies the device behavior.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Microsoft.PointOfService;
using System.Xml.Serialization;
using System.Configuration;
using TorteRo.Common;

namespace TorteRo.ElectronicJournal
{
    /// <summary>
    /// Instance for ElectronicJournal device class
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicJournal/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ElectronicJournalService : ElectronicJournalServiceProviderBehaviorCore
    {
        #region Constants

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ElectronicJournal Device";

        #endregion Constants


        /// <summary>
        /// Reported as device control version 1.13.0.
        /// </summary>
        private static UnifiedPOS.ElectronicJournal.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.ElectronicJournal.V1_3.UposVersion { Major = 1, Minor = 13, Build = 0 };
        /// <summary>
        /// Reported as the WS-POS version, 1.2.1.
        /// </summary>
        private static UnifiedPOS.ElectronicJournal.V1_3.UposVersion _wsposVersion = new UnifiedPOS.ElectronicJournal.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };
        /// <summary>
        /// The check period comes from the
        /// ElectronicJournalService_ProviderSessionTimeoutCheckPeriod app setting and defaults to 1
        /// when that key is absent; a value that isn't an integer makes int.Parse throw, so
        /// construction fails.
        /// </summary>
        public ElectronicJournalService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
            StringArrayContainsHelper.Contains(System.Configuration.ConfigurationManager.AppSettings.AllKeys, "ElectronicJournalService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(System.Configuration.ConfigurationManager.AppSettings["ElectronicJournalService_ProviderSessionTimeoutCheckPeriod"]) : 1
            )
        {
        }
    }
}
