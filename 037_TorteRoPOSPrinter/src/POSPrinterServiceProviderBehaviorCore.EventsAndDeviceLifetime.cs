/*
 * Translates the printer control's device events into UnifiedPOS events for a remote consumer, in
 * one of two modes per session. If the session has a consumer event port, each handler pushes the
 * event through a callback client on a joined worker thread and applies the consumer's reply.
 * Otherwise the handler parks the event args in the session context, signals DeviceEventHappened
 * and blocks until SetEventResponse signals SetEventResponseCalled or EventResponseTimeout passes,
 * while PollForUPOSEvent hands the parked args to the polling consumer. Session teardown,
 * BinaryConversion access on the device worker thread and thin wrappers over base helpers complete
 * the file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.ServiceModel;
using UnifiedPOS;
using UnifiedPOS.POSPrinter.V1_3;
using TorteRo.Common;

namespace TorteRo.POSPrinter
{
    /// <summary>
    /// POSPrinter Service Provider Operations
    /// </summary>
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter
	{
        #region UnifiedPOS Event convert and forwarding Method

		/// <summary>
        /// POSPrinter .NET to UnifiedPOS Error Event convert and forwarding Method
		/// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            // The handler blocks its caller until the consumer has answered or the wait has ended,
            // and it catches every exception, so nothing thrown here reaches the code that raised
            // the event.
            try
            {
                Microsoft.PointOfService.DeviceErrorEventArgs comArgs = e;
                ThreadStart del = null;
                ISessionContext sessionContext = sender as ISessionContext;
                // Set while this handler runs and cleared in the finally block on every exit path,
                // so the flag is true only for the duration of one event delivery.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // A non-null event port marks duplex mode, where the event is pushed to the
                // consumer; null marks polling mode, where the consumer must fetch it with
                // PollForUPOSEvent.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // del is always null at this point, so the closure is always built. It
                    // captures comArgs, the same object as e, so the ErrorResponse written by
                    // pos_Error lands on the args the device reads.
                    if (del == null) del = () => pos_Error(sender, comArgs);
                    // Start followed by Join makes the push synchronous. The handler returns only
                    // after pos_Error finishes, and pos_Error retries timeouts every second until
                    // the session closes, so this can block for an unbounded time.
                    System.Threading.Thread thread = new System.Threading.Thread(del);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // The args must be stored before the signal below, or a waiting
                    // PollForUPOSEvent could wake and read the previous event's args.
                    sessionContext.DeviceEventArgs = comArgs;

                    sessionContext.DeviceEventHappened.Signal();

                    // True only if SetEventResponse accepted an error response for this event's ID
                    // within EventResponseTimeout. In that case the consumer's UnifiedPOS
                    // ErrorResponse is mapped back to the device enum through EventConvert.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // SetEventResponse stores ErrorEventResponse.ErrorResponse in
                        // DeviceEventResponse when the parked args are error args, so this cast
                        // matches what it wrote.
                        var response = (ErrorResponse)sessionContext.DeviceEventResponse;
                        comArgs.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                    }
                    else
                    {
                        // With no reply in time, the device receives Clear as the response instead
                        // of the value it proposed.
                        comArgs.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Logged the same way as any other exception. The handler never rethrows, so the
                // device continues with whatever ErrorResponse the args hold at this point.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // Re-derived because the try block's variable is out of scope here. Clearing the
                // flag in finally keeps it from staying true after an exception.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// POSPrinter .NET to UnifiedPOS Output Complete Event convert and forwarding Method
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            // Same two-mode flow as the error handler. An output-complete event has no reply that
            // changes device behaviour, so the handler only needs to wait for delivery or
            // acknowledgement.
            try
            {
                Microsoft.PointOfService.OutputCompleteEventArgs comArgs = e;
                ThreadStart del = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    // The closure shares comArgs with the device. pos_OutputComplete only reads
                    // it.
                    if (del == null) del = () => pos_OutputComplete(sender, comArgs);
                    System.Threading.Thread thread = new System.Threading.Thread(del);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = comArgs;

                    sessionContext.DeviceEventHappened.Signal();

                    // The result of Wait is ignored: an acknowledgement and a timeout both just
                    // let the device continue.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// POSPrinter .NET to UnifiedPOS Status Update Event convert and forwarding Method
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                Microsoft.PointOfService.StatusUpdateEventArgs comArgs = e;
                ThreadStart del = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    // pos_StatusUpdate reads the status and ID from the shared args and writes
                    // nothing back.
                    if (del == null) del = () => pos_StatusUpdate(sender, comArgs);
                    System.Threading.Thread thread = new System.Threading.Thread(del);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = comArgs;

                    sessionContext.DeviceEventHappened.Signal();

                    // As with output complete, the wait only paces the device against the
                    // consumer; its result is not used.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// POSPrinter .NET to UnifiedPOS Transition Event convert and forwarding Method
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            // Transitions follow the same flow, but POSPrinterEvent has nothing to carry them in,
            // so duplex mode sends nothing.
            try
            {
                ThreadStart del = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    // POSPrinterEvent has no TransitionEvent: nothing is pushed.
                    if (del == null) del = delegate() { };
                    // The empty delegate still runs on a started and joined thread, so the duplex
                    // path returns almost at once.
                    System.Threading.Thread thread = new System.Threading.Thread(del);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // In polling mode the args are still parked. PollForUPOSEvent has no branch
                    // for TransitionEventArgs, so a poll that picks them up ends in the "Invalid
                    // Device Event type" fault.
                    sessionContext.DeviceEventArgs = e;

                    sessionContext.DeviceEventHappened.Signal();

                    // SetEventResponse throws for every response kind while TransitionEventArgs
                    // are parked, so it never reaches its signal for this event, and this wait
                    // ends by timeout.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// POSPrinter .NET to UnifiedPOS Event polling and convert Method
        /// </summary>
        public virtual POSPrinterEvent PollForUPOSEvent(string ConsumerID)
        {
            // Consumer side of the polling handshake: it waits for a parked device event and
            // converts it into exactly one filled member of POSPrinterEvent, or returns null.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Polling is refused in duplex mode, because events are pushed there and nothing
                // parks them.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // Newest poll wins. If a poll is already waiting, this call signals it to give up
                // and then waits up to EventPollingTimeout for that poll's finally block to
                // confirm it has ended.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }

                // Set after the handover, because the superseded poll clears IsPollingNow in its
                // finally block before signalling; setting it earlier would let that clear
                // overwrite this call's flag.
                sessionContext.IsPollingNow = true;

                // The index tells which handle fired: 0 means a device event was parked, 1 means a
                // newer poll superseded this one, and any other value is treated as a timeout.
                int waitHandleIndex = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled }, sessionContext.EventPollingTimeout);

                try
                {
                    // Both a timeout and a superseding poll return null, and the consumer is
                    // expected to poll again.
                    if (waitHandleIndex != 0)
                    {
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // The runtime type of the parked args chooses which single member of
                    // POSPrinterEvent is filled. The args are read, not removed, so a later poll
                    // can see the same event again.
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        Microsoft.PointOfService.DirectIOEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

                        POSPrinterEvent uposEvent = new POSPrinterEvent();
                        uposEvent.DirectIOEvent = new DirectIOEvent();
                        uposEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
                        uposEvent.DirectIOEvent.EventID = comArgs.EventId;
                        uposEvent.DirectIOEvent.TimeStamp = comArgs.TimeStamp;
                        uposEvent.DirectIOEvent.EventNumber = comArgs.EventNumber;
                        uposEvent.DirectIOEvent.Data = comArgs.Data;
                        // The cast assumes Object holds a string. It is converted to the ARTS
                        // binary form using the session's legacy-SO and code-page settings.
                        uposEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)comArgs.Object);

                        return uposEvent;
                    }

                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        Microsoft.PointOfService.DataEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        // Data events yield a POSPrinterEvent with no member set.
                        POSPrinterEvent uposEvent = new POSPrinterEvent();
                        // Nothing to do.
                        return uposEvent;
                    }

                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        Microsoft.PointOfService.DeviceErrorEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                        POSPrinterEvent uposEvent = new POSPrinterEvent();
                        uposEvent.ErrorEvent = new ErrorEvent();
                        uposEvent.ErrorEvent.Source = sessionContext.Device.ToString();
                        uposEvent.ErrorEvent.EventID = comArgs.EventId;
                        uposEvent.ErrorEvent.TimeStamp = comArgs.TimeStamp;
                        // The three enums are mapped from the .NET values to UnifiedPOS values
                        // through EventConvert. ErrorResponse carries the device's proposed
                        // response, which the consumer may replace through SetEventResponse.
                        uposEvent.ErrorEvent.ErrorCode = (ErrorCode)EventConvert[comArgs.ErrorCode];
                        uposEvent.ErrorEvent.ErrorCodeExtended = comArgs.ErrorCodeExtended;
                        uposEvent.ErrorEvent.ErrorLocus = (ErrorLocus)EventConvert[comArgs.ErrorLocus];
                        uposEvent.ErrorEvent.ErrorResponse = (ErrorResponse)EventConvert[comArgs.ErrorResponse];

                        return uposEvent;
                    }

                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        Microsoft.PointOfService.OutputCompleteEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;

                        POSPrinterEvent uposEvent = new POSPrinterEvent();
                        uposEvent.OutputCompleteEvent = new OutputCompleteEvent();
                        uposEvent.OutputCompleteEvent.Source = sessionContext.Device.ToString();
                        uposEvent.OutputCompleteEvent.EventID = comArgs.EventId;
                        uposEvent.OutputCompleteEvent.TimeStamp = comArgs.TimeStamp;
                        uposEvent.OutputCompleteEvent.OutputID = comArgs.OutputId;

                        return uposEvent;
                    }

                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        Microsoft.PointOfService.StatusUpdateEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;

                        POSPrinterEvent uposEvent = new POSPrinterEvent();
                        uposEvent.StatusUpdateEvent = new StatusUpdateEvent();
                        uposEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        uposEvent.StatusUpdateEvent.EventID = comArgs.EventId;
                        uposEvent.StatusUpdateEvent.TimeStamp = comArgs.TimeStamp;
                        uposEvent.StatusUpdateEvent.Status = comArgs.Status;

                        return uposEvent;
                    }
                    else
                    {
                        // Reached for args of any other type, for example TransitionEventArgs
                        // parked by the transition handler.
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                    }
                }
                finally
                {
                    // Runs on every exit, including the null returns. Only a superseded poll
                    // (index 1) signals PreviousPollForUPOSEventEnded, which releases the newer
                    // poll waiting at the handover above.
                    sessionContext.IsPollingNow = false;
                    if (waitHandleIndex == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the UposException faults raised above reach the consumer
                // unchanged.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// POSPrinter UnifiedPOS Event response convert and execute device Method
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, POSPrinterEventResponse Response)
        {
            // The response members are checked in the order DirectIO, Error, OutputComplete,
            // StatusUpdate, and only the first non-null one is used.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Like polling, responding is rejected in duplex mode, where replies come back
                // through the callback's return value instead.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                if (Response.DirectIOEventResponse != null)
                {
                    // The response kind must match the type of the currently parked args; a null
                    // cast means a mismatch and raises Illegal.
                    Microsoft.PointOfService.DirectIOEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (comArgs == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // The EventID must equal the parked event's ID, so a late reply to an earlier
                    // event is rejected rather than applied to the current one.
                    if (Response.DirectIOEventResponse.EventID != comArgs.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Stored for the waiting device-side handler to read after its wait succeeds.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    Microsoft.PointOfService.DeviceErrorEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                    if (comArgs == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.ErrorEventResponse.EventID != comArgs.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // SessionContext_ServiceErrorEvent reads this value after its wait and
                    // converts it back to the device's ErrorResponse.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.OutputCompleteEventResponse != null)
                {
                    Microsoft.PointOfService.OutputCompleteEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                    if (comArgs == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.OutputCompleteEventResponse.EventID != comArgs.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Nothing to do.
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    Microsoft.PointOfService.StatusUpdateEventArgs comArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (comArgs == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != comArgs.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Nothing to do.
                }
                else
                {
                    // Reached when no response member is set at all.
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }

                // Signal
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // Every validation failure above throws before the signal, so the device-side
                // handler keeps waiting until its EventResponseTimeout passes.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        // Duplex mode: the handlers above push each event to the consumer's POSPrinterEvents
        // endpoint through these methods (brought from the SecondServiceBehavior piece, which is left out of the build).
        /// <summary>
        /// Notifies the consumer when the device raises a DirectIO event.
        /// </summary>
        /// <param name="e">DirectIOEventArgs instance.</param>
        void pos_DirectIO(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            // sender is the session context that raised the event; it supplies the port, consumer
            // ID, device and conversion settings.
            ISessionContext sessionContext = sender as ISessionContext;

            // A port that is not the POSPrinterEvent callback contract yields null. The call below
            // then throws a non-network exception, which ends the loop without a push.
            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            // Only TimeoutException and EndpointNotFoundException are retried, once a second,
            // until the session reports closed; the loop has no attempt limit.
            bool retry = false;
            do
            {
                try
                {
                    ///object convert
                    string _object = (string)e.Object;

                    ///ARTS binary convert
                    string objectString = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, _object);

                    // The consumer may return new Data and Obj values. They are written back into
                    // e, which the device shares, so the device sees the consumer's reply.
                    UnifiedPOS.POSPrinterEvents.V1_3.DirectIOData temp = eventClient.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, objectString);
                    e.Data = temp.Data;
                    // The reverse of the conversion applied before the call, using the same
                    // legacy-SO and code-page settings.
                    e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)temp.Obj);

                    retry = false;
                }
                catch (Exception ex)
                {
                    // Any other exception ends the loop silently and leaves e as the device
                    // supplied it.
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        // A fixed one-second pause between attempts. For example, a consumer
                        // unreachable for ten seconds costs about ten attempts plus the time each
                        // call takes to fail.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises an Error event.
        /// </summary>
        /// <param name="e">DeviceErrorEventArgs instance.</param>
        void pos_Error(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // The error code, locus and proposed response are each mapped through
                    // EventConvert into the callback contract's own enum types.
                    UnifiedPOS.POSPrinterEvents.V1_3.ErrorResponse result = eventClient.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                        (UnifiedPOS.POSPrinterEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.POSPrinterEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.POSPrinterEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);

                    // The consumer's chosen response is mapped back and written into e, the same
                    // object the error handler passed in, so the device acts on it.
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[result];

                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            // When the session has closed, the device gets Clear instead of its
                            // proposed response. A non-network exception, by contrast, leaves the
                            // proposed response in place.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                            break;
                        }
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises an OutputComplete event.
        /// </summary>
        /// <param name="e">OutputCompleteEventArgs instance.</param>
        void pos_OutputComplete(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // Output complete carries no reply, so a successful call ends the loop and
                    // nothing is written back.
                    eventClient.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }

        /// <summary>
        /// Notifies the consumer when the device raises a StatusUpdate event.
        /// </summary>
        /// <param name="e">StatusUpdateEventArgs instance.</param>
        void pos_StatusUpdate(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;

            UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent eventClient = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry = false;
            do
            {
                try
                {
                    // Status updates also carry no reply; only delivery is retried.
                    eventClient.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException ||
                        ex is EndpointNotFoundException)
                    {
                        retry = true;
                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            } while (retry);
        }
        #endregion

        #region ServiceProviderBehaviorBase abstruct Method implements
		/// <summary>
		/// Device Object Disposing when service closed.
		/// </summary>
		public override void Dispose()
		{
			// Only the base disposal runs. Per-session devices are released through
			// CloseSessionResources and DisposeDevice.
			base.Dispose();
		}
		
		/// <summary>
		/// Validation for checking sessionID
		/// </summary>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			// The ID format check comes first. With throwWhenExistId true the ID must also be
			// unused, and with false it must belong to an active session.
			if (!IsValidSessionID(consumerID))
			{   
                // TemporaryID is assigned or not exist in Session dictionary.
                throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
			}
            if (throwWhenExistId)
			{
				if (IsExistSession(consumerID))
                {
					throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
				}
			}
			else
			{
				if (! IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
				}
			}
		}
		
		/// <summary>
		/// Close Session resources
		/// </summary>
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// The device is shut down first, so its events are frozen and any running handler has
			// returned before the base close runs with this class's handler methods.
			DisposeDevice(sessionContext);
			base.CloseSessionBase(sessionContext, null, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, null);
		}
		
		/// <summary>
		/// Device Close and Object Disposing and  Setting when session closed.
		/// </summary>
		protected virtual void DisposeDevice(ISessionContext sessionContext)
		{
			// A null or already closed device returns early, so calling this twice on one session
			// does nothing the second time.
			if (sessionContext.Device == null)
				return;
			
			var device = ConcretizationDevice(sessionContext.Device);
			
			if (device.State == Microsoft.PointOfService.ControlState.Closed)
				return;
			
			// Events are frozen before waiting, so no new handler starts while a running one,
			// possibly blocked on a consumer reply for up to EventResponseTimeout, finishes.
			device.FreezeEvents = true;

            WaitForEventHandlerReturned(sessionContext);
			// The device is closed, then the four handlers stored in the session context are
			// removed from it.
			device.Close();
			device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
			device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
			device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
			device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
			// Clearing Device makes later calls through ConcretizationDevice raise the Closed
			// error, and makes repeated disposal a no-op.
			sessionContext.Device = null;
			
			// Temporary files are deleted only after the device is closed.
			DeleteAsyncTemporaryFiles(sessionContext);
		}
		
		/// <summary>
		/// Concretization of Device Object
		/// </summary>
		protected virtual Microsoft.PointOfService.PosPrinter ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
		{
			// A null device is reported as a PosControlException with ErrorCode.Closed.
			if (device == null)
			{
                // A null device is reported to the client as Closed: as a PosControlException, which
                // the worker thread passes on and the operation maps to the Closed fault.
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }

            // The as cast yields null when the device is not a PosPrinter, instead of throwing.
            return device as Microsoft.PointOfService.PosPrinter;
		}
		
		/// <summary>
		/// Concretization of ConsumerEventPort Object
		/// </summary>
        protected virtual UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent ConcretizationConsumerEventPort(Object deviceEvent)
		{
            // Returns null when the port object does not implement the callback contract.
            return deviceEvent as UnifiedPOS.POSPrinterEvents.V1_3.POSPrinterEvent;
		}
        #endregion

		#region BinaryConversion Method
		/// <summary>
		/// POSPrinter BinaryConversion Get Method
		/// </summary>
		public int GetBinaryConversion(string consumerID)
		{
			try
			{
				// Written by the delegate through the closure and returned after
				// ExecuteOnWorkerThread returns.
				int value = 0;
				
                ISessionContext sessionContext = GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread((WorkerThreadHolder.TargetMethod)delegate() {
                    // Only legacy service objects expose BinaryConversion; other objects report 0.
                    if (sessionContext.IsLegacySO)
                    {
                        value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });
				
				return value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// A device error becomes a UposException fault. Its code is mapped through
				// Convert, and ErrorCodeExtended and the message are kept.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// POSPrinter BinaryConversion Set Method
		/// </summary>
		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(consumerID);
				// For a non-legacy service object the set is silently ignored. For a legacy one,
				// any int is cast to BinaryConversion without a range check.
				sessionContext.DeviceThread.ExecuteOnWorkerThread((WorkerThreadHolder.TargetMethod)delegate() {
                    if (sessionContext.IsLegacySO)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion
		
        #region GenerateConsumerID Method implements
		/// <summary>
        /// POSPrinter Service Provider GenerateConsumerID Method  
		/// </summary>
        string UnifiedPOS.POSPrinter.V1_3.POSPrinter.GenerateConsumerID()
        {
            // The interface implementation forwards to the base generator.
            return base.GenerateConsumerID();
        }
        #endregion

        #region Convert Method wrapper

        /// <summary>
        /// base.ConvertARTSBinaryToString wrapper.
        /// </summary>
        private string ConvertARTSBinaryToString(bool IsLegacySO, bool codePageConversion, string input)
        {
            // The private wrappers below forward to the base helpers of the same names and
            // signatures.
            return base.ConvertARTSBinaryToString(IsLegacySO, codePageConversion, input);
        }

        /// <summary>
        /// base.ProcessEscapeSequence wrapper.
        /// </summary>
        private string ProcessEscapeSequence(string input)
        {
            return base.ProcessEscapeSequence(input);
        }

        /// <summary>
        /// base.WaitForEventHandlerReturned wrapper.
        /// </summary>
        private void WaitForEventHandlerReturned(ISessionContext sessionContext)
        {
            // Used by DisposeDevice after events are frozen and before the device is closed.
            base.WaitForEventHandlerReturned(sessionContext);
        }

        /// <summary>
        /// base.DeleteAsyncTemporaryFiles wrapper.
        /// </summary>
        private void DeleteAsyncTemporaryFiles(ISessionContext sessionContext)
        {
            base.DeleteAsyncTemporaryFiles(sessionContext);
        }

        /// <summary>
        /// base.LogWriteLineMessage wrapper.
        /// </summary>
        private void LogWriteLineMessage(MethodBase method, string message)
        {
            base.LogWriteLineMessage(method, message);
        }

        /// <summary>
        /// base.ConvertStringToARTSBinary wrapper.
        /// </summary>
        private string ConvertStringToARTSBinary(bool IsLegacySO, bool codePageConversion, string input)
        {
            return base.ConvertStringToARTSBinary(IsLegacySO, codePageConversion, input);
        }
        #endregion
    }
}
