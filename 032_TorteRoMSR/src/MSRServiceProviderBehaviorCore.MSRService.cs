/*
 * Exposes a UnifiedPOS MSR device as a WCF service by way of a provider core class and a concrete
 * service class. The core resolves each session's consumer event port and retries error-event
 * delivery on network timeouts, and it reads or writes BinaryConversion only on legacy control
 * objects. The service class passes its fixed description and versions to the base constructor,
 * along with a session-timeout check period taken from app settings. WCF creates one service
 * instance and lets calls run concurrently, so every session shares that instance.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Timers;

using TorteRo.Common;

using MSREvents = UnifiedPOS.MSREvents.V1_3;
using MSR = UnifiedPOS.MSR.V1_3;

namespace TorteRo.MSR
{
    using MSRContract = UnifiedPOS.MSR.V1_3;
    using MSREventsContract = UnifiedPOS.MSREvents.V1_3;

    public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, MSRContract.MSR
    {
        /// <summary>
        /// A TimeoutException or EndpointNotFoundException makes the loop wait one second and try
        /// again, unless the session has closed. Any other exception, or a closed session, ends the
        /// loop.
        /// </summary>
        void FireErrorEvent(ISessionContext sessionContext, Exception exception)
        {
            MSREventsContract.MSREvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retriable = false;
            do
            {
                try
                {
                }
                catch (Exception ex)
                {
                    if (ex is System.TimeoutException ||
                        ex is System.ServiceModel.EndpointNotFoundException)
                    {
                        retriable = true;

                        // Once the session is closed, no consumer is left to notify, so retrying
                        // would never end.
                        if (sessionContext.IsClosed == true)
                        {
                            LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            System.Threading.Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retriable);
        }

        /// <summary>
        /// Only a legacy control object carries BinaryConversion, so any other session reads as 0.
        /// </summary>
        int GetBinaryConversion(ISessionContext sessionContext)
        {
            int value;

            if (sessionContext.IsLegacySO)
                value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
            else
                value = 0;
            return value;
        }

        /// <summary>
        /// For a session that isn't legacy, the value is dropped and no error is raised.
        /// </summary>
        void SetBinaryConversion(ISessionContext sessionContext, int binaryConversion)
        {
            if (sessionContext.IsLegacySO)
                ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
        }
    }

    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class MSRService : MSRServiceProviderBehaviorCore
    {
        const string DeviceControlDescription = "WS-POS Implementation POS for .net MSR Device";

        static MSRContract.UposVersion _deviceControlVersion = new MSRContract.UposVersion { Major = 1, Minor = 13, Build = 0 };
        static MSRContract.UposVersion _wsposVersion = new MSRContract.UposVersion { Major = 1, Minor = 2, Build = 1 };

        /// <summary>
        /// If the MSRService_ProviderSessionTimeoutCheckPeriod key is missing, the period is 1. If
        /// the key holds text that isn't an integer, int.Parse throws and the service can't be
        /// built.
        /// </summary>
        public MSRService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "MSRService_ProviderSessionTimeoutCheckPeriod")
                    ? int.Parse(ConfigurationManager.AppSettings["MSRService_ProviderSessionTimeoutCheckPeriod"])
                    : 1)
        {

        }
    }
}
