/*
 * Exposes the receipt and slip capability flags of a UnifiedPOS printer to service clients, one
 * getter per capability, each keyed by a consumer ID. Each getter gets the caller's session
 * context from GetSessionContext and runs a delegate on that session's DeviceThread. The delegate
 * reads one capability property from the object returned by ConcretizationDevice and stores it in
 * a captured local, which the getter then returns. A PosControlException is logged and turned into
 * a typed FaultException<UposException>, with its error code mapped through Convert; any other
 * exception is logged and rethrown unchanged. Apart from the session context, the getters share no
 * state and can be called in any order.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using TorteRo.Common;
using UnifiedPOS.POSPrinter.V1_3;
using System.Diagnostics.CodeAnalysis;

namespace TorteRo.POSPrinter
{
    public partial class POSPrinterServiceProviderBehaviorCore
        : ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, IDisposable
    {
        #region Unified POS methods and properties

        #region Unified POS Capabilities Properties

        /// <summary>
        /// Reports CapRecBitmap for the consumer's session device. Every other getter in this file
        /// repeats these steps and changes only the property that is read. A change to threading,
        /// logging or fault mapping made here must therefore be copied into each of them to keep
        /// them consistent.
        /// </summary>
        public virtual Boolean GetCapRecBitmap(String ConsumerID)
        {
            try {
                // Starts at false because C# requires a captured local to be definitely assigned
                // before the return statement reads it. False is also what the method returns if
                // the delegate has not assigned result by the time ExecuteOnWorkerThread hands
                // control back.
                Boolean result = false;

                // The lookup sits inside the try, so whatever GetSessionContext throws is logged
                // by the catch clauses below, just like a failure reading the device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The anonymous method captures result and sessionContext as shared variables,
                    // not copies. This assignment, made on the device thread, is therefore the
                    // value the return statement below observes.
                    result = ConcretizationDevice(sessionContext.Device).CapRecBitmap;
                });
                // The value is a snapshot taken at the moment of the read. It is not cached, so
                // the next call reads the device again.
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                // GetCurrentMethod runs in this getter's catch clause, not inside the delegate, so
                // the log entry names GetCapRecBitmap rather than the anonymous delegate.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Becomes a typed WCF fault so the client receives UnifiedPOS error data. The
                // library's ErrorCode is looked up in Convert and cast to the contract's
                // ErrorCode, ErrorCodeExtended passes through unchanged, and ex.Message becomes
                // the fault reason. Because this throws a new exception, the original stack trace
                // survives only in the log.
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                // Any exception other than PosControlException is logged and rethrown with a bare
                // throw, which keeps its stack trace. The FaultException thrown in the clause
                // above does not land here, because an exception raised inside one catch clause is
                // not caught by a sibling clause of the same try.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecBold through the same session lookup, device-thread read and fault mapping
        /// as GetCapRecBitmap.
        /// </summary>
        public virtual Boolean GetCapRecBold(String ConsumerID)
        {
            try {
                Boolean result = false;

                // The session is fetched on every call and not stored in a field. Each answer
                // therefore follows whatever GetSessionContext returns for this ConsumerID at that
                // moment.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecBold;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                // Only PosControlException is converted to a fault. The order of the catch clauses
                // matters: C# rejects a general Exception clause placed before this more specific
                // one, because that would make it unreachable.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecDhigh. Like the other getters, each call crosses to the device thread again,
        /// even if the same value was just read.
        /// </summary>
        public virtual Boolean GetCapRecDhigh(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecDhigh;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecDwide in the same way. A client that tests several receipt capabilities pays
        /// one session lookup and one device-thread hop per property.
        /// </summary>
        public virtual Boolean GetCapRecDwide(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The property read is the only work done on the device thread. Logging and
                    // fault creation happen in the catch clauses, on the thread that called the
                    // getter.
                    result = ConcretizationDevice(sessionContext.Device).CapRecDwide;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// CapRecDwideDhigh is read as its own property, not derived from CapRecDwide and
        /// CapRecDhigh. The device can therefore report it independently of those two.
        /// </summary>
        public virtual Boolean GetCapRecDwideDhigh(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecDwideDhigh;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecEmptySensor. This getter and GetCapRecNearEndSensor are separate calls, and
        /// nothing in this file combines their results.
        /// </summary>
        public virtual Boolean GetCapRecEmptySensor(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // Only the capability flag is read here; the getter does not check the
                    // sensor's current state.
                    result = ConcretizationDevice(sessionContext.Device).CapRecEmptySensor;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecItalic with the same flow; a false result comes straight from the device or
        /// from the initial value of result.
        /// </summary>
        public virtual Boolean GetCapRecItalic(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecItalic;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// CapRecLeft90, CapRecRight90 and CapRecRotate180 each have their own getter. A client
        /// that checks every rotation makes three round trips, each with its own session lookup and
        /// device-thread hop.
        /// </summary>
        public virtual Boolean GetCapRecLeft90(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecLeft90;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecNearEndSensor, independently of CapRecEmptySensor.
        /// </summary>
        public virtual Boolean GetCapRecNearEndSensor(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecNearEndSensor;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecPapercut with the same flow. Any PosControlException raised while reading it
        /// reaches the client as a UposException fault, not as a false result.
        /// </summary>
        public virtual Boolean GetCapRecPapercut(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecPapercut;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecRight90, the second of the three rotation getters.
        /// </summary>
        public virtual Boolean GetCapRecRight90(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecRight90;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecRotate180, the last of the rotation getters.
        /// </summary>
        public virtual Boolean GetCapRecRotate180(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecRotate180;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecStamp in the same way.
        /// </summary>
        public virtual Boolean GetCapRecStamp(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecStamp;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecUnderline, the last Boolean receipt getter. The three that follow return
        /// Int32 instead.
        /// </summary>
        public virtual Boolean GetCapRecUnderline(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapRecUnderline;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns Int32 rather than Boolean, so the initial value and the cast below differ from
        /// the getters above. The fault handling is identical.
        /// </summary>
        public virtual Int32 GetCapRecCartridgeSensor(String ConsumerID)
        {
            try {
                // Starts at 0, which is the value returned if the delegate has not assigned
                // result. The Boolean getters start at false for the same reason.
                Int32 result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The (Int32) cast converts the device property to the contract's Int32 return
                    // type. If the property is an enum, the client receives its numeric value, not
                    // its name. Flag members combined on the device arrive as one integer; for
                    // example, members valued 1 and 4 together give 5.
                    result = (Int32)ConcretizationDevice(sessionContext.Device).CapRecCartridgeSensor;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecColor as an Int32 through the same cast. Combined values arrive as a single
        /// number that the client must split itself.
        /// </summary>
        public virtual Int32 GetCapRecColor(String ConsumerID)
        {
            try {
                Int32 result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // Same cast as in GetCapRecCartridgeSensor. Apart from this cast, the getter
                    // follows the common flow unchanged.
                    result = (Int32)ConcretizationDevice(sessionContext.Device).CapRecColor;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapRecMarkFeed, the last Int32 getter in this file, following the same pattern as
        /// the two before it.
        /// </summary>
        public virtual Int32 GetCapRecMarkFeed(String ConsumerID)
        {
            try {
                Int32 result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The cast keeps all the bits of the device value. Nothing is masked or
                    // checked against a range before it is returned.
                    result = (Int32)ConcretizationDevice(sessionContext.Device).CapRecMarkFeed;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The getters from here on ask about the slip station of the same session device, on the same
        /// session device thread.
        /// </summary>
        public virtual Boolean GetCapSlpPresent(String ConsumerID)
        {
            // Same structure as the receipt getters: the session lookup and fault mapping are
            // identical, and only the slip property read inside the delegate changes.
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // CapSlpPresent is read like any other flag. The slip getters below do not
                    // consult it first, so they query the device whether or not it reports a slip
                    // station.
                    result = ConcretizationDevice(sessionContext.Device).CapSlpPresent;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpFullslip with the same flow and error mapping.
        /// </summary>
        public virtual Boolean GetCapSlpFullslip(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpFullslip;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns Boolean, unlike GetCapRecColor, which returns an Int32 after a cast.
        /// CapSlp2Color is read directly without conversion.
        /// </summary>
        public virtual Boolean GetCapSlp2Color(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlp2Color;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpBarCode. A PosControlException raised during the read reaches the client as
        /// a fault, not as false.
        /// </summary>
        public virtual Boolean GetCapSlpBarCode(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpBarCode;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpBitmap, the slip counterpart of CapRecBitmap. The two are separate device
        /// properties and can differ.
        /// </summary>
        public virtual Boolean GetCapSlpBitmap(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpBitmap;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpBold with the same lookup and device-thread read.
        /// </summary>
        public virtual Boolean GetCapSlpBold(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpBold;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpDhigh; it is read separately from CapRecDhigh, so each station answers for
        /// itself.
        /// </summary>
        public virtual Boolean GetCapSlpDhigh(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpDhigh;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSlpDwide, the last getter in this file. Like every getter here, it returns
        /// whatever the delegate stored in result after ExecuteOnWorkerThread hands control back.
        /// </summary>
        public virtual Boolean GetCapSlpDwide(String ConsumerID)
        {
            try {
                Boolean result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Uses method sync to wait till command is executed in callback
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    result = ConcretizationDevice(sessionContext.Device).CapSlpDwide;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException {
                        ErrorCode = (ErrorCode)Convert[ex.ErrorCode],
                        ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex) {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion Unified POS Capabilities Properties
        #endregion Unified POS methods and properties
    }
}
