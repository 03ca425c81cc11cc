/*
 * Carries UpdateData calls from a remote client to the device and carries device events back to
 * that client, in one of two modes chosen per session by whether ConsumerEventPort is set. With a
 * consumer event port, each device event handler calls the client's event port on a helper thread
 * and blocks until it returns, then copies any answer from the client into the event args. Without
 * one, a handler parks the event args in the session context, signals DeviceEventHappened and
 * waits for SetEventResponseCalled, while PollForUPOSEvent, called by the client, wakes on that
 * signal and turns the parked args into a wire event. UPOSEventHandlingOnGoing is true for the
 * whole of each handler, and IsPollingNow with two signals lets a new poll push out one already
 * waiting.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using TorteRo.Common;
using UnifiedPOS.ElectronicValueRW.V1_3;
using EVRWResult = Microsoft.PointOfService.EVRWResult;

namespace TorteRo.ElectronicValueRW
{
    public partial class ElectronicValueRWServiceProviderBehaviorCore :
        ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW
    {
        /// <summary>
        /// Runs the device's UpdateData on the session's device worker thread, with Obj first
        /// turned from the wire's ARTS binary form into the string the device takes, and returns
        /// the device's Data and Object as they come. A PosControlException reaches the client as a
        /// FaultException whose error code is mapped through the Convert table, with
        /// ErrorCodeExtended kept; any other exception is logged and rethrown unchanged.
        /// </summary>
        public UpdateDataData UpdateData(string ConsumerID, int DataType, int Data, object Obj)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                EVRWResult value = default(EVRWResult);
                // value is read right after this call, so it stays default(EVRWResult) unless the
                // delegate has run by the time ExecuteOnWorkerThread returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate () {
                        // The (string) cast means an Obj that is not a string throws
                        // InvalidCastException, which the general catch below logs and rethrows.
                        value = ConcretizationDevice(sessionContext.Device).UpdateData(DataType, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                    });

                return new UpdateDataData(){
                    Data = value.Data, 
                    Obj = value.Object
                };
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException(){
                    ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], 
                    ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Hands a device data event to the session's client. In bidirectional mode the client gets
        /// a DataContainedEvent carrying the current values of the properties named in
        /// EventRequestProperties, or a plain DataEvent when that list is null. In polling mode the
        /// event waits in the session context for PollForUPOSEvent; if the client answers in time
        /// and properties were requested, the session's CallClearInputProperties and
        /// SetDataEventEnabled answer is applied to the device, and on timeout neither is done.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Stays true until the finally block below, which resets it whether delivery
                // succeeds, times out or throws.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // A set ConsumerEventPort means the client takes callbacks; PollForUPOSEvent
                // rejects calls from a session in that mode.
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // The named properties go with a DataContainedEvent, whose answer
                            // says whether to clear the input properties and re-enable data events.
                            var device = ConcretizationDevice(sessionContext.Device);
                            var paramList = new UnifiedPOS.ElectronicValueRWEvents.V1_3.ParameterList();
                            foreach (string propName in sessionContext.EventRequestProperties)
                            {
                                // Each property is read by reflection from the device object's
                                // runtime type, so a name with no public property there makes
                                // GetProperty return null and GetValue throw; that ends the
                                // callback with no event sent, and the exception is logged on the
                                // callback thread.
                                paramList.Add(propName, device.GetType().GetProperty(propName).GetValue(device, null));
                            }
                            UnifiedPOS.ElectronicValueRWEvents.V1_3.DataContainedEventData eventProcessInfo = consumerEventPort.DataContainedEvent(
                                sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, paramList);
                            // Both flags are applied only after the client's call has returned, so
                            // the input properties stay readable for the whole callback.
                            if (eventProcessInfo.CallClearInputProperties)
                            {
                                device.ClearInputProperties();
                            }
                            if (eventProcessInfo.SetDataEventEnabled)
                            {
                                device.DataEventEnabled = true;
                            }
                        }
                        else
                        {
                            consumerEventPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                    };
                    // The callback runs on its own thread, but Join keeps this device event
                    // handler blocked until the client's callback returns or fails. A failure, such
                    // as an unreachable client, is logged on that thread. Events therefore reach
                    // a bidirectional client one at a time.
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // DeviceEventArgs is a single slot that PollForUPOSEvent reads after it wakes,
                    // so it has to be written before the signal; a poll woken first would read the
                    // previous event.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // A true result is taken as the client's answer arriving within
                    // EventResponseTimeout; the answer's flags are then read from the session
                    // context, not from a return value.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // As in the bidirectional branch, the two flags only count when properties
                        // were requested, the case in which the client saw a DataContainedEvent.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            if (sessionContext.CallClearInputProperties)
                            {
                                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }
                            if (sessionContext.SetDataEventEnabled)
                            {
                                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Neither catch rethrows, so a failed delivery does not propagate back into the
                // code that raised the device event.
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // sender is cast again because the local from the try block is out of scope in
                // finally.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Hands a DirectIO event to the client and writes the client's Data and Obj back into e,
        /// so the device sees the answer once this handler returns. Obj crosses the wire as ARTS
        /// binary, so it is converted to that form on the way out and back to a string on the way
        /// in. In polling mode e changes only if the client answers within EventResponseTimeout;
        /// otherwise it keeps the device's own values.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        UnifiedPOS.ElectronicValueRWEvents.V1_3.DirectIOData Consumer_EventResponse = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).DirectIOEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object));
                        // The consumer's Data and Obj go back to the device in the event args.
                        e.Data = Consumer_EventResponse.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Consumer_EventResponse.Obj);
                    };
                    // If the client call throws, the two writes back into e never run, so the
                    // device keeps its own Data and Object and the error is only logged.
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The polling client's answer is read from DeviceEventResponse as the
                        // service contract's DirectIOData, not the event contract's type used in
                        // the callback branch.
                        UnifiedPOS.ElectronicValueRW.V1_3.DirectIOData Response = sessionContext.DeviceEventResponse as UnifiedPOS.ElectronicValueRW.V1_3.DirectIOData;
                        e.Data = Response.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Response.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes a device error event to the client and sets e.ErrorResponse from the client's
        /// choice, mapping error code, locus and response between the device library's enums and
        /// the contract's enums through EventConvert in both directions. In polling mode, a client
        /// that does not answer within EventResponseTimeout gets ErrorResponse.Clear set on its
        /// behalf.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse _e = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).ErrorEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                            (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                            (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                            (UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // The consumer's answer tells the device how to go on.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[_e];
                    };
                    // If the callback throws, e.ErrorResponse keeps the value the device supplied,
                    // unlike the polling branch, which falls back to Clear.
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse Response =
                            (UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[Response];
                    }
                    else
                    {
                        // On timeout the error is cleared rather than left at the response the
                        // device proposed.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards an output-complete event, identified by its OutputId, to the client; no answer
        /// from the client is used in either mode.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).OutputCompleteEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    };
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The Wait result is ignored: the handler only holds until the client
                    // acknowledges or EventResponseTimeout passes, and the parked args stay in
                    // DeviceEventArgs for that long.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards a status update to the client in the same two modes as the output-complete
        /// event, with nothing taken back from the client.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).StatusUpdateEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    };
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards a transition event with its EventNumber, Data and String; this handler never
        /// writes anything back into e, so the client's handling leaves what the device sees
        /// unchanged.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart Consumer_CallBack = null;
                    Consumer_CallBack = delegate() {
                        ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).TransitionEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, e.String);
                    };
                    var thread = new Thread(() => { try { Consumer_CallBack(); } catch (Exception ex) { LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex); } });
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Long poll for a client without an event port: waits up to EventPollingTimeout for the
        /// next device event parked by the handlers above and returns it as an
        /// ElectronicValueRWEvent with exactly one member set, or null on timeout or when a newer
        /// poll takes over. A bidirectional session gets an Illegal fault. Any exception is logged
        /// and rethrown to the caller.
        /// </summary>
        public virtual ElectronicValueRWEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                if (sessionContext.ConsumerEventPort != null)
                    throw new FaultException<UposException>(new UposException()
                        {ErrorCode = UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Illegal}, "bi-direction mode.", 
                        new FaultCode("Server"));

                // If a poll is already waiting, this call signals OtherPollForUPOSEventCalled to
                // make it give up, then waits, up to EventPollingTimeout, for
                // PreviousPollForUPOSEventEnded, which that poll's finally block signals. Holding
                // the session lock meanwhile makes a third poll arriving at the same time queue
                // behind this one.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow == true)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                sessionContext.IsPollingNow = true;

                // The code treats index 0 as DeviceEventHappened and 1 as
                // OtherPollForUPOSEventCalled, following the array order; by the log message
                // below, any other value means the timeout passed. Example: a second poll arriving
                // while this one waits makes nWait 1, so this call returns null and signals
                // PreviousPollForUPOSEventEnded on its way out.
                int nWait =
                    sessionContext.DeviceEventHappened.WaitForAny(
                        new IEventWait[] {sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled},
                        sessionContext.EventPollingTimeout);

                try{
                    if (nWait != 0)
                    {
                        LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
                                            "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    // DeviceEventArgs holds whichever event a handler parked last, and the type
                    // tests below pick the matching wire event; for DirectIO, Obj is turned into
                    // ARTS binary for the wire.
                    if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        DirectIOEventArgs _e = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        returnValue.DirectIOEvent = new DirectIOEvent()
                        {
                            Source = sessionContext.Device.ToString(),
                            EventID = _e.EventId,
                            TimeStamp = _e.TimeStamp,
                            EventNumber = _e.EventNumber,
                            Data = _e.Data,
                            Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)_e.Object)
                        };
                        return returnValue;
                    }
                    if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        DataEventArgs _e = sessionContext.DeviceEventArgs as DataEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        // Without requested properties the client gets a plain DataEvent; with
                        // them, a DataContainedEvent whose Parameters hold each named property's
                        // value, read from the device when the poll runs rather than when the
                        // event was raised.
                        if (sessionContext.EventRequestProperties == null)
                        {
                            returnValue.DataEvent = new DataEvent()
                            {
                                Source = sessionContext.Device.ToString(),
                                EventID = _e.EventId,
                                TimeStamp = _e.TimeStamp,
                                Status = _e.Status
                            };
                        }
                        else
                        {
                            var property_value =
                                new UnifiedPOS.ElectronicValueRW.V1_3.ParameterList();

                            var device = ConcretizationDevice(sessionContext.Device);
                            var type = device.GetType();
                            // An unknown name makes GetProperty return null and GetValue throw;
                            // the outer catch logs and rethrows that, so the poll fails instead of
                            // returning an event.
                            foreach (string name in sessionContext.EventRequestProperties)
                            {
                                // to support interface inherittance, type.GetProperty(name) is used.
                                var value = type.GetProperty(name).GetValue(device, null);
                                property_value.Add(name, value);
                            }

                            returnValue.DataContainedEvent = new DataContainedEvent()
                            {
                            Source = sessionContext.Device.ToString(),
                                EventID = _e.EventId,
                                TimeStamp = _e.TimeStamp,
                                Status = _e.Status,
                                Parameters = property_value
                            };
                        }

                        return returnValue;
                    }
                    else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        DeviceErrorEventArgs _e = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        // Code, locus and response go through EventConvert to the service
                        // contract's enums; ErrorCodeExtended passes unchanged.
                        returnValue.ErrorEvent = new ErrorEvent()
                        {
                            Source = sessionContext.Device.ToString(),
                            EventID = _e.EventId,
                            TimeStamp = _e.TimeStamp,
                            ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)EventConvert[_e.ErrorCode],
                            ErrorCodeExtended = _e.ErrorCodeExtended,
                            ErrorLocus = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorLocus)EventConvert[_e.ErrorLocus],
                            ErrorResponse = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse)EventConvert[_e.ErrorResponse]
                        };

                        return returnValue;
                    }
                    else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        OutputCompleteEventArgs _e = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        returnValue.OutputCompleteEvent = new OutputCompleteEvent()
                        {
                            Source = sessionContext.Device.ToString(),
                            EventID = _e.EventId,
                            TimeStamp = _e.TimeStamp,
                            OutputID = _e.OutputId
                        };
                        return returnValue;
                    }
                    else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        StatusUpdateEventArgs _e = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        returnValue.StatusUpdateEvent = new StatusUpdateEvent()
                        {
                            Source = sessionContext.Device.ToString(),
                            EventID = _e.EventId,
                            TimeStamp = _e.TimeStamp,
                            Status = _e.Status
                        };
                        return returnValue;
                    }
                    else if (sessionContext.DeviceEventArgs is TransitionEventArgs)
                    {
                        TransitionEventArgs _e = sessionContext.DeviceEventArgs as TransitionEventArgs;
                        ElectronicValueRWEvent returnValue = new ElectronicValueRWEvent();
                        returnValue.TransitionEvent = new TransitionEvent()
                        {
                            Source = sessionContext.Device.ToString(),
                            EventID = _e.EventId,
                            TimeStamp = _e.TimeStamp,
                            EventNumber = _e.EventNumber,
                            Str = _e.String
                        };
                        return returnValue;
                    }
                    else
                    {
                        // Reached for any args type other than the six handled above, including a
                        // null DeviceEventArgs.
                        throw new FaultException<UposException>(new UposException()
                            {ErrorCode = UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Failure}, "Invalid Device Event type.", 
                            new FaultCode("Server"));
                    }
                }
                finally
                {
                    // Runs on every exit after the wait, including the null return and any fault,
                    // so the next poll sees no poll in progress. PreviousPollForUPOSEventEnded is
                    // signalled only when this poll was pushed out (nWait 1), the one case in
                    // which a newer poll is waiting on it.
                    sessionContext.IsPollingNow = false;
                    if (nWait == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
