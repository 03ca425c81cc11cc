/*
 * Relays device events from the Microsoft POS device to a remote consumer in one of two modes,
 * chosen by whether the session holds a consumer event port. With a port (bi-directional mode),
 * each device-event handler runs the matching DoEventModeAsync overload on a new thread and joins
 * it. That overload pushes the event over the port and writes the consumer's reply back into the
 * event args, retrying network timeouts once a second while the session is open. Without a port
 * (polling mode), the handler stores the args in the session context, signals DeviceEventHappened
 * and blocks up to EventResponseTimeout. PollForUPOSEvent hands those args out as an
 * ElectronicJournalEvent, and SetEventResponse checks the consumer's reply against them, stores
 * its values and releases the handler. ValidateSessionID checks a consumer ID's format and whether
 * its session exists.
 */
using System;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using System.Reflection;
using Microsoft.PointOfService;
using UnifiedPOS.ElectronicJournal.V1_3;
using TorteRo.Common;
using DirectIOData = UnifiedPOS.ElectronicJournal.V1_3.DirectIOData;
using ErrorCode = UnifiedPOS.ElectronicJournal.V1_3.ErrorCode;
using ErrorLocus = UnifiedPOS.ElectronicJournal.V1_3.ErrorLocus;
using ErrorResponse = UnifiedPOS.ElectronicJournal.V1_3.ErrorResponse;

namespace TorteRo.ElectronicJournal
{
    public partial class ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal
    {
        /// <summary>
        /// Handles a data event: it first runs the temp-file upload step, then delivers the event
        /// by push or by polling hand-off. In polling mode the response flags are applied to the
        /// device only when properties were requested and SetEventResponse arrived before
        /// EventResponseTimeout. On a timeout the device is left unchanged.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {

            try
            {
                ThreadStart doEventModeAsync = null;

                // The context is wrapped in an anonymous object so the delivery lambda further
                // down captures it.
                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                // Stays true for the whole handler, including the wait for the consumer, and is
                // cleared in the finally block on every exit path.
                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                // Each data event uploads at most one queued temp file, the oldest one. The upload
                // is synchronous and holds the queue lock, so the event is forwarded only after it
                // finishes. If the upload throws, it is logged and the event is still forwarded;
                // the entry is not kept, so later events still upload their own files.
                lock (threadCont.sessionContext.TempFileUploadUriPairs)
                {
                    // The count is checked inside the lock, so with an empty queue nothing is
                    // uploaded and Dequeue is never attempted.
                    if (threadCont.sessionContext.TempFileUploadUriPairs.Count > 0)
                    {
                        var pair = threadCont.sessionContext.TempFileUploadUriPairs.Dequeue();

                        try
                        {
                            // WebClient.UploadFile sends the file's contents to the URI and blocks
                            // until the server answers. The client is disposed right after the
                            // single call.
                            using (var wc = new System.Net.WebClient())
                                wc.UploadFile(pair.UploadUri, pair.TempFileName);
                        }
                        catch (Exception ex)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                        }
                    }
                }

                // A non-null event port means bi-directional mode. In that mode the consumer is
                // pushed to, and PollForUPOSEvent and SetEventResponse refuse to run.
                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    // doEventModeAsync is always null at this point, so a new delegate is built for
                    // every event.
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e, this.ConcretizationDevice);
                    // The push runs on its own thread, but Join blocks this handler until the push
                    // and all its retries end. As a result, the device's event callback returns
                    // only after the consumer has answered or delivery has given up.
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    // The args are stored before the signal, so a poll woken by
                    // DeviceEventHappened reads this event and not an earlier one.
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();

                    // Wait returns false when EventResponseTimeout passes without
                    // SetEventResponse. SetEventResponse sets the two flags read below only for a
                    // DataContainedEventResponse; for any other response they keep the values the
                    // context already held.
                    if (threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout))
                    {
                        // Requested properties mean the consumer received a DataContainedEvent,
                        // whose response is the one that carries these flags.
                        if (threadCont.sessionContext.EventRequestProperties != null)
                        {
                            if (threadCont.sessionContext.CallClearInputProperties)
                                this.ConcretizationDevice(threadCont.sessionContext.Device).ClearInputProperties();
                            if (threadCont.sessionContext.SetDataEventEnabled)
                                this.ConcretizationDevice(threadCont.sessionContext.Device).DataEventEnabled = true;
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Logged and swallowed exactly like the general case below, so no exception from
                // delivery reaches the device's event dispatch.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // The sender is read again because threadCont is declared inside the try block and
                // is out of scope here.
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a DirectIO event. In either mode, the consumer's DirectIOData replaces e.Data
        /// and e.Object, which the device reads after this handler returns. In polling mode, a
        /// timeout leaves e as the device raised it.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                ThreadStart doEventModeAsync = null;

                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e);
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    // Polling-mode hand-off: PollForUPOSEvent turns these args into a
                    // DirectIOEvent, and SetEventResponse stores the reply's DirectIOData in
                    // DeviceEventResponse.
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();

                    if (threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout))
                    {
                        var res = threadCont.sessionContext.DeviceEventResponse as DirectIOData;

                        e.Data = res.Data;
                        // Undoes the ConvertStringToARTSBinary applied when the event's Object was
                        // handed to the consumer. It uses the same session settings, so the device
                        // gets back a string.
                        e.Object = this.ConvertARTSBinaryToString(threadCont.sessionContext.IsLegacySO, threadCont.sessionContext.CodePageConversion, (string)res.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles an error event. The consumer's reply becomes e.ErrorResponse, which tells the
        /// device how to proceed. In polling mode, a consumer that does not answer within
        /// EventResponseTimeout gets Clear.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                ThreadStart doEventModeAsync = null;

                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e);
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();

                    if (threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout))
                    {
                        // SetEventResponse stores the contract's ErrorResponse value here, so
                        // EventConvert is needed to turn it into the SDK enum.
                        var res = (ErrorResponse)threadCont.sessionContext.DeviceEventResponse;

                        // EventConvert maps between the service-contract enums and the
                        // Microsoft.PointOfService enums in both directions; the result is cast to
                        // the target type.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[res];
                    }
                    else
                    {
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles an output-complete event. The consumer has nothing to return, so in polling mode
        /// the wait only holds the handler until the consumer acknowledges or the timeout passes.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                ThreadStart doEventModeAsync = null;

                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e);
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();
                    // The result is ignored: an acknowledgment and a timeout both simply end the
                    // handler.
                    threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a status-update event the same way as output-complete: it is forwarded, and in
        /// polling mode the handler waits for an acknowledgment that carries no data.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                ThreadStart doEventModeAsync = null;

                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e);
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();
                    threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a transition event. In push mode the matching overload does nothing, so the
        /// thread ends at once. In polling mode the args are still stored and signalled. However,
        /// PollForUPOSEvent has no branch for TransitionEventArgs and answers such an event with
        /// its "Invalid Device Event type" fault.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            try
            {
                ThreadStart doEventModeAsync = null;

                var threadCont = new
                {
                    sessionContext = sender as ISessionContext,
                };

                threadCont.sessionContext.UPOSEventHandlingOnGoing = true;

                if (threadCont.sessionContext.ConsumerEventPort != null)
                {
                    if (doEventModeAsync == null)
                        doEventModeAsync = () => DoEventModeAsync(threadCont.sessionContext, e);
                    var t = new Thread(doEventModeAsync);
                    t.Start();
                    t.Join();
                }
                else
                {
                    threadCont.sessionContext.DeviceEventArgs = e;
                    threadCont.sessionContext.DeviceEventHappened.Signal();
                    threadCont.sessionContext.SetEventResponseCalled.Wait(threadCont.sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var threadFin = sender as ISessionContext;
                threadFin.UPOSEventHandlingOnGoing = false;
            }
        }


        #region Event delivery to the consumer's event port

        /// <summary>
        /// Pushes a data event to the consumer's event port: a DataContainedEvent with the values of
        /// the requested properties when the consumer asked for some, otherwise a DataEvent. A
        /// network timeout is retried while the session is open; any other failure ends delivery.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.DataEventArgs e, Func<PosDevice, Microsoft.PointOfService.ElectronicJournal> concretizationDevice)
        {
            // The port is resolved once and reused by every retry of this event.
            UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                // Reset at the start of each pass, so only a failure of the current attempt causes
                // another one.
                retry = false;
                try
                {
                    // Each requested name is looked up as a public property on the runtime device
                    // type, and its current value is read. For example, two requested names give a
                    // ParameterList with two name/value pairs in request order. A retry re-reads
                    // them, so the values reflect the device at the time of that attempt.
                    if (sessionContext.EventRequestProperties != null)
                    {
                        Microsoft.PointOfService.ElectronicJournal device = concretizationDevice(sessionContext.Device);
                        Type type = device.GetType();
                        UnifiedPOS.ElectronicJournalEvents.V1_3.ParameterList list = new UnifiedPOS.ElectronicJournalEvents.V1_3.ParameterList();

                        foreach (string property in sessionContext.EventRequestProperties)
                        {
                            // GetProperty returns null for a name the device type does not expose
                            // as a public property. The resulting NullReferenceException is not a
                            // timeout, so delivery of this event ends with the exception logged.
                            object obj = type.GetProperty(property).GetValue(device, null);
                            list.Add(property, obj);
                        }

                        // The call blocks until the consumer replies, and the reply's flags act on
                        // the device directly.
                        UnifiedPOS.ElectronicJournalEvents.V1_3.DataContainedEventData edata = port.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, list);
                        if (edata.CallClearInputProperties == true)
                        {
                            // Clearing the input properties comes before re-enabling data events,
                            // so the next data event cannot be raised while the old input is still
                            // held.
                            device.ClearInputProperties();
                        }
                        if (edata.SetDataEventEnabled == true)
                        {
                            device.DataEventEnabled = true;
                        }
                    }
                    else
                    {
                        port.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    }
                }
                catch (Exception inner)
                {
                    // A retry repeats the whole attempt, including the property reads, not just
                    // the port call.
                    retry = RetryEventDelivery(sessionContext, inner);
                }
            } while (retry);
        }

        /// <summary>
        /// Pushes a DirectIOEvent; the consumer's reply replaces the event's Data and Object.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                retry = false;
                try
                {
                    // The event Object is sent in ARTS binary string form according to the
                    // session's legacy and code-page settings. A non-string Object fails the cast,
                    // and delivery of the event ends.
                    string eventObject = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);

                    UnifiedPOS.ElectronicJournalEvents.V1_3.DirectIOData reply = port.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, eventObject);
                    // Writing into e hands the consumer's answer back to the device, because the
                    // handler joins this thread before it returns.
                    e.Data = reply.Data;

                    e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)(reply.Obj));
                }
                catch (Exception inner)
                {
                    retry = RetryEventDelivery(sessionContext, inner);
                }
            } while (retry);
        }

        /// <summary>
        /// Pushes an ErrorEvent; the consumer's reply becomes the event's ErrorResponse, and a
        /// session closed during a network timeout answers Clear.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                retry = false;
                try
                {
                    // The error code, locus and response are each converted through EventConvert
                    // into the event contract's enums. The reply is converted back to the SDK
                    // enum.
                    UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse reply = port.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[reply];
                }
                catch (Exception inner)
                {
                    retry = RetryEventDelivery(sessionContext, inner);
                    // Any failure that ends delivery while IsClosed is true sets Clear, whether or
                    // not it was a timeout. Otherwise e.ErrorResponse keeps the value the device
                    // raised the event with.
                    if (!retry && sessionContext.IsClosed)
                    {
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Pushes an OutputCompleteEvent that carries the OutputId. The consumer returns nothing,
        /// so e is not changed.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                retry = false;
                try
                {
                    port.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                }
                catch (Exception inner)
                {
                    retry = RetryEventDelivery(sessionContext, inner);
                }
            } while (retry);
        }

        /// <summary>
        /// Pushes a StatusUpdateEvent that carries the status value. The consumer returns nothing,
        /// so e is not changed.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent port = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                retry = false;
                try
                {
                    port.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                }
                catch (Exception inner)
                {
                    retry = RetryEventDelivery(sessionContext, inner);
                }
            } while (retry);
        }

        /// <summary>
        /// The ElectronicJournalEvent port has no transition operation, so a transition event is
        /// not pushed.
        /// </summary>
        private void DoEventModeAsync(ISessionContext sessionContext, Microsoft.PointOfService.TransitionEventArgs e)
        {
        }

        /// <summary>
        /// True when a failed push is to be sent again: a network timeout while the session is
        /// still open. Any other failure ends delivery of the event.
        /// </summary>
        private bool RetryEventDelivery(ISessionContext sessionContext, Exception inner)
        {
            // Both exception types are treated as a network timeout. For example, if the endpoint
            // is unreachable for three attempts and answers on the fourth, the event arrives after
            // at least three one-second sleeps, with the device's handler blocked in Join the
            // whole time.
            if (inner is TimeoutException
                || inner is EndpointNotFoundException)
            {
                // IsClosed is consulted only after a failure, so a closed session stops the loop
                // at its next failed attempt.
                if (sessionContext.IsClosed)
                {
                    this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                    return false;
                }

                this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                // The sleep runs on the delivery thread; the device-event handler stays blocked in
                // Join meanwhile.
                Thread.Sleep(1000);
                return true;
            }
            // Other failures are logged and the event is dropped.
            this.LogWriteLineException(MethodBase.GetCurrentMethod(), inner);
            return false;
        }

        #endregion


        #region public method.


        /// <summary>
        /// Long-poll for polling mode: waits up to EventPollingTimeout for the next stored device
        /// event and converts it into an ElectronicJournalEvent. It returns null on a timeout or
        /// when a newer poll cancels it. The device-event handler stays blocked until
        /// SetEventResponse answers the returned event.
        /// </summary>
        public virtual ElectronicJournalEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                var context = this.GetSessionContext(ConsumerID);

                // In bi-directional mode events are pushed, so polling is refused with a Failure
                // fault.
                if (context.ConsumerEventPort != null)
                {
                    var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "bi-direction mode.", new FaultCode("Server"));
                    throw fex;

                }

                lock (context)
                {
                    // When a poll is already waiting, it is told to give up through
                    // OtherPollForUPOSEventCalled. This call then waits up to EventPollingTimeout
                    // for that poll's finally block to signal PreviousPollForUPOSEventEnded.
                    if (context.IsPollingNow)
                    {
                        context.OtherPollForUPOSEventCalled.Signal();
                        context.PreviousPollForUPOSEventEnded.Wait(context.EventPollingTimeout);
                    }
                }
                context.IsPollingNow = true;

                // A result of 0 is treated as a device event and 1 as cancellation by a newer
                // poll. Any other value, such as a timeout, ends this poll with null.
                int multiWaitResult = context.DeviceEventHappened.WaitForAny(
                                        new IEventWait[] { context.DeviceEventHappened, context.OtherPollForUPOSEventCalled },
                                        context.EventPollingTimeout);

                try
                {
                    if (multiWaitResult != 0)
                    {
                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // Branches on the runtime type of the stored args. Each branch copies the
                    // device name, event ID and time stamp plus the fields specific to that event
                    // type.
                    if (context.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        var e = context.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

                        var retUposEvent = new ElectronicJournalEvent();

                        retUposEvent.DirectIOEvent = new DirectIOEvent();
                        retUposEvent.DirectIOEvent.Source = context.Device.ToString();
                        retUposEvent.DirectIOEvent.EventID = e.EventId;
                        retUposEvent.DirectIOEvent.TimeStamp = e.TimeStamp;

                        retUposEvent.DirectIOEvent.EventNumber = e.EventNumber;
                        retUposEvent.DirectIOEvent.Data = e.Data;
                        // The Object is converted to ARTS binary form, the same conversion the
                        // push path uses.
                        retUposEvent.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(context.IsLegacySO, context.CodePageConversion, (string)e.Object);

                        return retUposEvent;
                    }
                    else if (context.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        var e = context.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        var retUposEvent = new ElectronicJournalEvent();

                        // With requested properties, their values are read by reflection at poll
                        // time, not at the moment the device raised the event.
                        if (context.EventRequestProperties == null)
                        {
                            retUposEvent.DataEvent = new DataEvent();
                            retUposEvent.DataEvent.Source = context.Device.ToString();
                            retUposEvent.DataEvent.EventID = e.EventId;
                            retUposEvent.DataEvent.TimeStamp = e.TimeStamp;

                            retUposEvent.DataEvent.Status = e.Status;
                        }
                        else
                        {
                            var device = this.ConcretizationDevice(context.Device);
                            var devType = device.GetType();

                            var param = new ParameterList();

                            foreach (var def in context.EventRequestProperties)
                            {
                                // A name the device type does not expose makes GetProperty return
                                // null. The resulting exception is logged and rethrown by the
                                // outer catch.
                                var t = devType.GetProperty(def).GetValue(device, null);

                                param.Add(def, t);
                            }

                            retUposEvent.DataContainedEvent = new DataContainedEvent();
                            retUposEvent.DataContainedEvent.Source = context.Device.ToString();
                            retUposEvent.DataContainedEvent.EventID = e.EventId;
                            retUposEvent.DataContainedEvent.TimeStamp = e.TimeStamp;

                            retUposEvent.DataContainedEvent.Status = e.Status;
                            retUposEvent.DataContainedEvent.Parameters = param;
                        }

                        return retUposEvent;
                    }
                    else if (context.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        var e = context.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;

                        var retUposEvent = new ElectronicJournalEvent();

                        retUposEvent.ErrorEvent = new ErrorEvent();
                        retUposEvent.ErrorEvent.Source = context.Device.ToString();
                        retUposEvent.ErrorEvent.EventID = e.EventId;
                        retUposEvent.ErrorEvent.TimeStamp = e.TimeStamp;

                        // EventConvert turns each SDK enum into the service-contract enum expected
                        // by ErrorEvent.
                        retUposEvent.ErrorEvent.ErrorCode = (ErrorCode)EventConvert[e.ErrorCode];
                        retUposEvent.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                        retUposEvent.ErrorEvent.ErrorLocus = (ErrorLocus)EventConvert[e.ErrorLocus];
                        retUposEvent.ErrorEvent.ErrorResponse = (ErrorResponse)EventConvert[e.ErrorResponse];

                        return retUposEvent;
                    }
                    else if (context.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        var e = context.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;

                        var retUposEvent = new ElectronicJournalEvent();

                        retUposEvent.OutputCompleteEvent = new OutputCompleteEvent();
                        retUposEvent.OutputCompleteEvent.Source = context.Device.ToString();
                        retUposEvent.OutputCompleteEvent.EventID = e.EventId;
                        retUposEvent.OutputCompleteEvent.TimeStamp = e.TimeStamp;

                        retUposEvent.OutputCompleteEvent.OutputID = e.OutputId;

                        return retUposEvent;
                    }
                    else if (context.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        var e = context.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;

                        var retUposEvent = new ElectronicJournalEvent();

                        retUposEvent.StatusUpdateEvent = new StatusUpdateEvent();
                        retUposEvent.StatusUpdateEvent.Source = context.Device.ToString();
                        retUposEvent.StatusUpdateEvent.EventID = e.EventId;
                        retUposEvent.StatusUpdateEvent.TimeStamp = e.TimeStamp;

                        retUposEvent.StatusUpdateEvent.Status = e.Status;

                        return retUposEvent;
                    }
                    else
                    {
                        // Reached for any other args type, including TransitionEventArgs.
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                        throw fex;
                    }
                }
                finally
                {
                    // Cleared on every exit, including timeout, cancellation and faults. The ended
                    // signal is sent only when a newer poll cancelled this one, because only that
                    // poll waits for it.
                    context.IsPollingNow = false;

                    if (multiWaitResult == 1)
                    {
                        context.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown so that WCF returns the fault to the caller.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }

        }

        /// <summary>
        /// Takes the consumer's answer to the event last handed out in polling mode. The first
        /// non-null response member is used, in the order DirectIO, Data, DataContained, Error,
        /// OutputComplete, StatusUpdate. Its kind must match the stored args type and its EventID
        /// must equal the args' EventId. Only then are the reply values stored and the waiting
        /// handler released. Any fault leaves the handler waiting until EventResponseTimeout.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, ElectronicJournalEventResponse Response)
        {
            try
            {
                var context = this.GetSessionContext(ConsumerID);

                // Refused in bi-directional mode, where replies arrive as return values of the
                // pushed calls.
                if (context.ConsumerEventPort != null)
                {
                    var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "bi-direction mode.", new FaultCode("Server"));
                    throw fex;
                }

                if (Response.DirectIOEventResponse != null)
                {
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.DirectIOEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }

                    // Read by the DirectIO handler once it is released.
                    context.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    // DataEventResponse and DataContainedEventResponse are both checked against
                    // DataEventArgs because both answer a data event; only the contained variant
                    // carries flags.
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.DataEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.DataContainedEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }

                    // The data-event handler reads both flags after SetEventResponseCalled
                    // releases it.
                    context.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    context.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.ErrorEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }

                    // Stored as the contract enum; the error handler converts it through
                    // EventConvert.
                    context.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.OutputCompleteEventResponse != null)
                {
                    // Output-complete and status-update responses are only validated; the signal
                    // below just releases the handler.
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.OutputCompleteEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    var args = context.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;

                    if (args == null)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                        throw fex;
                    }

                    if (Response.StatusUpdateEventResponse.EventID != args.EventId)
                    {
                        var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                        throw fex;
                    }
                }
                else
                {
                    var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid EventResponse argument.", new FaultCode("Server"));
                    throw fex;
                }

                // Reached only after validation succeeds. For example, with stored args EventId 7
                // and a response EventID of 6, the "Invalid EventID" fault is thrown, no signal is
                // sent, and the handler waits out EventResponseTimeout.
                context.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Checks the ID's format first, then its existence. With throwWhenExistId true, an ID
        /// whose session already exists is rejected as duplicated. With it false, the session must
        /// exist. Every failure is a Failure fault.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            if (!IsValidSessionID(consumerID))
            {
                var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid sessionID.", new FaultCode("Server"));
                throw fex;
            }

            if (throwWhenExistId)
            {
                if (this.IsExistSession(consumerID))
                {
                    var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Duplicated sessionID.", new FaultCode("Server"));
                    throw fex;
                }
            }
            else
            {
                if (!this.IsExistSession(consumerID))
                {
                    var fex = new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Not Active sessionID.", new FaultCode("Server"));
                    throw fex;
                }
            }
        }

    }
}
