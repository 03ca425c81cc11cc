/*
 * Hosts one shared WCF service instance that takes concurrent calls for a bill acceptor device. It
 * passes the base class a fixed description, device control version 1.13.0, WS-POS version 1.2.1
 * and a session timeout check period read from app settings.
 */
using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using TorteRo.Common;


namespace TorteRo.BillAcceptor
{
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/",
         InstanceContextMode=InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BillAcceptorService : BillAcceptorServiceProviderBehaviorCore
    {
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net BillAcceptor Device";

        /// <summary>
        /// The check period comes from the BillAcceptorService_ProviderSessionTimeoutCheckPeriod
        /// app setting when that key exists, and is 1 otherwise. A present but non-integer value
        /// makes int.Parse throw, so the service is not constructed.
        /// </summary>
        public BillAcceptorService() :
                base(DeviceControlDescription,
                     _deviceControlVersion,
                     _wsposVersion,
                     StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "BillAcceptorService_ProviderSessionTimeoutCheckPeriod")
                         ? int.Parse(ConfigurationManager.AppSettings["BillAcceptorService_ProviderSessionTimeoutCheckPeriod"])
                         : 1)
        { }

        private static UnifiedPOS.BillAcceptor.V1_3.UposVersion _deviceControlVersion =
            new UnifiedPOS.BillAcceptor.V1_3.UposVersion()
            {
                Major = 1,
                Minor = 13,
                Build = 0
            };


        private static UnifiedPOS.BillAcceptor.V1_3.UposVersion _wsposVersion =
            new UnifiedPOS.BillAcceptor.V1_3.UposVersion()
            {
                Major = 1,
                Minor = 2,
                Build = 1
            };
    }
}
