/*
 * Exposes a UnifiedPOS RemoteOrderDisplay device as a WCF service, with each contract method
 * taking a ConsumerID and reading or writing one device property. Each method first resolves the
 * caller's session context. It then runs the device access through that session's DeviceThread,
 * lets ConcretizationDevice turn the session's Device into the object that carries the property,
 * and copies the result out through a captured local. A PosControlException becomes a
 * FaultException<UposException> whose error code goes through the Convert lookup. Any other
 * exception is logged and rethrown as it is.
 */
using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.PointOfService;

using TorteRo.Common;
using UnifiedPOS.RemoteOrderDisplay.V1_3;
using ErrorCode = UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode;

namespace TorteRo.RemoteOrderDisplay
{
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
    {
        /// <summary>
        /// Set once by the public constructor; no code in this part of the class changes it
        /// afterwards.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Holds the device control version given at construction, kept for the object's lifetime.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Holds the WSPOS version given at construction, alongside the device control version.
        /// </summary>
        private UposVersion _wsposVersion;

        /// <summary>
        /// Because this parameterless constructor is private and a public one exists, code outside
        /// the class must supply all four arguments, so the three fields cannot be left at their
        /// defaults by an outside caller.
        /// </summary>
        private RemoteOrderDisplayServiceProviderBehaviorCore(){}
        /// <summary>
        /// The timeout check period goes to ServiceProviderBehavior through base(...), so the base
        /// part is constructed before this body assigns the three fields.
        /// </summary>
        public RemoteOrderDisplayServiceProviderBehaviorCore(
            string deviceControlDescription,
            UposVersion deviceControlVersion,
            UposVersion wsposVersion,
            Int32 providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }
        // Device common properties.
        public virtual Int32 GetDataCount(String ConsumerID)
        {
            // The try also covers GetSessionContext, so a failure to find a session for ConsumerID
            // goes through the same logging and fault mapping as a failure in the device itself.
            try
            {
                // The anonymous delegate captures this local, so the assignment made inside it is
                // visible here. The initial 0 is only what the method returns if the delegate
                // never assigns it.
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The device is not touched on the calling service thread but handed to the
                // session's DeviceThread. The method returns value right after this call, so it
                // depends on the delegate having run by the time ExecuteOnWorkerThread returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice turns the session's Device into the object that exposes
                    // DataCount. Both the conversion and the read happen inside the delegate.
                    value = ConcretizationDevice(sessionContext.Device).DataCount;
                });
                return value;
            }
            catch (PosControlException e)
            {
                // MethodBase.GetCurrentMethod() is called in the catch block, not inside the
                // delegate, so the log names GetDataCount rather than the anonymous method.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The POS error code is looked up through Convert and cast to the contract's
                // ErrorCode. The extended code is passed through as is, and the exception message
                // becomes the fault reason, so the client receives a typed UposException fault.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Covers everything that is not a PosControlException, such as a failed session
                // lookup. These errors are logged but not turned into a UposException fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace; the service layer then deals with
                // the exception itself.
                throw;
            }
        }
        public virtual Boolean GetDataEventEnabled(String ConsumerID)
        {
            try
            {
                // Starts false, and the delegate overwrites it with the device's current
                // DataEventEnabled flag.
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The read goes through the same worker-thread path as every other member, so
                    // property access on this device is never done directly on the service thread.
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Setters follow the getter pattern but return nothing. The incoming DataEventEnabled
        /// parameter is captured by the delegate and applied on the worker thread.
        /// </summary>
        public virtual void SetDataEventEnabled(String ConsumerID, Boolean DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If the device refuses the assignment with a PosControlException and that
                    // exception reaches this method, the client gets a UposException fault and not
                    // a silent no-op.
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The contract's OutputID is filled from the device's OutputId property, with no
        /// conversion between the two.
        /// </summary>
        public virtual Int32 GetOutputID(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads the identifier on the worker thread. The 0 set above is returned only
                    // if the delegate does not assign.
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        // RemoteOrderDisplay specific properties.
        public virtual Boolean GetCapMapCharacterSet(String ConsumerID)
        {
            // Capability reads use the same session lookup, worker-thread dispatch and fault
            // mapping as the common properties. Each returns false by default.
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Copies CapMapCharacterSet straight from the concretized device.
                    value = ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Boolean GetCapSelectCharacterSet(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Copies CapSelectCharacterSet from the device on the worker thread.
                    value = ConcretizationDevice(sessionContext.Device).CapSelectCharacterSet;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Boolean GetCapTone(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Copies CapTone from the device inside the delegate.
                    value = ConcretizationDevice(sessionContext.Device).CapTone;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Boolean GetCapTouch(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Copies CapTouch from the device inside the delegate.
                    value = ConcretizationDevice(sessionContext.Device).CapTouch;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Boolean GetCapTransaction(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Copies CapTransaction from the device inside the delegate.
                    value = ConcretizationDevice(sessionContext.Device).CapTransaction;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// AsyncMode is the first read/write property of the specific set. Its getter and
        /// SetAsyncMode below both pass through the session's DeviceThread.
        /// </summary>
        public virtual Boolean GetAsyncMode(String ConsumerID)
        {
            try
            {
                Boolean value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual void SetAsyncMode(String ConsumerID, Boolean AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The value is assigned as given. This method does no range or state check, so
                    // any rejection comes from the device object.
                    ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// AutoToneDuration is passed through unchanged in both directions as an Int32, with no
        /// unit conversion done here.
        /// </summary>
        public virtual Int32 GetAutoToneDuration(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoToneDuration;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual void SetAutoToneDuration(String ConsumerID, Int32 AutoToneDuration)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The caller's value is written as is, so the device sees exactly the number
                    // the client sent; for example, 500 arrives as 500.
                    ConcretizationDevice(sessionContext.Device).AutoToneDuration = AutoToneDuration;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Int32 GetAutoToneFrequency(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads the tone frequency on the worker thread, like the duration above.
                    value = ConcretizationDevice(sessionContext.Device).AutoToneFrequency;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual void SetAutoToneFrequency(String ConsumerID, Int32 AutoToneFrequency)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Like the duration setter, no check is made here before the assignment.
                    ConcretizationDevice(sessionContext.Device).AutoToneFrequency = AutoToneFrequency;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the device's active character set as a plain Int32 value.
        /// </summary>
        public virtual Int32 GetCharacterSet(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CharacterSet;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual CharacterSetList GetCharacterSetList(String ConsumerID)
        {
            try
            {
                // Starts as an empty CharacterSetList and is replaced inside the delegate, so the
                // method hands back a list object rather than null if no exception occurs.
                CharacterSetList value = new CharacterSetList();
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The contract list is built inside the delegate from the device's
                    // CharacterSetList, so both the read and the construction run on the worker
                    // thread.
                    value = new CharacterSetList(ConcretizationDevice(sessionContext.Device).CharacterSetList);
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Int32 GetClocks(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads Clocks from the device and returns it unchanged.
                    value = ConcretizationDevice(sessionContext.Device).Clocks;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Int32 GetCurrentUnitID(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CurrentUnitId is an enum on the device side, and the cast to Int32 passes
                    // its numeric value straight through to the client.
                    value = (Int32)ConcretizationDevice(sessionContext.Device).CurrentUnitId;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual void SetCurrentUnitID(String ConsumerID, Int32 CurrentUnitID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A C# enum cast does no range check, so any Int32 becomes a DeviceUnits value
                    // with the same number; for example, 3 arrives as the DeviceUnits value 3.
                    // Only the device can reject it.
                    ConcretizationDevice(sessionContext.Device).CurrentUnitId = (Microsoft.PointOfService.DeviceUnits)CurrentUnitID;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual String GetErrorString(String ConsumerID)
        {
            try
            {
                // Starts null, and the delegate assigns the device's ErrorString, which may itself
                // be null.
                String value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ErrorString;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual Int32 GetErrorUnits(String ConsumerID)
        {
            try
            {
                Int32 value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ErrorUnits is cast from its enum type to Int32 in the same way as
                    // CurrentUnitId, keeping the number intact.
                    value = (Int32)ConcretizationDevice(sessionContext.Device).ErrorUnits;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual String GetEventString(String ConsumerID)
        {
            try
            {
                String value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Returns the device's EventString as is. Like ErrorString, null is a possible
                    // result.
                    value = ConcretizationDevice(sessionContext.Device).EventString;
                });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
