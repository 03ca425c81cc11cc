/*
 * Exposes a group of fiscal printer device properties as service operations keyed by a consumer
 * ID. They cover the date type, day-open state, error details, receipt station and type, journal
 * paper status, message settings and header line count. Every getter and setter follows the same
 * path: look up the caller's session context, hand a lambda to that session's device thread, and
 * inside it pass the session's device through ConcretizationDevice and read or write one property.
 * Enum values cross between the service contract enums and the Microsoft.PointOfService enums by
 * explicit casts, which keep the underlying integer, so both enum sets must share numeric values.
 * A PosControlException is logged and turned into a FaultException<UposException> carrying a
 * mapped error code, while any other exception is logged and rethrown unchanged.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using TorteRo.Common;
using UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
    using _FiscalPrinter = Microsoft.PointOfService;

    /// <summary>
    /// The FiscalPrinterServiceProviderBehaviorCore class contains methods that read and write the fiscal printer properties on the device's worker thread.
    /// </summary>
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        /// <summary>
        /// Reads the device's date type. The device value is cast first to its own
        /// Microsoft.PointOfService enum and then by number to the contract FiscalDateType, so a
        /// device value with no matching contract member still comes through as a bare number.
        /// </summary>
        public virtual FiscalDateType GetDateType(string ConsumerID)
        {
            try
            {
                // Starts at 0 so the local is definitely assigned before the lambda captures it.
                // The lambda overwrites it, so 0 is returned only if the delegate has not run when
                // ExecuteOnWorkerThread returns.
                FiscalDateType value = 0;
                // The session lookup runs on the calling thread inside the try block, so anything
                // it throws reaches the catch blocks below directly.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The closure captures both value and sessionContext. The property read runs
                // inside the delegate given to the session's device thread, and the assignment to
                // the captured value is the only thing that carries the result back out.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalDateType)(_FiscalPrinter.FiscalDateType)ConcretizationDevice(sessionContext.Device).DateType; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logs with the reflection handle of the running method, so each log entry names
                // the right operation even though the handler code is identical across this file.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // Turns a device error into a typed WCF fault. The library error code is
                // translated through the Convert lookup, the extended code is copied unchanged,
                // and the exception message becomes the fault reason.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // This handler must stay after the PosControlException one. Because
                // PosControlException derives from Exception, putting this handler first would
                // make the specific one unreachable, and the code would not compile.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // failures that are not device errors reach the service host unwrapped.
                throw;
            }
        }

        /// <summary>
        /// Writes the date type. The first cast, to FiscalDateType, targets the parameter's own
        /// type and changes nothing; the second maps the value by number into the
        /// Microsoft.PointOfService enum.
        /// </summary>
        public virtual void SetDateType(string ConsumerID, FiscalDateType DateType)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Nothing is captured back here, so the setter returns as soon as
                // ExecuteOnWorkerThread returns, and a rejected value shows up only as an
                // exception handled by the catch blocks.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).DateType = (_FiscalPrinter.FiscalDateType)(FiscalDateType)DateType; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads whether the fiscal day is open on the device, returning the bool as reported.
        /// </summary>
        public virtual bool GetDayOpened(string ConsumerID)
        {
            try
            {
                // False is only the placeholder for definite assignment; the caller sees it only
                // if the delegate never assigns.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DayOpened; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's description length as reported; no range check is done here, so
        /// zero or any other value passes straight through.
        /// </summary>
        public virtual int GetDescriptionLength(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A plain int property, so no enum conversion sits between the device and the
                // contract.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DescriptionLength; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the duplicate-receipt flag from the device for the caller's session.
        /// </summary>
        public virtual bool GetDuplicateReceipt(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).DuplicateReceipt; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the duplicate-receipt flag; the bool parameter is captured by the lambda and
        /// written to the device inside the delegate.
        /// </summary>
        public virtual void SetDuplicateReceipt(string ConsumerID, bool DuplicateReceipt)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).DuplicateReceipt = DuplicateReceipt; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the error level, using the same two-step cast as the date type: the
        /// Microsoft.PointOfService enum first, then the contract enum by numeric value.
        /// </summary>
        public virtual FiscalErrorLevel GetErrorLevel(string ConsumerID)
        {
            try
            {
                // Zero is the default only for definite assignment. Whether 0 names a
                // FiscalErrorLevel member is not relied on here, because the lambda replaces it.
                FiscalErrorLevel value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalErrorLevel)(_FiscalPrinter.FiscalErrorLevel)ConcretizationDevice(sessionContext.Device).ErrorLevel; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's ErrorOutId property and returns it under the contract's ErrorOutID
        /// name; the int passes through unchanged.
        /// </summary>
        public virtual int GetErrorOutID(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).ErrorOutId; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the state the printer was in when its error occurred, converting it between the
        /// two FiscalPrinterState enums by number.
        /// </summary>
        public virtual FiscalPrinterState GetErrorState(string ConsumerID)
        {
            try
            {
                // Unlike most getters here, this one is seeded with a named member rather than 0.
                // FiscalReceiptEnding is what the caller would see only if the delegate did not
                // assign value.
                FiscalPrinterState value = FiscalPrinterState.FiscalReceiptEnding;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Both casts are needed: the device property is cast to the library enum type and
                // then to the contract enum, which is a distinct type with the same name.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalPrinterState)(_FiscalPrinter.FiscalPrinterState)ConcretizationDevice(sessionContext.Device).ErrorState; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads which station the error occurred on, converting between the library and contract
        /// FiscalPrinterStations enums.
        /// </summary>
        public virtual FiscalPrinterStations GetErrorStation(string ConsumerID)
        {
            try
            {
                // Seeded with Journal only for definite assignment; the lambda replaces it with
                // the device's reported station.
                FiscalPrinterStations value = FiscalPrinterStations.Journal;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalPrinterStations)(_FiscalPrinter.FiscalPrinterStations)ConcretizationDevice(sessionContext.Device).ErrorStation; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's error text for the caller's session.
        /// </summary>
        public virtual string GetErrorString(string ConsumerID)
        {
            try
            {
                // Starts as null, and a null from the device is passed through unchanged, so
                // callers must handle a missing error string.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).ErrorString; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the fiscal receipt station, mapping the library enum value to the contract enum by
        /// number.
        /// </summary>
        public virtual FiscalReceiptStation GetFiscalReceiptStation(string ConsumerID)
        {
            try
            {
                FiscalReceiptStation value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalReceiptStation)(_FiscalPrinter.FiscalReceiptStation)ConcretizationDevice(sessionContext.Device).FiscalReceiptStation; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes the fiscal receipt station. The parameter has the same name as its type, and C#
        /// resolves the inner cast's parenthesized name as the type and its operand as the
        /// parameter.
        /// </summary>
        public virtual void SetFiscalReceiptStation(string ConsumerID, FiscalReceiptStation FiscalReceiptStation)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The inner cast is to the parameter's own type and is a no-op; only the outer
                // cast to the Microsoft.PointOfService enum changes the type.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).FiscalReceiptStation = (_FiscalPrinter.FiscalReceiptStation)(FiscalReceiptStation)FiscalReceiptStation; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the fiscal receipt type, converting between the two FiscalReceiptType enums by
        /// numeric value.
        /// </summary>
        public virtual FiscalReceiptType GetFiscalReceiptType(string ConsumerID)
        {
            try
            {
                // CashOut is only the seed for definite assignment and is replaced by the device's
                // value once the delegate runs.
                FiscalReceiptType value = FiscalReceiptType.CashOut;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalReceiptType)(_FiscalPrinter.FiscalReceiptType)ConcretizationDevice(sessionContext.Device).FiscalReceiptType; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes the fiscal receipt type on the worker thread. A value the device rejects comes
        /// back as a PosControlException and leaves this method as a fault.
        /// </summary>
        public virtual void SetFiscalReceiptType(string ConsumerID, FiscalReceiptType FiscalReceiptType)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).FiscalReceiptType = (_FiscalPrinter.FiscalReceiptType)(FiscalReceiptType)FiscalReceiptType; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's FlagWhenIdle setting as a plain bool.
        /// </summary>
        public virtual bool GetFlagWhenIdle(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).FlagWhenIdle; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets FlagWhenIdle on the device; the captured bool is written inside the worker-thread
        /// delegate, and the method returns nothing.
        /// </summary>
        public virtual void SetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).FlagWhenIdle = FlagWhenIdle; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports the device's JrnEmpty flag for the journal station, passed through unchanged.
        /// </summary>
        public virtual bool GetJrnEmpty(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).JrnEmpty; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports the device's JrnNearEnd flag, which the device keeps separately from JrnEmpty;
        /// each is read with its own worker-thread call.
        /// </summary>
        public virtual bool GetJrnNearEnd(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).JrnNearEnd; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's MessageLength as reported, with no bounds check in this method.
        /// </summary>
        public virtual int GetMessageLength(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).MessageLength; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the message type, casting the device value to the library FiscalMessageType and
        /// then to the contract enum of the same name.
        /// </summary>
        public virtual FiscalMessageType GetMessageType(string ConsumerID)
        {
            try
            {
                // Seeded with 0 only so the captured local is definitely assigned; the device
                // value replaces it.
                FiscalMessageType value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = (FiscalMessageType)(_FiscalPrinter.FiscalMessageType)ConcretizationDevice(sessionContext.Device).MessageType; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes the message type. The first cast is to the parameter's own type and does nothing;
        /// the second converts by number into the library enum the device expects.
        /// </summary>
        public virtual void SetMessageType(string ConsumerID, FiscalMessageType MessageType)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { ConcretizationDevice(sessionContext.Device).MessageType = (_FiscalPrinter.FiscalMessageType)(FiscalMessageType)MessageType; });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's NumHeaderLines count unchanged for the caller's session.
        /// </summary>
        public virtual int GetNumHeaderLines(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Like every accessor here, the read happens only inside the delegate run through
                // the session's DeviceThread, so the result comes back through the captured value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => { value = ConcretizationDevice(sessionContext.Device).NumHeaderLines; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

    }
}
