/*
 * Serves a point card reader/writer's properties to remote consumers, one property read or write
 * per call. Every PointCardRW member finds the caller's session with GetSessionContext. It then
 * runs a delegate on that session's device thread through ExecuteOnWorkerThread, and the delegate
 * reads or writes one property of the session's device. Read results leave the delegate through a
 * captured local, which is returned once ExecuteOnWorkerThread comes back. A PosControlException
 * is logged and turned into a FaultException<UposException> with a converted error code; any other
 * exception is logged and rethrown unchanged.
 */
using System;
using Microsoft.PointOfService;
using UnifiedPOS.PointCardRW.V1_3;
using TorteRo.Common;

namespace TorteRo.PointCardRW
{
    using UnifiedPOS = UnifiedPOS.PointCardRW.V1_3;

    public partial class PointCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PointCardRW, IDisposable
    {
        /// <summary>
        /// Because this constructor is private, code outside the class cannot create an instance
        /// without the description, the two versions and the timeout period that the public
        /// constructor requires.
        /// </summary>
        private PointCardRWServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// Passes providerSessionTimeoutCheckPeriod on to ServiceProviderBehavior and stores the
        /// other three arguments. None of them is checked here, so a null description or null
        /// version is stored as null.
        /// </summary>
        public PointCardRWServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.UposVersion deviceControlVersion, UnifiedPOS.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // Kept exactly as given; these assignments are the only writes to the three fields
            // inside this constructor.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        string _deviceControlDescription;
        /// <summary>
        /// UposVersion resolves through the alias declared inside the namespace, so both version
        /// fields are of the V1_3 type.
        /// </summary>
        UnifiedPOS.UposVersion _deviceControlVersion;
        UnifiedPOS.UposVersion _wsposVersion;

        #region PointCardRW members

        /// <summary>
        /// This method is the template for every member below: look up the session, read one device
        /// property on the device thread, and map failures to faults. Trace: the device reports
        /// DataCount 5, value starts at 0, the delegate sets it to 5, and 5 is returned.
        /// </summary>
        public virtual int GetDataCount(string ConsumerID)
        {
            // The try also covers the session lookup, so a failed lookup is logged and translated
            // in the same way as a failed device call.
            try
            {
                // The local must be assigned here because the compiler needs it definitely
                // assigned before the final return. If the delegate never assigns it, this 0 is
                // what the caller gets.
                int value = 0;
                // The session is looked up by ConsumerID and supplies both the device object and
                // the thread that drives it.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The anonymous delegate captures the variables value and sessionContext
                // themselves, not copies of them. So the assignment made inside the delegate is
                // what this method reads afterwards.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device is the one OpenDevice created in this session; without it
                    // ConcretizationDevice reports Closed.
                    value = ConcretizationDevice(sessionContext.Device).DataCount;
                });
                // Read only after ExecuteOnWorkerThread has returned. The returned number is
                // correct only if the delegate has finished by that point.
                return value;
            }
            catch (PosControlException ex)
            {
                // The reflected current method is passed to the logger, so the entry names the
                // member that failed without a hand-written string.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Builds the fault. Convert maps the device error code, the result is cast to the
                // V1_3 ErrorCode enum, ErrorCodeExtended is copied unchanged, and ex.Message
                // becomes the fault reason.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // This general clause must follow the PosControlException clause. In the opposite
                // order, C# rejects the specific clause as unreachable.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // A bare throw rethrows the same exception object with its stack trace intact, so
                // a failure that is not a device error reaches the caller untranslated.
                throw;
            }
        }
        /// <summary>
        /// Same flow as GetDataCount, with a bool local that starts at false in place of the 0
        /// default.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // The message becomes the fault's reason text, while the codes travel in the
                // UposException detail, so a client can branch on the code instead of parsing
                // text.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Write counterpart of GetDataEventEnabled. The parameter is captured by the delegate and
        /// assigned to the device on the device thread. Nothing is returned, so the only sign of
        /// success is that no exception is raised.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
 	            // The session is resolved before ExecuteOnWorkerThread is called, so an unknown
 	            // consumer fails on the calling thread before any device work starts.
 	            ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The value is not checked here. Whether it is accepted in the device's
                    // current state is up to the device object; a PosControlException it throws
                    // becomes a fault if it propagates out of ExecuteOnWorkerThread.
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The interface member is spelled OutputID and the device property OutputId. The int is
        /// passed through without change.
        /// </summary>
        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The capability getters from here through GetCapTracksToWrite differ only in the property
        /// they read. Each one makes its own trip to the device thread, so reading several
        /// capabilities costs one call per property.
        /// </summary>
        public virtual bool GetCapBold(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapBold;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's flag as it is. The false set before the call is seen only if the
        /// delegate does not assign.
        /// </summary>
        public virtual bool GetCapCardEntranceSensor(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCardEntranceSensor;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returned as a plain int rather than an enum, so whatever number the device reports
        /// reaches the caller with no mapping or range check.
        /// </summary>
        public virtual int GetCapCharacterSet(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCharacterSet;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapCleanCard(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCleanCard;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Like the other bool capability getters, this adds no logic of its own; the value is
        /// whatever the device property returns at the moment of the read.
        /// </summary>
        public virtual bool GetCapClearPrint(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapClearPrint;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapDHigh(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDHigh;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapDWide(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDWide;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// CapDWideDHigh is read as its own device property. It is not combined here from CapDWide
        /// and CapDHigh.
        /// </summary>
        public virtual bool GetCapDWideDHigh(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDWideDHigh;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapItalic(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapItalic;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapLeft90(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapLeft90;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// A pure pass-through. Whether the character set is actually mapped depends on the device,
        /// not on this method.
        /// </summary>
        public virtual bool GetCapMapCharacterSet(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapPrint(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapPrint;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapPrintMode(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapPrintMode;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapRight90(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapRight90;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual bool GetCapRotate180(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapRotate180;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The int is passed through uninterpreted. For example, if the device reports 3, value
        /// goes from 0 to 3 and 3 is returned.
        /// </summary>
        public virtual int GetCapTracksToRead(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTracksToRead;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Same pass-through as GetCapTracksToRead, reading the device's write-side property
        /// instead.
        /// </summary>
        public virtual int GetCapTracksToWrite(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTracksToWrite;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The only getter in this class that converts its value: the device's CardState is cast to
        /// the V1_3 PointCardState enum before it is returned.
        /// </summary>
        public virtual UnifiedPOS.PointCardState GetCardState(string ConsumerID)
        {
            try
            {
                // default(PointCardState) is the enum value 0, and that is what is returned if the
                // delegate never assigns.
                UnifiedPOS.PointCardState value = default(UnifiedPOS.PointCardState);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // An explicit enum cast converts by numeric value and does no range check.
                    // Both enums must therefore use the same numbers, and an unmatched value
                    // arrives as an undefined PointCardState instead of raising an error.
                    value = (UnifiedPOS.PointCardState)ConcretizationDevice(sessionContext.Device).CardState;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the same device property that SetCharacterSet writes, so this value can change
        /// between calls, unlike the capability getters above.
        /// </summary>
        public virtual int GetCharacterSet(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CharacterSet;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        /// <summary>
        /// Forwards the int to the device's CharacterSet property on the device thread. No range or
        /// capability check is done here; any check against CapCharacterSet is up to the device
        /// object.
        /// </summary>
        public virtual void SetCharacterSet(string ConsumerID, int CharacterSet)
        {
            try
            {
                // As in the other members, a failed lookup raises inside the try and goes through
                // the catch clauses below.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The assignment is the only statement in the delegate, so if the device
                    // rejects the value, no other state has been touched in this method.
                    ConcretizationDevice(sessionContext.Device).CharacterSet = CharacterSet;

                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // A character set that the device rejects with a PosControlException comes back to
                // the consumer as this fault, carrying the device's extended code as it is.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Everything else, including failures that are not device errors, is rethrown
                // after logging, as in every other member.
                throw;
            }
        }
        #endregion
    }
}
