/*
 * Serves the UnifiedPOS Scale properties as per-consumer service operations over a device object
 * held in a session. Every operation follows one path: GetSessionContext turns the consumer
 * identifier into a session context, and a delegate given to that session's
 * DeviceThread.ExecuteOnWorkerThread reads or writes one property of the device after
 * ConcretizationDevice has converted it. Getters hand their result back through a local variable
 * that the delegate captures, so the default they start with is what returns if the delegate has
 * not assigned it. A PosControlException reaching a method is logged and reissued as
 * FaultException<UposException> with its code mapped through Convert, while any other exception is
 * logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using UnifiedPOS.Scale.V1_3;
using TorteRo.Common;

namespace TorteRo.Scale
{
    public partial class ScaleServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale, IDisposable
    {
        /// <summary>
        /// Description text supplied to the public constructor and kept as given, with no null or
        /// empty check.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Device control version supplied to the public constructor and stored without checks.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Version value stored beside _deviceControlVersion; the constructor sets each field from
        /// its own argument, so the two may differ.
        /// </summary>
        private UposVersion _wsposVersion;

        /// <summary>
        /// Being private, this parameterless constructor can only be called from inside this class,
        /// so outside code must supply all four arguments of the public one. An instance made
        /// through it leaves the three fields at null or their default and uses the base type's
        /// parameterless constructor, so no session timeout check period is passed.
        /// </summary>
        private ScaleServiceProviderBehaviorCore()
        { }

        /// <summary>
        /// Passes providerSessionTimeoutCheckPeriod straight to the ServiceProviderBehavior
        /// constructor, which runs before this body. The other three arguments are then copied into
        /// fields as given, with no validation, so null values are accepted here.
        /// </summary>
        public ScaleServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        /// <summary>
        /// Returns the device's DataCount for the consumer's session. Like every operation below,
        /// it needs a session already known for ConsumerID. What GetSessionContext does with an
        /// unknown identifier decides how the call fails, and any exception it raises passes
        /// through the same two catch blocks.
        /// </summary>
        public virtual int GetDataCount(string ConsumerID)
        {
            try
            {
                // Starts at 0, which is what the caller receives if the delegate has not stored a
                // count by the time ExecuteOnWorkerThread returns.
                int value=0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The property read is wrapped in a delegate so it is handed to the session's
                // device thread rather than done directly. The anonymous method captures both
                // value and sessionContext, so the assignment made inside it is the one read on
                // the next line.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DataCount;});
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                // MethodInfo.GetCurrentMethod() gives the reflection object of the running method,
                // so the log entry names this operation without a hard-coded string.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                // Turns the device error into a typed fault. The PosControlException error code is
                // used as a key into Convert and the result is cast to the contract ErrorCode.
                // ErrorCodeExtended is copied unchanged, and the exception message becomes the
                // fault reason.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                // Any other exception is logged the same way. This includes one from
                // GetSessionContext, or one from the worker thread call that is not a
                // PosControlException.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                // A bare throw rethrows the caught exception with its original stack trace, so the
                // caller sees the original exception type rather than a
                // FaultException<UposException>.
                throw;
            }
        }

        /// <summary>
        /// Reports whether data events are enabled on the device. False is both the starting value
        /// and a possible real answer, so the result alone cannot show whether the delegate ran.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Same capture pattern as the DataCount read, with a bool instead of an int.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).DataEventEnabled; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                // Same mapping as above: device error code through Convert, extended code and
                // message copied.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards DataEventEnabled to the device on its worker thread. Nothing is returned, so
        /// success is known only by the absence of an exception.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The parameter is captured by the delegate and assigned inside it, so the write
                // reaches the device through the same worker thread path as the reads.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads AutoDisable from the device. This getter and SetAutoDisable below use the same
        /// session lookup, so both act on the device held for that ConsumerID.
        /// </summary>
        public virtual bool GetAutoDisable(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).AutoDisable; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Writes AutoDisable unchanged. No comparison with the current value is made, so setting
        /// the same value again still performs a device write.
        /// </summary>
        public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Capability read that returns the device's CapDisplay flag, starting from false.
        /// </summary>
        public virtual bool GetCapDisplay(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapDisplay; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Same pattern for CapDisplayText. The result comes straight from the device property with
        /// no caching in this class, so each call goes through the device thread again.
        /// </summary>
        public virtual bool GetCapDisplayText(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapDisplayText; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns CapPriceCalculating from the device. This method does not link the flag to the
        /// unit price or sales price operations further down.
        /// </summary>
        public virtual bool GetCapPriceCalculating(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPriceCalculating; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns CapTareWeight. SetTareWeight below does not consult this flag, so a tare write
        /// is attempted whatever it reports.
        /// </summary>
        public virtual bool GetCapTareWeight(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapTareWeight; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns CapZeroScale as read on the device thread, with false as the starting value.
        /// </summary>
        public virtual bool GetCapZeroScale(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapZeroScale; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads AsyncMode from the device for the consumer's session.
        /// </summary>
        public virtual bool GetAsyncMode(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).AsyncMode; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Writes AsyncMode to the device unchanged, through the worker thread like the other
        /// setters.
        /// </summary>
        public virtual void SetAsyncMode(string ConsumerID, bool AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns MaxDisplayTextChars as an int, with 0 as the starting value.
        /// </summary>
        public virtual int GetMaxDisplayTextChars(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).MaxDisplayTextChars; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads MaximumWeight as a decimal. The number is passed through without unit conversion,
        /// so it is expressed in whatever unit GetWeightUnit reports.
        /// </summary>
        public virtual decimal GetMaximumWeight(string ConsumerID)
        {
            try
            {
                // The int literal 0 converts implicitly to decimal, so the default returned is
                // decimal zero.
                decimal value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).MaximumWeight; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads SalesPrice from the device and returns it unchanged.
        /// </summary>
        public virtual decimal GetSalesPrice(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).SalesPrice; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads TareWeight from the device. Like MaximumWeight, it is returned with no unit
        /// conversion.
        /// </summary>
        public virtual decimal GetTareWeight(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).TareWeight; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards the decimal unchanged. A negative or very large value is not rejected by this
        /// method and reaches the device as given.
        /// </summary>
        public virtual void SetTareWeight(string ConsumerID, decimal TareWeight)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The captured TareWeight parameter is assigned to the device property inside the
                // delegate, on the device thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).TareWeight = TareWeight; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads UnitPrice from the device and returns it unchanged.
        /// </summary>
        public virtual decimal GetUnitPrice(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).UnitPrice; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Writes UnitPrice to the device with no range check in this method, in the same way as
        /// SetTareWeight.
        /// </summary>
        public virtual void SetUnitPrice(string ConsumerID, decimal UnitPrice)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).UnitPrice = UnitPrice; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's weight unit, converted to the contract's WeightUnit type.
        /// </summary>
        public virtual WeightUnit GetWeightUnit(string ConsumerID)
        {
            try
            {
                // Starts from the contract value whose underlying number is 0, whether or not the
                // enum names a member with that value.
                WeightUnit value = (WeightUnit)0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The explicit cast converts by underlying number, not by name. For example, a
                // device value of 2 becomes contract WeightUnit 2, and a number with no named
                // member is still passed through rather than rejected.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (WeightUnit)ConcretizationDevice(sessionContext.Device).WeightUnit; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads CapStatusUpdate from the device, starting from false.
        /// </summary>
        public virtual bool GetCapStatusUpdate(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapStatusUpdate; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Reads ScaleLiveWeight from the device on each call; no value is kept here between calls.
        /// </summary>
        public virtual decimal GetScaleLiveWeight(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).ScaleLiveWeight; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's StatusNotify setting, converted to the contract enum.
        /// </summary>
        public virtual StatusNotify GetStatusNotify(string ConsumerID)
        {
            try
            {
                // Default is the contract StatusNotify value with underlying number 0.
                StatusNotify value = (StatusNotify)0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // As with WeightUnit, the cast maps by number. A device value of 1 arrives as
                // contract StatusNotify 1.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = (StatusNotify)ConcretizationDevice(sessionContext.Device).StatusNotify; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }

        /// <summary>
        /// Sets the device's StatusNotify from the contract value, with no check that the number is
        /// a defined member.
        /// </summary>
        public virtual void SetStatusNotify(string ConsumerID, StatusNotify StatusNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The reverse numeric cast turns the contract value into
                // Microsoft.PointOfService.StatusNotify. The full name is needed because the
                // unqualified StatusNotify in this file is the contract type of the parameter.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { ConcretizationDevice(sessionContext.Device).StatusNotify = (Microsoft.PointOfService.StatusNotify)StatusNotify; });
            }
            catch (Microsoft.PointOfService.PosControlException PosControlException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), PosControlException);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[PosControlException.ErrorCode], ErrorCodeExtended = PosControlException.ErrorCodeExtended }, PosControlException.Message);
            }
            catch (Exception Exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), Exception);
                throw;
            }
        }
    }
}
