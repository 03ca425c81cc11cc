/*
 * Exposes ElectronicValueRW operations to web-service consumers and relays device events back to
 * them. Each operation passes its own reflection info and a delegate to MethodBase, PosClaim,
 * PosRelease or the property helpers; the delegate calls the POS for .NET ElectronicValueRW device
 * held by the session context and, where the call returns an EVRWResult, maps it through the
 * shared EventConvert and stores it on the session before GetResponse builds the reply. The
 * Device_* handlers run inside WSPOSEvent and forward each event to the consumer's event port. On
 * a timeout or unreachable endpoint they retry once a second until the send succeeds or the
 * session closes, and they write the consumer's reply back into the event args where the event
 * carries one. ElectronicValueRWService is the hosted WCF class: it is built with fixed
 * description and version values and a session timeout check period read from app settings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using TorteRo.Common;
using System.ServiceModel;
using Microsoft.PointOfService;
using ArtsLogicalDeviceAgent;
using System.Security.Principal;

using UnifiedPOS.ElectronicValueRW.V1_3;
using UnifiedPOS.ElectronicValueRWEvents.V1_3;

namespace TorteRo.ElectronicValueRW
{
    /// <summary>
    /// WSPOS Service Provider Behavior for ElectronicValueRW
    /// </summary>
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, IDisposable
    {
        #region "Static value declaration"

        /// <summary>
        /// Shared by every instance and session. It is built from three pairs of enum types: error
        /// response, error locus and error code, each as a WSPOS event type and its POS for .NET
        /// counterpart. The indexer takes a value of one type and returns the matching value of the
        /// other, and the result is cast to the target enum. The same indexer is also applied to
        /// EVRWResult values, with its result cast back to EVRWResult.
        /// </summary>
        public static PosCommon.EventConverter EventConvert =
                              new PosCommon.EventConverter(typeof(UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse),
                                                           typeof(Microsoft.PointOfService.ErrorResponse),
                                                           typeof(UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus),
                                                           typeof(Microsoft.PointOfService.ErrorLocus),
                                                           typeof(UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode),
                                                           typeof(Microsoft.PointOfService.ErrorCode));

        #endregion

        #region "ElectronicValueRW methods"

        /// <summary>
        /// The result code from the device is converted and stored on the session context before
        /// GetResponse is called with that same context. Because of this order, the typed response
        /// is built after this call's result is in place.
        /// </summary>
        public AccessDataResponse AccessData(int DataType, int Data, object Obj)
        {
            // The reflection info of AccessData itself goes to MethodBase along with the delegate.
            // Whatever MethodBase returns is cast to AccessDataResponse, so it must be of that
            // type.
            return (AccessDataResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
                    {
                        // The int to AccessDataType cast is unchecked. Any int passes through,
                        // including one that matches no named member, and the device receives it
                        // as is.
                        EVRWResult value = ConcretizationDevice(sessionContext.Device).AccessData((AccessDataType)DataType, Data, Obj);
                        // This must come before GetResponse below. If it ran afterwards, the
                        // response would be built while the session still held the previous call's
                        // result.
                        sessionContext.LastControlMethodResult = (EVRWResult)((PosCommon.EventConverter)EventConvert)[value];
                        return (AccessDataResponse)GetResponse(sessionContext);
                    });
        }

        /// <summary>
        /// Returns PosClaim's result unchanged. The timeout is passed on as given, so this method
        /// applies no rule of its own to zero or negative values.
        /// </summary>
        public bool ClaimDevice(int timeOut)
        {
            return PosClaim(System.Reflection.MethodBase.GetCurrentMethod(),  timeOut);
        }

        /// <summary>
        /// Inside a property accessor, GetCurrentMethod yields the accessor method itself
        /// (get_DeviceEnabled or set_DeviceEnabled). That is how the two helpers can tell the
        /// getter and the setter apart.
        /// </summary>
        public int DeviceEnabled
        {
            get { return (int)GetPosProperty(System.Reflection.MethodBase.GetCurrentMethod()); }
            set { SetPosProperty(System.Reflection.MethodBase.GetCurrentMethod(), value); }
        }

        /// <summary>
        /// Release goes through PosRelease with this method's reflection info. Unlike the device
        /// methods, no delegate or session-context work is done here.
        /// </summary>
        public void ReleaseDevice()
        {
            PosRelease(System.Reflection.MethodBase.GetCurrentMethod());
        }

        /// <summary>
        /// The device's ServiceType enum is cast straight to int. No EventConvert mapping is
        /// applied and LastControlMethodResult is not touched.
        /// </summary>
        public int ServiceType
        {
            get
            {
                return (int)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
                {
                    ServiceType value = ConcretizationDevice(sessionContext.Device).ServiceType;
                    return (int)value;
                });
            }
        }

        /// <summary>
        /// The response built by GetResponse is thrown away, because this method returns void. No
        /// result is stored on the session here, unlike AccessData.
        /// </summary>
        public void CheckServiceRegistrationToMedium(int SequenceNumber, int Timeout)
        {
            MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).CheckServiceRegistrationToMedium(SequenceNumber, Timeout);
                return GetResponse(sessionContext);
            });
        }

        #endregion

        #region "Proprietary Methods"
            
        /// <summary>
        /// Activates the electronic value service. 
        /// </summary>
        /// <param name="Data">Activation target specification.</param>
        /// <param name="Obj">Additional information</param>
        /// <returns>response data</returns>
        public ActivateEVServiceResponse ActivateEVService(int Data, object Obj)
        {
            // Follows the same steps as AccessData. The device call runs, its EVRWResult is
            // converted and stored on the session, and then the typed response is built.
            return (ActivateEVServiceResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                EVRWResult value = ConcretizationDevice(sessionContext.Device).ActivateEVService(Data, Obj);
                sessionContext.LastControlMethodResult = (EVRWResult)((PosCommon.EventConverter)EventConvert)[value];
                return (ActivateEVServiceResponse)GetResponse(sessionContext);
            });
        }

        /// <summary>
        /// Starts daily close processing of the electronic value service.
        /// </summary>
        /// <param name="Data">Target service specification.  </param>
        /// <param name="Obj">Additional information</param>
        /// <returns>response data</returns>
        public CloseDailyEVServiceResponse CloseDailyEVService(int Data, object Obj)
        {
            // Same pattern: the converted device result is stored on the session before
            // CloseDailyEVServiceResponse is built from it.
            return (CloseDailyEVServiceResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                EVRWResult value = ConcretizationDevice(sessionContext.Device).CloseDailyEVService(Data, Obj);
                sessionContext.LastControlMethodResult = (EVRWResult)((PosCommon.EventConverter)EventConvert)[value];
                return (CloseDailyEVServiceResponse)GetResponse(sessionContext);
            });
        }

        /// <summary>
        /// Deactivates the electronic value service.
        /// </summary>
        /// <param name="Data">Deactivation target </param>
        /// <param name="Obj">Additional information</param>
        /// <returns>response data</returns>
        public DeactivateEVServiceResponse DeactivateEVService(int Data, object Obj)
        {
            // Same pattern. Data and Obj go to the device unchanged, with no range or null check
            // at this level.
            return (DeactivateEVServiceResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                EVRWResult value = ConcretizationDevice(sessionContext.Device).DeactivateEVService(Data, Obj);
                sessionContext.LastControlMethodResult = (EVRWResult)((PosCommon.EventConverter)EventConvert)[value];
                return (DeactivateEVServiceResponse)GetResponse(sessionContext);
            });
        }

        /// <summary>
        /// Starts daily open processing of the electronic value service. 
        /// </summary>
        /// <param name="Data">Target service specification</param>
        /// <param name="Obj">Additional information</param>
        /// <returns>response data</returns>
        public OpenDailyEVServiceResponse OpenDailyEVService(int Data, object Obj)
        {
            // Same pattern. The completion notice for daily open is handled separately by
            // OpenDailyEVServiceComplete further down.
            return (OpenDailyEVServiceResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                EVRWResult value = ConcretizationDevice(sessionContext.Device).OpenDailyEVService(Data, Obj);
                sessionContext.LastControlMethodResult = (EVRWResult)((PosCommon.EventConverter)EventConvert)[value];
                return (OpenDailyEVServiceResponse)GetResponse(sessionContext);
            });
        }

        /// <summary>
        /// Provider startup communications processing for medium compatibility check. 
        /// </summary>
        /// <param name="Timeout">Time out limit.</param>
        /// <returns>response data</returns>
        public RegisterServiceToMediumResponse RegisterServiceToMedium(int SequenceNumber, int Timeout)
        {
            // Unlike the EV service methods, no result value is read from the device call or
            // stored on the session. The response is built from the session context as it stands
            // when the device call returns.
            return (RegisterServiceToMediumResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).RegisterServiceToMedium(SequenceNumber, Timeout);
                return (RegisterServiceToMediumResponse)GetResponse(sessionContext);
            });
        }

        /// <summary>
        /// Unregisters this device's electronic value service from the medium. 
        /// </summary>
        /// <returns>response data</returns>
        public UnregisterServiceToMediumResponse UnregisterServiceToMedium(int SequenceNumber, int Timeout)
        {
            // Mirrors RegisterServiceToMedium. The device call's outcome reaches the response only
            // through whatever the session context already holds.
            return (UnregisterServiceToMediumResponse)MethodBase(System.Reflection.MethodBase.GetCurrentMethod(), delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).UnregisterServiceToMedium(SequenceNumber, Timeout);
                return (UnregisterServiceToMediumResponse)GetResponse(sessionContext);
            });
        }

        #endregion

        #region "Client Event processing and conversion message"

        public void OpenDailyEVServiceComplete(int Data, object Obj)
        {
            // This handler is dispatched through the event helper under the name
            // "OpenDailyEVServiceComplete" and only acknowledges that the daily open processing has
            // completed. OpenDailyEVService already ran it on the device, so it is not run again.
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "OpenDailyEVServiceComplete", delegate(ISessionContext sessionContext)
            {
                // Returning null gives WSPOSEvent no event data to act on.
                return null;
            });

        }

        #endregion

        #region "Device Event processing and conversion message"

        /// <summary>
        /// Sends a device data event to the consumer in one of two forms. If the session has a list
        /// of requested property names, their current values are read from the device by reflection
        /// and sent with DataContainedEvent, and the consumer's reply can then clear input or
        /// re-enable data events. If there is no list, a plain DataEvent is sent and no reply is
        /// used.
        /// </summary>
        private void Device_DataEvent(object sender, DataEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "DataEvent", delegate(ISessionContext sessionContext)
            {
                // The port is resolved once, outside the loop, so every retry sends through the
                // same port object.
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                // Only the timeout branch sets retry to true, and the flag is cleared at the top
                // of each attempt. Any other path therefore ends the loop after one pass.
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        // A null list selects the plain DataEvent. An empty but non-null list
                        // still takes this branch and sends DataContainedEvent with an empty
                        // parameter list.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // Acquire the value of the attribute that is requested by the logical device operation.
                            Microsoft.PointOfService.ElectronicValueRW device = ConcretizationDevice(sessionContext.Device);
                            Type refDeviceType = device.GetType();
                            ParameterList paramList = new ParameterList();
                            object propValue = null;
                            // For a list of two names, paramList ends up with two entries keyed by
                            // those names. If a name has no public property, GetProperty returns
                            // null and the resulting exception ends the loop through the non-retry
                            // branch. The same happens with a duplicate name, because
                            // Dictionary.Add throws on an existing key.
                            foreach (string propName in sessionContext.EventRequestProperties)
                            {
                                // Values are read when the event is relayed, not when the device
                                // raised it. A retry reads them again and may send different
                                // values.
                                propValue = refDeviceType.GetProperty(propName).GetValue(device, null);
                                ((Dictionary<string, object>)paramList).Add(propName, propValue);
                            }

                            // Event Notification
                            DataContainedEventData eventProcessInfo = consumerEventPort.DataContainedEvent
                                                                            (sessionContext.ConsumerID,
                                                                             sessionContext.Device.ToString(),
                                                                             e.EventId,
                                                                             e.TimeStamp,
                                                                             e.Status,
                                                                             paramList);

                            // Clear the input properties when the consumer requests it.
                            if (eventProcessInfo.CallClearInputProperties)
                            {
                                // This runs only after the consumer has received the property
                                // values, so clearing cannot wipe data before it is sent.
                                device.ClearInputProperties();
                            }

                            // Re-enable data events when the consumer requests it.
                            if (eventProcessInfo.SetDataEventEnabled)
                            {
                                // Data events are re-enabled only at the consumer's request. If
                                // this step is skipped, the device stays with DataEventEnabled as
                                // it was when the event fired.
                                device.DataEventEnabled = true;
                            }
                        }
                        else
                        {
                            // The plain form sends no property values and returns nothing, so the
                            // device state is left untouched.
                            consumerEventPort.DataEvent(sessionContext.ConsumerID,
                                                        sessionContext.Device.ToString(),
                                                        e.EventId,
                                                        e.TimeStamp,
                                                        e.Status);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only these two exception types are retried. Any other exception ends the
                        // loop without being rethrown, so this handler finishes normally and the
                        // event is not delivered.
                        if (ex is System.TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            // Retries have no upper bound while the session is open. For example,
                            // three timeouts followed by a success mean four sends and about three
                            // seconds of sleeping.
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                // The sleep blocks the thread running this handler, so the
                                // device's event delivery waits through every retry.
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    
                }
                while (retry);
                

                // Null is returned on every exit from the loop: success, closed session or
                // non-retried error.
                return null;
            });
        }

        /// <summary>
        /// Forwards a direct IO event. The string in e.Object is converted according to the
        /// session's code-page setting, then sent, and the consumer's returned Data and Obj are
        /// written back into e so the device receives the reply.
        /// </summary>
        private void Device_DirectIOEvent(object sender, DirectIOEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "DirectIOEvent", delegate(ISessionContext sessionContext)
            {
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        // The cast requires e.Object to be a string or null. Any other object type
                        // throws InvalidCastException, which ends the loop through the non-retry
                        // branch before anything is sent.
                        string data = (string)(e.Object);
                        string code;
                        // Outbound conversion works as follows. For a legacy control object, value
                        // 0 sends the string unchanged and any other value uses wcmbconvert.
                        // Otherwise, value 1 uses wcmbconvert and any other value sends it
                        // unchanged. So 1 converts in both cases, 0 in neither, and 2 only for
                        // legacy.
                        if (sessionContext.IsLegacySO)
                        {
                            switch (sessionContext.CodePageConversion)
                            {
                                case 0:
                                    // Control object is performed WSPOS->SO conversion by WideToMultiByte
                                    code = data;
                                    break;

                                default:
                                    // Control object is performed WSPOS->SO conversion by _wcmbconvert.
                                    code = WSPOSProviderCommonBehaviorHelper.wcmbconvert(data);
                                    break;
                            }
                        }
                        else
                        {
                            switch (sessionContext.CodePageConversion)
                            {
                                case 1:
                                    // Control object of belonging to the PosCommon is performed
                                    // code conversion from Unicode to native code-page by _wcmbconvert.
                                    code = WSPOSProviderCommonBehaviorHelper.wcmbconvert(data);
                                    break;

                                default:
                                    // Control object is performed WSPOS->SO conversion by WideToMultiByte
                                    code = data;
                                    break;
                            }
                        }

                        DirectIOData eventProcessInfo = consumerEventPort.DirectIOEvent(sessionContext.ConsumerID, 
                                                                                        sessionContext.Device.ToString(),
                                                                                        e.EventId,
                                                                                        e.TimeStamp,
                                                                                        e.EventNumber,
                                                                                        e.Data,
                                                                                        code);
                        // Data is copied back from the reply even if converting Obj below throws.
                        // In that case e ends with the new Data but its old Object.
                        e.Data = eventProcessInfo.Data;

                        // The inbound direction uses the same table as the outbound one, with
                        // mbwcconvert in place of wcmbconvert. A setting that converts going out
                        // also converts the reply coming back.
                        if (sessionContext.IsLegacySO)
                        {
                            switch (sessionContext.CodePageConversion)
                            {
                                case 0:
                                    // Control object is performed SO->WSPOS conversion by MultiByteToWide
                                    e.Object = (string)eventProcessInfo.Obj;
                                    break;

                                default:
                                    // Control object is performed SO->WSPOS conversion by _mbwcconvert.
                                    e.Object = WSPOSProviderCommonBehaviorHelper.mbwcconvert((string)(eventProcessInfo.Obj));
                                    break;
                            }
                        }
                        else
                        {
                            switch (sessionContext.CodePageConversion)
                            {
                                case 1:
                                    // Control object of belonging to the PosCommon is performed
                                    // code conversion from native code-page to Unicode by _mbwcconvert.
                                    e.Object = WSPOSProviderCommonBehaviorHelper.mbwcconvert((string)(eventProcessInfo.Obj));
                                    break;

                                default:
                                    // Control object is performed SO->WSPOS conversion by MultiByteToWide
                                    e.Object = (string)eventProcessInfo.Obj;
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is System.TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                while (retry);
                
                return null;
            });
        }

        /// <summary>
        /// Forwards a device error event. Error code, locus and the device's proposed response are
        /// mapped to WSPOS enums through EventConvert, and the consumer's chosen response is mapped
        /// back into e.ErrorResponse.
        /// </summary>
        private void Device_ErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "ErrorEvent", delegate(ISessionContext sessionContext)
            {
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        // Each of the three enum arguments goes through the shared converter. A
                        // value with no mapping fails here, in the non-retry branch.
                        UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse value = consumerEventPort.ErrorEvent(sessionContext.ConsumerID,
                                                                    sessionContext.Device.ToString(),
                                                                    e.EventId,
                                                                    e.TimeStamp,
                                                                    (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode)((PosCommon.EventConverter)EventConvert)[e.ErrorCode],
                                                                    e.ErrorCodeExtended,
                                                                    (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus)((PosCommon.EventConverter)EventConvert)[e.ErrorLocus],
                                                                    (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse)((PosCommon.EventConverter)EventConvert)[e.ErrorResponse]);
                        // e.ErrorResponse changes only after a successful reply. When a
                        // non-retried exception ends the loop, it keeps the value the device
                        // raised.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)((PosCommon.EventConverter)EventConvert)[value];
                    }
                    catch (Exception ex)
                    {
                        if (ex is TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                // Only a closed session after a timeout forces Clear. The device
                                // is then told to clear the error instead of keeping its original
                                // proposed response.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                while (retry);

                return null;
            });
        }

        /// <summary>
        /// Forwards the output id of a completed asynchronous output. Nothing is read back from the
        /// consumer, so e is left unchanged.
        /// </summary>
        private void Device_OutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "OutputCompleteEvent", delegate(ISessionContext sessionContext)
            {
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        consumerEventPort.OutputCompleteEvent(sessionContext.ConsumerID,
                                                        sessionContext.Device.ToString(),
                                                        e.EventId,
                                                        e.TimeStamp,
                                                        e.OutputId);
                    }
                    catch (Exception ex)
                    {
                        if (ex is System.TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                while (retry);

                return null;
            });
        }

        /// <summary>
        /// Forwards the device's status code as is, with no EventConvert mapping applied.
        /// </summary>
        private void Device_StatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "StatusUpdateEvent", delegate(ISessionContext sessionContext)
            {
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID,
                                                        sessionContext.Device.ToString(),
                                                        e.EventId,
                                                        e.TimeStamp,
                                                        e.Status);
                    }
                    catch (Exception ex)
                    {
                        if (ex is System.TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                while (retry);

                return null;
            });
        }

        /// <summary>
        /// Forwards the event number, Data and String. Unlike the direct IO relay, no reply is read
        /// from the consumer and nothing is written back into e.
        /// </summary>
        private void Device_TransitionEvent(object sender, TransitionEventArgs e)
        {
            WSPOSEvent(System.Reflection.MethodBase.GetCurrentMethod(), "TransitionEvent", delegate(ISessionContext sessionContext)
            {
                UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry = false;
                do
                {
                    try
                    {
                        retry = false;
                        consumerEventPort.TransitionEvent(sessionContext.ConsumerID,
                                                        sessionContext.Device.ToString(),
                                                        e.EventId,
                                                        e.TimeStamp,
                                                        e.EventNumber,
                                                        e.Data,
                                                        e.String);
                    }
                    catch (Exception ex)
                    {
                        if (ex is System.TimeoutException || ex is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LoggingHelper.Warning(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, and session closed.");
                                break;
                            }
                            else
                            {
                                LoggingHelper.Error(System.Reflection.MethodBase.GetCurrentMethod(),
                                    "Network timeout when event notify, then retry.");
                                Thread.Sleep(1000);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                while (retry);

                return null;
            });
        }
        #endregion

        #region "Private method helper"

        /// <summary>
        /// For a legacy control object, reads its BinaryConversion setting as an int. For any other
        /// session it returns 0.
        /// </summary>
        private int GetLegacyBinaryConversion(ISessionContext sessionContext)
        {
            int returnValue;

            if (sessionContext.IsLegacySO)
            {
                // The device of a legacy session must implement ILegacyControlObject, or this cast
                // throws InvalidCastException.
                returnValue = (int)((ILegacyControlObject)(sessionContext.Device)).BinaryConversion;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// The counterpart of GetLegacyBinaryConversion. For a non-legacy session the call does
        /// nothing, and for a legacy one the int is cast to BinaryConversion without a range check.
        /// </summary>
        private void SetLegacyBinaryConversion(ISessionContext sessionContext, int binaryConversion)
        {
            if (sessionContext.IsLegacySO)
            {
                ((ILegacyControlObject)(sessionContext.Device)).BinaryConversion = (BinaryConversion)binaryConversion;
            }
        }

        #endregion
    }

    /// <summary>
    /// InstanceContextMode.Single means one instance serves every session. ConcurrencyMode.Multiple
    /// lets calls and event relays run on several threads at once, so shared state such as the
    /// static EventConvert is used from many threads.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/",
                    InstanceContextMode = InstanceContextMode.Single,
                    ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ElectronicValueRWService : ElectronicValueRWServiceProviderBehaviorCore
    {
        #region "Static value declaration"

        /// <summary>
        /// Passed to the base constructor as the description of the device control.
        /// </summary>
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net ElectronicValueRW Device";

        /// <summary>
        /// Passed to the base as the device control version, 1.13.0.
        /// </summary>
        private static UposVersion _deviceControlVersion = new UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };

        /// <summary>
        /// Passed to the base as the WSPOS version, 1.2.1.
        /// </summary>
        private static UposVersion _wsposVersion = new UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };

        #endregion

        #region "Constructor/Finalizer"

        /// <summary>
        /// The timeout check period comes from the app setting key checked below, and it is 1 when
        /// that key is absent. A present key whose value is empty or not an integer makes int.Parse
        /// throw FormatException out of this constructor, so the service instance cannot be
        /// created.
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
