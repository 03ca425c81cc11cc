/*
 * Takes a consumer's reply to a pending device event in sessions without a consumer event port,
 * closes a session's fiscal printer device, checks session IDs, and reads or writes the device's
 * BinaryConversion. SetEventResponse compares the reply with the event args held in the session
 * context and, only when they match, signals the session's SetEventResponseCalled. Closing a
 * session first tears down the device and then hands the event handlers to CloseSessionBase.
 * Device property access runs on the session's worker thread, and a PosControlException raised
 * there becomes a UposException fault.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.FiscalPrinter.V1_3;
using UnifiedPOS.FiscalPrinterEvents.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.FiscalPrinter.V1_3.ErrorCode;
using ControlState = Microsoft.PointOfService.ControlState;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        #region FiscalPrinter member

        /// <summary>
        /// Only one reply member is used, tried in the order DirectIO, Error, OutputComplete,
        /// StatusUpdate, so if several are set the first non-null one wins. Each branch requires
        /// the stored DeviceEventArgs to be of the matching kind and to carry the same EventID.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, FiscalPrinterEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);

                // A session with a consumer event port is bidirectional, and replies are not taken
                // through this call there, so it always faults.
                if (null != sessionContext.ConsumerEventPort)
                {
                    throw new FaultException<UposException>(
                        new UposException()
                        { ErrorCode = ErrorCode.Failure }, "bi-direction mode.", new FaultCode("Server"));
                }

                if (null != Response.DirectIOEventResponse)
                {
                    // The "as" cast gives null when no event is pending or the pending event is of
                    // another kind, and that case faults with "Invalid Operation.".
                    DirectIOEventArgs directIOArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    if (null == directIOArgs)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // The reply must name the pending event; for example, a reply for event 7
                    // while event 8 is stored faults with "Invalid EventID.".
                    if (Response.DirectIOEventResponse.EventID != directIOArgs.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // The DirectIO reply data becomes the session's DeviceEventResponse.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (null != Response.ErrorEventResponse)
                {
                    DeviceErrorEventArgs deviceErrorArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                    if (null == deviceErrorArgs)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.ErrorEventResponse.EventID != deviceErrorArgs.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // For an error event the consumer's ErrorResponse is what gets stored.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (null != Response.OutputCompleteEventResponse)
                {
                    // OutputComplete and StatusUpdate replies carry no data, so they are only
                    // checked and DeviceEventResponse is left as it was.
                    OutputCompleteEventArgs outputCompleteArgs = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                    if (null == outputCompleteArgs)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.OutputCompleteEventResponse.EventID != outputCompleteArgs.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (null != Response.StatusUpdateEventResponse)
                {
                    StatusUpdateEventArgs statusUpdateArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                    if (null == statusUpdateArgs)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != statusUpdateArgs.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException()
                            { ErrorCode = ErrorCode.Failure }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // Reached when all four reply members are null.
                    throw new FaultException<UposException>(
                        new UposException()
                        { ErrorCode = ErrorCode.Failure }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // Reached only after a branch passed its checks; any fault above skips the signal.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception e)
            {
                // Logged and rethrown unchanged, so the caller receives the same fault or
                // exception.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion FiscalPrinter member

        public override void Dispose()
        {
            base.Dispose();
        }

        #region Session operation method

        /// <summary>
        /// The format check comes first. With throwWhenExistId true the ID must not already belong
        /// to a session; with it false the ID must belong to an active one.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            if (false == IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = ErrorCode.Failure
                }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException()
                    { ErrorCode = ErrorCode.Failure }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (false == IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException()
                    { ErrorCode = ErrorCode.Failure }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// The device is closed before CloseSessionBase is given the session's service event
        /// handlers.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            DisposeDevice(sessionContext);
            CloseSessionBase(sessionContext,
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);
        }

        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // A null Device means it was never opened or was already disposed, so a second call
            // does nothing.
            if (null != sessionContext.Device)
            {
                Microsoft.PointOfService.FiscalPrinter device = ConcretizationDevice(sessionContext.Device);
                // A device that is already Closed is skipped entirely: Device stays set and
                // temporary files are not deleted.
                if (ControlState.Closed != device.State)
                {
                    // Freezing events first keeps new events from being delivered while
                    // WaitForEventHandlerReturned waits for a running handler to return, and only
                    // then is the device closed.
                    device.FreezeEvents = true;
                    WaitForEventHandlerReturned(sessionContext);
                    device.Close();
                    // New delegates built from the same session handler methods compare equal to
                    // the subscribed ones, so the removal matches the earlier subscription.
                    device.DirectIOEvent -= new DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                    device.ErrorEvent -= new DeviceErrorEventHandler(sessionContext.DeviceErrorEventHandler);
                    device.OutputCompleteEvent -= new OutputCompleteEventHandler(sessionContext.DeviceOutputCompleteEventHandler);
                    device.StatusUpdateEvent -= new StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                    // Device is cleared only after Close and unhooking, so ConcretizationDevice on
                    // this session then faults with Closed.
                    sessionContext.Device = null;
                    // Temporary files are deleted only on this path, after the device is closed
                    // and cleared.
                    DeleteAsyncTemporaryFiles(sessionContext);
                }
            }
        }

        #endregion Session operation method

        #region Device concretization

        /// <summary>
        /// A null device (never opened or already closed) is reported as PosControlException
        /// Closed, which the worker thread passes on and the callers map to the UposException
        /// fault. A device of another type gives null, because of the "as" cast.
        /// </summary>
        protected virtual Microsoft.PointOfService.FiscalPrinter ConcretizationDevice(PosDevice device)
        {
            if (null == device)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            return device as Microsoft.PointOfService.FiscalPrinter;
        }

        /// <summary>
        /// Gives null when the object is not a FiscalPrinterEvent, without throwing.
        /// </summary>
        protected virtual UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent ConcretizationConsumerEventPort(Object deviceEvent)
        {
            return deviceEvent as UnifiedPOS.FiscalPrinterEvents.V1_3.FiscalPrinterEvent;
        }

        #endregion Device concretization

        #region extend

        /// <summary>
        /// The delegate writes the captured local, and that value is returned once
        /// ExecuteOnWorkerThread returns. A session without a device faults with Closed through
        /// ConcretizationDevice.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                int binaryConversion = 0;
                ISessionContext sessionContext = base.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The BinaryConversion enum value is returned as its integer.
                    binaryConversion = (int)ConcretizationDevice(sessionContext.Device).BinaryConversion;
                });
                return binaryConversion;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Convert maps the control error code to the UposException ErrorCode,
                // ErrorCodeExtended is passed on unchanged, and the device's message becomes the
                // fault reason.
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                // Exceptions other than PosControlException, such as faults from
                // GetSessionContext, are logged and rethrown as they are.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The integer is cast to the enum without a range check, so the device itself
                    // decides whether the value is accepted.
                    ConcretizationDevice(sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The mapping matches GetBinaryConversion, so a rejected value reaches the
                // consumer as a UposException fault.
                throw new FaultException<UposException>(
                    new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion
    }
}
