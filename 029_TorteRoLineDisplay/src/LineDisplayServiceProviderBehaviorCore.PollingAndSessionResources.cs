/*
 * Serves line display sessions over the service contract. Clients in polling mode call
 * PollForUPOSEvent to receive the device event stored on their session context, and
 * SetEventResponse to answer it; sessions that have a consumer event port are refused both calls.
 * Each session context holds the shared state: the stored event args, the IsPollingNow flag, the
 * signalling events that hand off between overlapping polls, and the device, whose property calls
 * run on the session's DeviceThread worker. Closing a session freezes and closes the device and
 * detaches its handlers, then passes the service-side event handlers to the base close. Device
 * errors from property calls become UnifiedPOS faults through the Convert table.
 */
using System;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.LineDisplay.V1_3;
using TorteRo.Common;
using UposExceptionV1_3 = UnifiedPOS.LineDisplay.V1_3.UposException;
using LineDisplayEvent = UnifiedPOS.LineDisplay.V1_3.LineDisplayEvent;

namespace TorteRo.LineDisplay
{
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay, IDisposable
    {
        #region UnifiedPOS.LineDisplay.LineDisplay interface methods

        /// <summary>
        ///     This method returns the ConsumerID of this instance.
        /// </summary>
        /// <returns>Consumer ID for a newly opened service object instance</returns>
        string UnifiedPOS.LineDisplay.V1_3.LineDisplay.GenerateConsumerID()
        {
            // The unqualified call binds to the class's own GenerateConsumerID member, not to this
            // explicit interface implementation, because an explicit implementation cannot be
            // called by simple name; so it forwards without recursing.
            return GenerateConsumerID();
        }

        #endregion


        #region Event

        /// <summary>
        /// Long-polls for a device event on one session. It blocks up to EventPollingTimeout on
        /// DeviceEventHappened and returns the converted event, or null when the wait times out or
        /// a newer poll on the same session takes over. Every exception is logged and rethrown
        /// unchanged.
        /// </summary>
        public virtual LineDisplayEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // A session with a consumer event port has events pushed to it, so polling is
                // rejected with Illegal.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposExceptionV1_3>(
                        new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // The lock serialises overlapping callers on one session while a new poll
                // displaces the running one. It signals OtherPollForUPOSEventCalled, which wakes
                // the older call into case 1, then waits up to EventPollingTimeout for that call
                // to signal PreviousPollForUPOSEventEnded. If that wait elapses, this call carries
                // on regardless.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        // Abort an already called PollForUPOSEvent method with setting the OtherPollForUPOSEventCalled event.
                        sessionContext.OtherPollForUPOSEventCalled.Signal();

                        // Wait for the end of the already called PollForUPOSEvent method with setting the PreviousPollForUPOSEventEnded event 
                        // and resetting the OtherPollForUPOSEventCalled event.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }

                // Set after the lock is released; a later poll reads this flag to decide whether
                // it must displace this one.
                sessionContext.IsPollingNow = true;

                // The returned index follows the array order: 0 for DeviceEventHappened and 1 for
                // OtherPollForUPOSEventCalled. Any other value falls to the default branch.
                switch (sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled }, sessionContext.EventPollingTimeout))
                {
                    case 0: // Device event happened.
                        {
                            try
                            {
                                // The event kind is chosen by the runtime type of DeviceEventArgs.
                                // This method reads it but does not clear it, so SetEventResponse
                                // can later check a reply against the same args.
                                if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                                {
                                    var dioArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                                    // Obj is the DirectIO Object cast to string and run through
                                    // ConvertStringToARTSBinary with the session's IsLegacySO and
                                    // CodePageConversion settings; the cast needs Object to be a
                                    // string or null.
                                    return new LineDisplayEvent
                                    {
                                        DirectIOEvent = new UnifiedPOS.LineDisplay.V1_3.DirectIOEvent
                                        {
                                            Source = sessionContext.Device.ToString(),
                                            EventID = dioArgs.EventId,
                                            TimeStamp = dioArgs.TimeStamp,
                                            EventNumber = ((DirectIOEventArgs)dioArgs).EventNumber,
                                            Data = ((DirectIOEventArgs)dioArgs).Data,
                                            Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)(((DirectIOEventArgs)dioArgs).Object))
                                        }
                                    };
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                                {
                                    var dataArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                                    // Data, error and output-complete events each return an empty
                                    // LineDisplayEvent with no member set, so the caller gets an
                                    // event object but none of the event's details.
                                    return new LineDisplayEvent();
                                }
                                else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                                {
                                    var deviceErrorArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                                    return new LineDisplayEvent();
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                                {
                                    var outputCompleteArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                                    return new LineDisplayEvent();
                                }
                                else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                                {
                                    var statusUpdateArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                                    // A status update carries the device's ToString as Source plus
                                    // the event id, timestamp and status code.
                                    return new LineDisplayEvent
                                    {
                                        StatusUpdateEvent = new UnifiedPOS.LineDisplay.V1_3.StatusUpdateEvent
                                        {
                                            Source = sessionContext.Device.ToString(),
                                            EventID = statusUpdateArgs.EventId,
                                            TimeStamp = statusUpdateArgs.TimeStamp,
                                            Status = statusUpdateArgs.Status
                                        }
                                    };
                                }

                                // Reached when DeviceEventArgs matches none of the types above,
                                // including when it is null, since "is" is false for null;
                                // reported as Failure.
                                throw new FaultException<UposExceptionV1_3>(
                                    new UnifiedPOS.LineDisplay.V1_3.UposException { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                            }
                            finally
                            {
                                // The finally clears the flag on every exit from this branch,
                                // including the Failure throw. This branch raises no
                                // PreviousPollForUPOSEventEnded signal.
                                sessionContext.IsPollingNow = false;
                            }
                        }

                    case 1: // OtherPollForUPOSEventCalled event happened from other PollForUPOSEvent call.
                        {
                            try
                            {
                                LogWriteLineMessage(
                                    System.Reflection.MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                                // Case 1 means a newer poll on the same session signalled this
                                // call, so this call gives way and returns null.
                                return null;
                            }
                            finally
                            {
                                sessionContext.IsPollingNow = false;
                                // This signal releases the newer call blocked inside the lock;
                                // without it that call would sit out the full EventPollingTimeout
                                // before going on.
                                sessionContext.PreviousPollForUPOSEventEnded.Signal();
                            }
                        }

                    default: // Timeout
                        {
                            // On timeout the flag is cleared directly and no signal is raised.
                            sessionContext.IsPollingNow = false;
                            LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                            return null;
                        }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, including the faults raised above, so the caller sees the
                // original exception.
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Records the client's reply to the event held in DeviceEventArgs and then signals
        /// SetEventResponseCalled. Only polling sessions may call it.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, LineDisplayEventResponse Response)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposExceptionV1_3>(
                        new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // The DirectIO reply is checked first, so a reply with both members set is treated
                // as DirectIO. The reply must match the stored args in type and EventId: for
                // example, stored DirectIO args with EventId 7 and a reply with EventID 8 give
                // Invalid EventID.
                if (Response.DirectIOEventResponse != null)
                {
                    var dioArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    if (dioArgs == null)
                    {
                        throw new FaultException<UposExceptionV1_3>(
                            new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.DirectIOEventResponse.EventID != dioArgs.EventId)
                    {
                        throw new FaultException<UposExceptionV1_3>(
                            new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Only DirectIO replies store data, in DeviceEventResponse; a status-update
                    // reply is validated but stores nothing.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    var statusUpdateArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                    if (statusUpdateArgs == null)
                    {
                        throw new FaultException<UposExceptionV1_3>(
                            new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != statusUpdateArgs.EventId)
                    {
                        throw new FaultException<UposExceptionV1_3>(
                            new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // Neither reply member is set.
                    throw new FaultException<UposExceptionV1_3>(
                        new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // Reached only after one branch passed validation; every rejected reply throws
                // first, so nothing waiting on this event is released by a bad reply.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Releases allocated resources
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region Protected/Internal/Private

        /// <summary>
        /// Validate a sessionID already active or not.
        /// </summary>
        /// <param name="consumerID">A sessionID which consumer assigned at OpenService process. He/She enters it the argument.</param>
        /// <param name="throwWhenExistId">Makes a device control exception when exist session ID active. 
        /// <para>To assign the Open method call, the consumerID must not active else exists.</para></param>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // The ID must pass IsValidSessionID before its existence is checked, whatever
            // throwWhenExistId is.
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UposExceptionV1_3>(
                    new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            // True when a new session is being opened, so the ID must not already be in use; false
            // for calls on an open session, so the ID must exist. Every failure here is Illegal.
            if (throwWhenExistId)
            {
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UposExceptionV1_3>(
                        new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UposExceptionV1_3>(
                        new UposExceptionV1_3 { ErrorCode = UnifiedPOS.LineDisplay.V1_3.ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// Processes of closes session resources.
        /// </summary>
        /// <param name="sessionContext">A sessionContext of the closes process.</param>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is disposed first, so its handlers have returned and are detached before
            // CloseSessionBase takes down the service-side handlers passed to it.
            DisposeDevice(sessionContext);
            CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent,
                             SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, null);
        }

        /// <summary>
        /// Releases current device object.
        /// </summary>
        /// <param name="sessionContext">A session context who has device release.</param>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // A session without a device has nothing to release.
            if (sessionContext.Device == null)
            {
                return;
            }
            var device = ConcretizationDevice(sessionContext.Device);
            // An already closed device returns early, which leaves sessionContext.Device set and
            // skips the temporary file deletion below.
            if (device.State == Microsoft.PointOfService.ControlState.Closed)
            {
                return;
            }

            // Events are frozen before waiting, so no new event is delivered while
            // WaitForEventHandlerReturned waits for running handlers; only then is the device
            // closed.
            device.FreezeEvents = true;

            WaitForEventHandlerReturned(sessionContext);

            device.Close();
            // Removal uses new delegates over the same handler methods; this works because
            // delegate equality compares target and method, not the instance.
            device.DirectIOEvent -= new DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
            device.StatusUpdateEvent -= new StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);

            // Cleared so later ConcretizationDevice calls on this session throw the Closed error.
            sessionContext.Device = null;

            // Deletes asynchronous temporary files.
            DeleteAsyncTemporaryFiles(sessionContext);
        }

        /// <summary>
        /// Provides AbstractPosProvider's Device's to LineDisplay's Device concretization.
        /// </summary>
        /// <param name="device">An inherit AbstractPosProvider's Device, device object.</param>
        /// <returns>LineDisplayService Device</returns>
        protected virtual Microsoft.PointOfService.LineDisplay ConcretizationDevice(PosDevice device)
        {
            // A missing device means the session has no open device, so the client gets the Closed
            // error code: thrown as PosControlException, which the worker thread passes on and the
            // caller maps to the fault.
            if (device == null)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The "as" cast yields null, not an exception, for a device that is not a LineDisplay.
            return device as Microsoft.PointOfService.LineDisplay;
        }

        /// <summary>
        /// Provides Device's other event arguments to LineDisplay's event arguments concretization.
        /// </summary>
        /// <param name="deviceEvent">An device's other event arguments object.</param>
        /// <returns>LineDisplay event arguments</returns>
        protected virtual UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Yields null when the object is not that event type.
            return deviceEvent as UnifiedPOS.LineDisplayEvents.V1_3.LineDisplayEvent;
        }

        #endregion
        #region BinaryConversion property

        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(consumerID);
                int value = 0;

                // The property read runs as a delegate on the session's DeviceThread worker. value
                // is captured by the delegate and returned after the call, so the result relies on
                // the delegate having run by then; otherwise it stays 0.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
                    value = (int)ConcretizationDevice(sessionContext.Device).BinaryConversion;
                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                // A PosControlException, including Closed from ConcretizationDevice, is mapped
                // through the Convert table, indexed by the POS error code, to the V1_3 ErrorCode,
                // and keeps ErrorCodeExtended and the message. Unlike the session checks, no
                // FaultCode is given here.
                throw new FaultException<UposExceptionV1_3>(
                    new UposExceptionV1_3 { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)(LineDisplayServiceProviderBehaviorCore.Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and rethrown unchanged.
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                var sessionContext = GetSessionContext(consumerID);

                // The int is cast straight to BinaryConversion with no range check in this method.
                // The device property receives whatever enum value results, and a
                // PosControlException it throws is mapped as in the getter.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() { ConcretizationDevice(sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion; });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposExceptionV1_3>(
                    new UposExceptionV1_3 { ErrorCode = (UnifiedPOS.LineDisplay.V1_3.ErrorCode)(LineDisplayServiceProviderBehaviorCore.Convert[ex.ErrorCode]), ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion
    }
}
