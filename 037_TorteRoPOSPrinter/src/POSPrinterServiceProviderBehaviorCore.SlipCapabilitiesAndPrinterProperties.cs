/*
 * Lets remote consumers read the slip-station capability flags and several general printer
 * properties, and set some of them. Each method looks up the caller's session from its ConsumerID.
 * It then reads or writes the matching property of the concretized device inside a delegate handed
 * to that session's DeviceThread, so device access runs on the worker thread and not on the
 * calling thread. Getters copy the value out through a captured local that is returned after the
 * worker call, and casts turn device enums and lists into the UnifiedPOS V1_3 contract types. A
 * PosControlException is logged and turned into a FaultException carrying a UposException, while
 * any other exception is logged and rethrown unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security.Permissions;
using System.ServiceModel;

namespace TorteRo.POSPrinter { 
    using String = System.String;
    using Boolean = System.Boolean;
    using Bitmap = System.Drawing.Bitmap;
    using Encoding = System.Text.Encoding;
    using Path = System.IO.Path;

    using POSInit = Microsoft.PointOfService;
    using System.Threading;

    /// <summary>
    /// POSPrinter vD1.12.0 Api Compatible Service Provider class for POSPrinter (Thread-Hopping Type).
    /// </summary>
    public partial class POSPrinterServiceProviderBehaviorCore
        : Common.ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, IDisposable
    {
        #region POSPrinter members

        /// <summary>
        /// Processing of POSPrinter.CapSlpDwideDhigh property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpDwideDhigh(String ConsumerID)
        {
            // Both catch blocks cover GetSessionContext as well as the worker-thread call, so
            // whatever either of them throws goes through the same logging and fault mapping.
            try
            {
                // The session context is looked up on every call from ConsumerID. It supplies both
                // the DeviceThread that runs the delegate and the Device whose property is read.
                var sessionContext = GetSessionContext(ConsumerID);

                // False is only a placeholder that the delegate overwrites. It reaches the caller
                // only if the delegate never assigns result before ExecuteOnWorkerThread returns.
                var result = false;
                // The anonymous delegate captures result by reference, so the value assigned on
                // the worker thread is the one the return statement reads. This relies on
                // ExecuteOnWorkerThread having finished the delegate before it returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // ConcretizationDevice turns the session's Device into the type
                                   // that exposes the slip properties, and the property read
                                   // happens here on the worker thread.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpDwideDhigh;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                // MethodInfo.GetCurrentMethod() uses reflection to pass this method's own
                // metadata, so the log entry names the accessor that failed.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The device error code is mapped through the Convert lookup and cast to the
                // contract ErrorCode. ErrorCodeExtended is copied unchanged, and the exception
                // message becomes the fault reason. The original exception is logged above but not
                // attached to the fault.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Any exception that is not a PosControlException is logged here before it leaves
                // the method.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception object with its stack trace intact, so
                // the caller receives it unwrapped rather than as a UposException fault.
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpEmptySensor property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpEmptySensor(String ConsumerID)
        {
            // Follows the same three steps as GetCapSlpDwideDhigh: session lookup, a read on the
            // worker thread, then the shared exception mapping.
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpEmptySensor is read on the worker thread and copied out
                                   // through the captured result.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpEmptySensor;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // This catch comes before the general Exception catch, and C# rejects the reverse
                // order. Keeping this order is what makes device errors arrive as typed faults
                // instead of plain rethrows.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpItalic property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpItalic(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // If the delegate throws, result stays false. Whether the caller then gets false
                // or an exception depends on ExecuteOnWorkerThread passing that exception back to
                // this thread.
                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpItalic is read the same way as the other Boolean
                                   // capabilities, with no conversion because the contract type is
                                   // also Boolean.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpItalic;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // For example, a device error with ErrorCodeExtended 0 produces a fault whose
                // detail holds the mapped ErrorCode and ErrorCodeExtended 0, with e.Message as its
                // reason text.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpLeft90 property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpLeft90(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // As in every getter here, the device is touched only inside
                                   // the delegate, so CapSlpLeft90 is never read on the calling
                                   // thread.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpLeft90;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpNearEndSensor property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpNearEndSensor(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpNearEndSensor is returned as the device reports it. No
                                   // caching takes place, so each call goes back to the device
                                   // through the worker thread.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpNearEndSensor;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpRight90 property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpRight90(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpRight90 is read on the worker thread and copied out
                                   // unchanged through result.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpRight90;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpRotate180 property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpRotate180(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpRotate180 follows the same worker-thread read and copy
                                   // as the other rotation capabilities above.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpRotate180;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpUnderline property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpUnderline(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpUnderline is read on the worker thread. A failure there
                                   // ends up in the same catch blocks only if
                                   // ExecuteOnWorkerThread rethrows it on this thread.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpUnderline;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpBothSidesPrint property(get accessor).
        /// </summary>
        public virtual Boolean GetCapSlpBothSidesPrint(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CapSlpBothSidesPrint is a Boolean on both sides, so it is
                                   // copied straight into result.
                                   result = ConcretizationDevice(sessionContext.Device).CapSlpBothSidesPrint;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpCartridgeSensor property(get accessor).
        /// </summary>
        public virtual Int32 GetCapSlpCartridgeSensor(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // The result starts as the Int32 zero instead of false because this capability is
                // returned as a number, not a Boolean.
                var result = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The (int) cast keeps the property's numeric value. If the
                                   // value combines flag members, the int carries their
                                   // combination, so members 1 and 2 together arrive as 3.
                                   result = (int)ConcretizationDevice(sessionContext.Device).CapSlpCartridgeSensor;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CapSlpColor property(get accessor).
        /// </summary>
        public virtual Int32 GetCapSlpColor(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // Zero is returned only if the delegate never assigns result. Otherwise the caller
                // sees the device's number.
                var result = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // As with CapSlpCartridgeSensor, the int cast passes the
                                   // device's value across the contract by number, with no lookup
                                   // or validation.
                                   result = (int)ConcretizationDevice(sessionContext.Device).CapSlpColor;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.AsyncMode property(get accessor).
        /// </summary>
        public virtual Boolean GetAsyncMode(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // AsyncMode is read through the same worker-thread path as the
                                   // capabilities, so reads and the matching setter below go
                                   // through one DeviceThread.
                                   result = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.AsyncMode property(set accessor).
        /// </summary>
        public virtual void SetAsyncMode(String ConsumerID, Boolean AsyncMode)
        {
            try
            {
                // The session lookup happens before any device access, so a setter called with an
                // unknown ConsumerID fails before the device is reached.
                var sessionContext = GetSessionContext(ConsumerID);

                // The setter runs on the worker thread like the getters, so writes stay ordered
                // with reads made through the same DeviceThread. Only one thread touches
                // the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // AsyncMode is captured into the delegate. Nothing is returned,
                                   // so success shows only as the absence of an exception.
                                   ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
                });
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CartridgeNotify property(get accessor).
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify GetCartridgeNotify(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // default(PrinterCartridgeNotify) is the enum's zero value, which is returned only
                // if the delegate does not assign result.
                var result = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // A cast from one enum to another keeps the underlying number,
                                   // so the device enum and the contract enum must number their
                                   // members alike. A device value of 1 arrives as whichever
                                   // contract member is 1.
                                   result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify)ConcretizationDevice(sessionContext.Device).CartridgeNotify;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CartridgeNotify property(set accessor).
        /// </summary>
        public virtual void SetCartridgeNotify(String ConsumerID, UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify CartridgeNotify)
        {
            try
            {
                // The setter resolves the session and then runs the write on the worker thread,
                // just as the getter above does.
                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The contract value is cast to the device enum by number. The
                                   // cast itself does not check that the number names a defined
                                   // member, so any rejection has to come from the device's
                                   // setter.
                                   ConcretizationDevice(sessionContext.Device).CartridgeNotify = (POSInit.PrinterCartridgeNotify)CartridgeNotify;
                });
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CharacterSet property(get accessor).
        /// </summary>
        public virtual Int32 GetCharacterSet(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // The character set is carried as a plain Int32 code, so zero is the placeholder
                // until the delegate assigns the device value.
                var result = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // No mapping is applied: the caller receives the device's
                                   // CharacterSet number as it is.
                                   result = (int)ConcretizationDevice(sessionContext.Device).CharacterSet;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CharacterSet property(set accessor).
        /// </summary>
        public virtual void SetCharacterSet(String ConsumerID, Int32 CharacterSet)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The value goes to the device unchanged. If the device's
                                   // setter throws a PosControlException for it, that exception
                                   // becomes a UposException fault below.
                                   ConcretizationDevice(sessionContext.Device).CharacterSet = (int)CharacterSet;
                });
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CharacterSetList property(get accessor).
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.CharacterSetList GetCharacterSetList(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // The new list is a placeholder that the delegate replaces. The caller receives
                // the converted device list, and gets this instance only if the delegate leaves
                // value unassigned.
                var value = new UnifiedPOS.POSPrinter.V1_3.CharacterSetList();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The cast turns the device's character set list into the V1_3
                                   // CharacterSetList contract type so it can be returned to the
                                   // consumer.
                                   value = (UnifiedPOS.POSPrinter.V1_3.CharacterSetList)ConcretizationDevice(sessionContext.Device).CharacterSetList;
                });
                return value;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.CoverOpen property(get accessor).
        /// </summary>
        public virtual Boolean GetCoverOpen(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // CoverOpen is a status property rather than a capability, but
                                   // it uses the same worker-thread read and the same exception
                                   // mapping.
                                   result = ConcretizationDevice(sessionContext.Device).CoverOpen;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.ErrorLevel property(get accessor).
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel GetErrorLevel(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // default(PrinterErrorLevel) is the enum's zero value and is returned only if the
                // delegate does not assign result.
                var result = default(UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The error level is converted by an enum-to-enum cast, so
                                   // device and contract levels are matched by their numeric
                                   // values, not by their names.
                                   result = (UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel)ConcretizationDevice(sessionContext.Device).ErrorLevel;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.ErrorStation property(get accessor).
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.PrinterStation GetErrorStation(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = default(UnifiedPOS.POSPrinter.V1_3.PrinterStation);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // ErrorStation is converted to the contract PrinterStation by
                                   // number. A device value that combines station flags keeps its
                                   // combined number after the cast.
                                   result = (UnifiedPOS.POSPrinter.V1_3.PrinterStation)ConcretizationDevice(sessionContext.Device).ErrorStation;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.ErrorString property(get accessor).
        /// </summary>
        public virtual String GetErrorString(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // default(String) is null, so if the delegate never assigns result the caller
                // receives null.
                var result = default(String);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // ErrorString needs no conversion because both sides use
                                   // String.
                                   result = ConcretizationDevice(sessionContext.Device).ErrorString;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.FontTypefaceList property(get accessor).
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.FontTypefaceList GetFontTypefaceList(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                // As with the character set list, this new instance is a placeholder that the
                // delegate replaces with the converted device list.
                var value = new UnifiedPOS.POSPrinter.V1_3.FontTypefaceList();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // The cast produces the V1_3 FontTypefaceList that the contract
                                   // returns.
                                   value = (UnifiedPOS.POSPrinter.V1_3.FontTypefaceList)ConcretizationDevice(sessionContext.Device).FontTypefaceList;
                });
                return value;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Processing of POSPrinter.FlagWhenIdle property(get accessor).
        /// </summary>
        public virtual Boolean GetFlagWhenIdle(String ConsumerID)
        {
            try
            {
                var sessionContext = GetSessionContext(ConsumerID);

                var result = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                                   // FlagWhenIdle is only read here. This block offers no setter
                                   // for it, so consumers of this type can read it but not change
                                   // it through this code.
                                   result = ConcretizationDevice(sessionContext.Device).FlagWhenIdle;
                });
                return result;
            }
            catch (POSInit.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(new UnifiedPOS.POSPrinter.V1_3.UposException() { ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion
    }
}
