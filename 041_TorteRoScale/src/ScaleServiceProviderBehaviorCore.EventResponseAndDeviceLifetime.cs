/*
 * Serves the Scale contract on top of ServiceProviderBehavior. It accepts consumer replies to
 * device events, checks session IDs, tears down a session's device and passes the BinaryConversion
 * property through to the device. SetEventResponse matches a reply against the DeviceEventArgs
 * stored on the session context, copies any reply data onto that context and then signals
 * SetEventResponseCalled. Property calls reach the device through ConcretizationDevice inside
 * DeviceThread.ExecuteOnWorkerThread. There a null device throws a Closed PosControlException,
 * which is logged and turned into a UposException fault through the Convert table. Closing a
 * session disposes the device first and then hands the service event handlers to CloseSessionBase.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Reflection;
using Events = UnifiedPOS.ScaleEvents.V1_3;
using Contract = UnifiedPOS.Scale.V1_3;
using TorteRo.Common;
using Microsoft.PointOfService;

namespace TorteRo.Scale
{
    /// <summary>
    /// This calss is supprot to access/operate service provider.
    /// </summary>
    public partial class ScaleServiceProviderBehaviorCore :
        ServiceProviderBehavior,
        Contract.Scale
    {
        #region Service Event Handlers

        #region Event raising methods

        /// <summary>
        /// Accepted only in sessions without a consumer event port. Each branch checks that the
        /// pending DeviceEventArgs has the matching kind and the same EventId, and any mismatch
        /// raises an Illegal fault. Only a reply that passes both checks signals
        /// SetEventResponseCalled.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, Contract.ScaleEventResponse Response)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // A session with a consumer event port is rejected here with Illegal and
                // "bi-direction mode.", before the reply is looked at.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<Contract.UposException>
                        (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }

                // Only the first non-null member is handled, in the order DirectIO, Data,
                // DataContained, Error, StatusUpdate. Any other members set in the same reply are
                // ignored.
                if (Response.DirectIOEventResponse != null)
                {
                    // The `as` cast gives null when no event is stored or the pending event is of
                    // another kind, and that case becomes "Invalid Operation.".
                    DirectIOEventArgs directIOEventArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    if (directIOEventArgs == null)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));

                    }
                    // For example, a reply carrying EventID 7 while the stored args hold EventId 8
                    // fails here and nothing is recorded.
                    if (Response.DirectIOEventResponse.EventID != directIOEventArgs.EventId)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));

                    }

                    // The DirectIO data goes into the same DeviceEventResponse slot that the error
                    // branch uses.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    // A plain data reply is only checked; nothing is stored for it, and it just
                    // leads to the signal.
                    DataEventArgs dataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
                    if (dataEventArgs == null)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));

                    }
                    if (Response.DataEventResponse.EventID != dataEventArgs.EventId)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));

                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // Both kinds of data reply are checked against DataEventArgs, so either one
                    // fits a pending data event.
                    DataEventArgs dataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
                    if (dataEventArgs == null)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));

                    }
                    if (Response.DataContainedEventResponse.EventID != dataEventArgs.EventId)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));

                    }
                    // The two flags from the data-contained reply are copied onto the session
                    // context next to each other.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    DeviceErrorEventArgs errorEventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                    if (errorEventArgs == null)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));

                    }
                    if (Response.ErrorEventResponse.EventID != errorEventArgs.EventId)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));

                    }

                    // The error reply value is stored in DeviceEventResponse, overwriting whatever
                    // an earlier reply left there.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // Like a plain data reply, a status update reply is only checked and stores
                    // nothing.
                    StatusUpdateEventArgs statusUpdateEventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                    if (statusUpdateEventArgs == null)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));

                    }
                    if (Response.StatusUpdateEventResponse.EventID != statusUpdateEventArgs.EventId)
                    {
                        throw new FaultException<Contract.UposException>
                            (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));

                    }
                }
                else
                {
                    // Reached when all five reply members are null.
                    throw new FaultException<Contract.UposException>
                        (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                        "Invalid EventResponse argument.",
                        new FaultCode("Server"));

                }

                // Every fault above skips this line, so a rejected reply never signals.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // Faults and any other exceptions are logged and rethrown unchanged with `throw;`,
                // which keeps the stack trace.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Only forwards to the base Dispose; device teardown happens per session in
        /// CloseSessionResources.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region override Method

        /// <summary>
        /// Runs IsValidSessionID first. Then throwWhenExistId = true demands the ID not be in use
        /// yet, and false demands an existing session. Every failure is an Illegal fault.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // validate ConsumerID
            if (this.IsValidSessionID(consumerID) == false)
            {
                throw new FaultException<Contract.UposException>
                    (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                    "Invalid sessionID.",
                    new FaultCode("Server"));

            }
            if (throwWhenExistId == true)
            {
                if (this.IsExistSession(consumerID) == true)
                {
                    throw new FaultException<Contract.UposException>
                        (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                        "Duplicated sessionID.",
                        new FaultCode("Server"));

                }
            }
            else
            {
                if (this.IsExistSession(consumerID) == false)
                {
                    throw new FaultException<Contract.UposException>
                        (new Contract.UposException() { ErrorCode = Contract.ErrorCode.Illegal },
                        "Not Active sessionID.",
                        new FaultCode("Server"));

                }
            }
        }

        /// <summary>
        /// The device is disposed before CloseSessionBase, so the device is closed and its handlers
        /// are removed before the base receives the session's service event handlers. The last
        /// argument is passed as null.
        /// </summary>
        protected override void CloseSessionResources(TorteRo.Common.ISessionContext sessionContext)
        {
            this.DisposeDevice(sessionContext);
            this.CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, null);
        }

        /// <summary>
        /// Returns at once when there is no device or it is already Closed, so calling it again
        /// after a close does nothing.
        /// </summary>
        protected virtual void DisposeDevice(TorteRo.Common.ISessionContext sessionContext)
        {
            if (sessionContext.Device == null)
            {
                return;
            }

            Microsoft.PointOfService.Scale device = this.ConcretizationDevice(sessionContext.Device);

            if (device.State == Microsoft.PointOfService.ControlState.Closed)
                return;

            // Events are frozen before waiting on WaitForEventHandlerReturned, so handlers are not
            // starting again while the device is being closed.
            device.FreezeEvents = true;
            this.WaitForEventHandlerReturned(sessionContext);
            try
            {
                // Close runs before the handlers are removed. Each `-=` builds a new delegate for
                // the same handler method, and delegate equality on target and method lets it
                // remove the earlier subscription.
                device.Close();

                device.DirectIOEvent -=
                    new DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                device.ErrorEvent -=
                    new DeviceErrorEventHandler(sessionContext.DeviceErrorEventHandler);
                device.StatusUpdateEvent -=
                    new StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                device.DataEvent -=
                    new DataEventHandler(sessionContext.DeviceDataEventHandler);

                // Device is cleared and temporary files are deleted only when Close and the
                // removals succeed. If one throws, the exception is rethrown with Device still
                // set.
                sessionContext.Device = null;
                // DeleteAsyncTemporaryFiles removes the session's async temporary files once the
                // device has been detached.
                this.DeleteAsyncTemporaryFiles(sessionContext);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// A null device means the session is closed and throws Closed as a PosControlException,
        /// which the worker thread passes on and the caller maps to a Closed fault. A non-Scale
        /// device yields null, not a fault.
        /// </summary>
        protected virtual Microsoft.PointOfService.Scale ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            if (device == null)
            {
                throw new PosControlException("Closed", ErrorCode.Closed);
            }
            return device as Microsoft.PointOfService.Scale;
        }

        /// <summary>
        /// Returns null when the object is not a ScaleEvent, and leaves the null check to the
        /// caller.
        /// </summary>
        protected virtual Events.ScaleEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            return deviceEvent as Events.ScaleEvent;
        }

        #endregion

        #region property and method

        #region BinaryConversion

        /// <summary>
        /// retValue starts at 0 and is set inside the lambda given to the worker thread. The
        /// device's BinaryConversion enum is cast to int for the contract.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                int retValue = new int();

                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(consumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    () =>
                    {
                        // Reading from a session with no device throws the Closed
                        // PosControlException from ConcretizationDevice, which the catch below
                        // maps.
                        retValue =
                             (int)ConcretizationDevice(sessionContext.Device).BinaryConversion;
                    });

                return retValue;

            }
            catch (Microsoft.PointOfService.PosControlException pex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pex);
                // Convert is indexed by the POS error code to get the contract ErrorCode, and the
                // extended code is carried over unchanged. Unlike the other faults in this class,
                // no FaultCode is given here.
                throw new FaultException<Contract.UposException>
                    (new Contract.UposException()
                    {
                        ErrorCode = (Contract.ErrorCode)ScaleServiceProviderBehaviorCore.Convert[pex.ErrorCode],
                        ErrorCodeExtended = pex.ErrorCodeExtended
                    }, pex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The int from the contract is cast straight to the BinaryConversion enum on the worker
        /// thread, mirroring the cast in the getter.
        /// </summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(consumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    () =>
                    {
                        ConcretizationDevice(sessionContext.Device).BinaryConversion =
                            (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    });

            }
            catch (Microsoft.PointOfService.PosControlException pex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pex);
                // The same mapping as in the getter, so a set on a closed session gives the mapped
                // Closed error.
                throw new FaultException<Contract.UposException>
                    (new Contract.UposException()
                    {
                        ErrorCode = (Contract.ErrorCode)ScaleServiceProviderBehaviorCore.Convert[pex.ErrorCode],
                        ErrorCodeExtended = pex.ErrorCodeExtended
                    }, pex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #endregion

        #region Explicit Interface

        #region Scale

        /// <summary>
        /// The explicit interface member only forwards to the base GenerateConsumerID.
        /// </summary>
        string Contract.Scale.GenerateConsumerID() => base.GenerateConsumerID();

        #endregion

        #endregion
    }
}
