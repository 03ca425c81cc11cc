/*
 * Forwards events from a local POS for .NET PinPad to a remote consumer's WCF event port, and
 * reads or writes the device's BinaryConversion on the session's device thread. Each event handler
 * casts the sender to ISessionContext, builds a typed PINPadEvent port, and calls the matching
 * port method with the consumer ID, device name, event id, timestamp and payload. Where the port
 * replies, the reply is written back into the event args for the device to act on. A timeout or
 * missing endpoint makes the handler wait one second and call again, until the call succeeds or
 * the session is closed. PINPadService is the hosted WCF singleton that passes its description,
 * versions and a configured timeout-check period to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Configuration;
using System.Reflection;
using System.Threading;


using UnifiedPOS.PINPad.V1_3;
using UnifiedPOS.PINPadEvents.V1_3;
using PINPadEvent = UnifiedPOS.PINPadEvents.V1_3.PINPadEvent;
using DataContainedEventData = UnifiedPOS.PINPadEvents.V1_3.DataContainedEventData;

using Microsoft.PointOfService;
using TorteRo.Common;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad, IDisposable
    {
        #region Event method

        /// <summary>
        /// Takes one of two paths: if the session named properties to attach, each is read from the
        /// device by reflection and sent with DataContainedEvent; otherwise a plain DataEvent is
        /// sent with no reply to apply.
        /// </summary>
        protected virtual void OnDataEvent(object sender, DataEventArgs e)
        {
            // Each handler sends the event to the session that is the sender (its
            // SessionContext_Service*Event handler calls it on a thread of its own), and retries
            // while that session times out, until it succeeds or closes.
            List<ISessionContext> sessionContextCol = new List<ISessionContext>() { (ISessionContext)sender };

            // The list holds only the sender, so this loop body runs once per event.
            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    // Resetting retry at the start of every pass means only the timeout branch
                    // below can cause another pass.
                    retry = false;
                    try
                    {
                        if (sessionContext.EventRequestProperties != null)
                        {
                            Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);
                            Type deviceType = device.GetType();

                            UnifiedPOS.PINPadEvents.V1_3.ParameterList parameterList = new UnifiedPOS.PINPadEvents.V1_3.ParameterList();

                            foreach (string propertyName in sessionContext.EventRequestProperties)
                            {
                                // If the device's runtime type has no public property with this
                                // name, GetProperty returns null and this line throws; the catch
                                // then leaves the loop with no retry and no log.
                                object propertyValue = deviceType.GetProperty(propertyName).GetValue(device, null);
                                parameterList.Add(propertyName, propertyValue);
                            }

                            DataContainedEventData eventValue = eventPort.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, parameterList);

                            // The reply can ask the service to clear input properties and to set
                            // DataEventEnabled again, so the device can deliver the next data
                            // event.
                            if (eventValue.CallClearInputProperties)
                            {
                                device.ClearInputProperties();
                            }
                            if (eventValue.SetDataEventEnabled)
                            {
                                device.DataEventEnabled = true;
                            }
                        }
                        else
                        {
                            eventPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only these two exception types are retried; any other exception reaches
                        // the break below and the event is dropped without a log line.
                        if (ex is TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // This break leaves the do-while, so once the session is closed
                                // the event is not delivered.
                                break;
                            }
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            // Retries have no upper count while the session stays open; a consumer
                            // unreachable for about five seconds costs about five calls, each
                            // followed by this one-second pause on the calling thread.
                            Thread.Sleep(1000);
                            // In a do-while, continue jumps to the while test; retry is true here,
                            // so the call is made again.
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        /// <summary>
        /// Sends the DirectIO event and copies the consumer's reply back into the event args; the
        /// retry handling matches OnDataEvent.
        /// </summary>
        protected virtual void OnDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            List<ISessionContext> sessionContextCol = new List<ISessionContext>() { (ISessionContext)sender };

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        // e.Object must be a string or null; any other type makes the cast throw,
                        // and the catch then leaves without retry.
                        string targetObject = (string)e.Object;
                        // The string is passed through ConvertStringToARTSBinary with the
                        // session's IsLegacySO and CodePageConversion flags before it is sent.
                        string convertedObject = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, targetObject);
                        // The reply overwrites e.Data and e.Object, which is where the device
                        // reads it.
                        UnifiedPOS.PINPadEvents.V1_3.DirectIOData retValue = eventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, convertedObject);
                        e.Data = retValue.Data;
                        // The reverse conversion uses the same two flags, so the device gets the
                        // reply in the same form it sent.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)retValue.Obj);
                    }
                    catch (Exception ex)
                    {
                        if (ex is TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        /// <summary>
        /// Codes, locus and response are mapped through EventConvert into the WS-POS types before
        /// the call, and the reply is mapped back the same way.
        /// </summary>
        protected virtual void OnErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            List<ISessionContext> sessionContextCol = new List<ISessionContext>() { (ISessionContext)sender };

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        // The reply overwrites e.ErrorResponse, which decides the device's
                        // response.
                        UnifiedPOS.PINPadEvents.V1_3.ErrorResponse retValue = eventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.PINPadEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.PINPadEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.PINPadEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // This is the only place the consumer's choice reaches the device; if no
                        // reply arrives, e.ErrorResponse stays as set before the call or as set
                        // below.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[retValue];
                    }
                    catch (Exception ex)
                    {
                        if (ex is TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // When the session is closed during a timeout, Clear is set so the
                                // device still gets a definite response; any other exception
                                // leaves e.ErrorResponse as it was.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                break;
                            }
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        /// <summary>
        /// Sends a status update; it has no reply to apply, so only the retry handling matters.
        /// </summary>
        protected virtual void OnStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            List<ISessionContext> sessionContextCol = new List<ISessionContext>() { (ISessionContext)sender };

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        eventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    }
                    catch (Exception ex)
                    {
                        if (ex is TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        #endregion Event method

        #region property process method 
        
        /// <summary>
        /// The read runs in a delegate passed to the session's DeviceThread, and the result reaches
        /// the caller through the captured local value.
        /// </summary>
        private int getBinaryConversion(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            int value = 0;

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // For a session that is not a legacy SO, BinaryConversion is reported as 0.
                    if (sessionContext.IsLegacySO)
                    {
                        // The enum is cast to int for the WS-POS interface, so the number sent is
                        // the underlying value of Microsoft.PointOfService.BinaryConversion.
                        value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });

            return value;
        }
        
        /// <summary>
        /// Writes the value on the session's DeviceThread; for a session that is not a legacy SO
        /// the value is ignored without an error.
        /// </summary>
        private void setBinaryConversion(string ConsumerID, int binaryConversion)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The int is cast to the enum with no range check, and a C# enum cast accepts
                    // any int, so checking the value is left to the device.
                    if (sessionContext.IsLegacySO)
                    {
                        ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
        }
        
         #endregion property process method 
        
    }

    /// <summary>
    /// With InstanceContextMode.Single and ConcurrencyMode.Multiple, one object serves all
    /// consumers and their calls can run on it at the same time, so any state shared through the
    /// base class is reached by several threads at once.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
    public class PINPadService : PINPadServiceProviderBehaviorCore
    {
        #region Constructor

        /// <summary>
        /// These static versions, 1.13.0 for device control and 1.2.1 for WS-POS, are passed to the
        /// base constructor and shared by every instance.
        /// </summary>
        private static UnifiedPOS.PINPad.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.PINPad.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.PINPad.V1_3.UposVersion _wsposVersion = new UnifiedPOS.PINPad.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net PINPad Device";

        /// <summary>
        /// The last base argument comes from the appSettings key
        /// PINPadService_ProviderSessionTimeoutCheckPeriod; if the key is missing it is 1, and a
        /// value that is not an integer makes int.Parse throw a FormatException while the service
        /// is being built.
        /// </summary>
        public PINPadService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "PINPadService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["PINPadService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }

        #endregion Constructor

    }
}
