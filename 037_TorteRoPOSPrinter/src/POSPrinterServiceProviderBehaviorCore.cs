/*
 * Serves the UnifiedPOS.POSPrinter.V1_3 service contract by reading capability properties from a
 * Microsoft.PointOfService printer held in a per-consumer session. Each session-backed getter
 * resolves the caller's ConsumerID with GetSessionContext, runs the device read through that
 * session's DeviceThread with ExecuteOnWorkerThread, and returns the value the delegate stored in
 * a captured local. A PosControlException on that path is logged and turned into a FaultException
 * carrying a contract UposException with the mapped error code and the device's extended code; any
 * other exception is logged and rethrown unchanged. Ruled-line drawing and its two capability
 * queries never touch a session: the capabilities read as 0 and DrawRuledLine faults with Illegal.
 * The public constructor stores a description and two version values and passes a session timeout
 * check period to the base behavior.
 */
namespace TorteRo.POSPrinter
{
    using System;
    using System.Reflection;
    using System.ServiceModel;
    using Microsoft.PointOfService;
    using POSError = Microsoft.PointOfService.ErrorCode;
    using UnifiedPOS.POSPrinter.V1_3;
    using TorteRo.Common;

    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, POSPrinter, IDisposable
    {
        /// <summary>
        /// Description text from the public constructor, stored as given for the object's lifetime.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Device control version from the public constructor, held in the contract's UposVersion
        /// type.
        /// </summary>
        private UnifiedPOS.POSPrinter.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// The wsposVersion constructor argument, kept in a separate field from the device control
        /// version although both use the same UposVersion type.
        /// </summary>
        private UnifiedPOS.POSPrinter.V1_3.UposVersion _wsposVersion;

        // Overrides for methods specified but not implemented in this implementation.

        public virtual int GetCapRecRuledLine(string ConsumerID)
        {
            // Answered without GetSessionContext or the device thread, so this returns 0 for any
            // ConsumerID, even one with no session, and never raises the translated fault.
            return 0;
        }

        /// <summary>
        /// Same constant answer as the receipt query above: 0 with no session lookup, which is
        /// consistent with DrawRuledLine rejecting every request below.
        /// </summary>
        public virtual int GetCapSlpRuledLine(string ConsumerID)
        {
            return 0;
        }

        /// <summary>
        /// No argument is inspected, including ConsumerID. The request is rejected before the
        /// station, positions, direction, width, style or color are looked at.
        /// </summary>
        public virtual void DrawRuledLine(string ConsumerID, UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, UnifiedPOS.POSPrinter.V1_3.PositionList PositionList, int LineDirection, int LineWidth, UnifiedPOS.POSPrinter.V1_3.PrinterLineStyle LineStyle, int LineColor)
        {
            try
            {
                // The fault carries the Illegal error code and an explicit Server fault code,
                // unlike the translated faults elsewhere in the class. Because it is a
                // FaultException and not a PosControlException, it skips the next catch and is
                // handled by the general catch.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = UnifiedPOS.POSPrinter.V1_3.ErrorCode.Illegal
                    },
                    "The printer does not support drawing ruled lines.", new FaultCode("Server"));
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The general catch receives the Illegal fault built above, logs it, and the bare
                // throw passes that same exception object on with its stack trace, detail and
                // fault code intact.
                throw;
            }
        }

        /// <summary>
        /// Private, so the type cannot be created without a description, versions and a timeout
        /// period. Construction from outside must go through the public constructor.
        /// </summary>
        private POSPrinterServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// providerSessionTimeoutCheckPeriod goes only to the base ServiceProviderBehavior, and the
        /// other three arguments are stored in this class's fields. None of them is checked, so a
        /// null description is stored as null.
        /// </summary>
        public POSPrinterServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UnifiedPOS.POSPrinter.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        /// <summary>
        /// Reads OutputId from the session's printer. Like every session-backed getter in this
        /// class, the value travels through a captured local: the delegate assigns it, and the
        /// method returns it once ExecuteOnWorkerThread has come back.
        /// </summary>
        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                // The initial 0 is needed for definite assignment, because the language cannot
                // prove the delegate assigns the captured local before it is read. If the worker
                // call throws, this value is never returned.
                int result = 0;

                // The lookup sits inside the try, so a PosControlException raised while resolving
                // ConsumerID is translated into a fault in the same way as one raised by the
                // device read.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device is read inside a delegate handed to the session's DeviceThread rather
                // than directly on the calling thread. Any exception that ExecuteOnWorkerThread
                // lets out reaches the catch blocks below.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ConcretizationDevice gives the session's PosPrinter; a session whose device
                    // is not open fails here as Closed.
                    result = ConcretizationDevice(sessionContext.Device).OutputId;
                });

                // The return must sit outside the delegate: a return inside it would only leave
                // the anonymous method, not GetOutputID.
                return result;
            }
            catch (PosControlException e)
            {
                // GetCurrentMethod runs in the outer method's catch block, so the log names
                // GetOutputID and not the anonymous delegate where the device read happened.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The Convert lookup maps the PointOfService error code, and the result is cast to
                // the contract ErrorCode by numeric value. ErrorCodeExtended and the message are
                // copied as they are, and no FaultCode is passed, unlike in DrawRuledLine.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Anything that is not a PosControlException, including a FaultException from
                // deeper code, is logged and rethrown with its stack trace. It is not wrapped in a
                // UposException.
                throw;
            }
        }

        #region IPOSPrinter

        /// <summary>
        /// The only getter here whose result is a contract enum rather than a bool or an int.
        /// </summary>
        public virtual UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability GetCapCharacterSet(string ConsumerID)
        {
            try
            {
                // The literal 0 converts to any enum type without a cast, so this starts at the
                // contract enum's zero value.
                UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // An enum-to-enum cast keeps the underlying number: a device value N becomes
                    // the contract member numbered N. The name carries over correctly only while
                    // both enums use the same numbering.
                    result = (UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability)ConcretizationDevice(sessionContext.Device).CapCharacterSet;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // This is the same translation as in GetOutputID: a device error raised here
                // reaches the client as a typed UposException fault and not as a default result.
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Journal and receipt concurrency flag. The bool is returned exactly as read, with no
        /// mapping, unlike the enum cast in GetCapCharacterSet.
        /// </summary>
        public virtual bool GetCapConcurrentJrnRec(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // A new delegate runs on every call and nothing is cached between calls, so each
                // answer is read from the device again.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapConcurrentJrnRec;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Journal and slip concurrency flag. Only the property read differs from
        /// GetCapConcurrentJrnRec; the session lookup, worker thread use and fault translation are
        /// the same.
        /// </summary>
        public virtual bool GetCapConcurrentJrnSlp(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapConcurrentJrnSlp;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Receipt and slip concurrency flag. If the read raises a PosControlException that reaches
        /// this method, the caller gets a fault instead of the default false.
        /// </summary>
        public virtual bool GetCapConcurrentRecSlp(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapConcurrentRecSlp;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Cover sensor capability, returned as the device reports it.
        /// </summary>
        public virtual bool GetCapCoverSensor(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapCoverSensor;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Character set mapping flag. It is a bool and separate from the CharacterSetCapability
        /// enum returned by GetCapCharacterSet.
        /// </summary>
        public virtual bool GetCapMapCharacterSet(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Transaction capability flag. The method only reads the capability and starts no
        /// transaction on the device.
        /// </summary>
        public virtual bool GetCapTransaction(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapTransaction;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The journal station queries start here. Each of them is a single property read through
        /// the worker thread with the same fault handling.
        /// </summary>
        public virtual bool GetCapJrnPresent(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnPresent;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Two-color journal flag as a bool. The detailed color value comes separately as an int
        /// from GetCapJrnColor.
        /// </summary>
        public virtual bool GetCapJrn2Color(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrn2Color;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Bold journal printing flag, passed through unchanged.
        /// </summary>
        public virtual bool GetCapJrnBold(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnBold;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The double-high, double-wide and combined size flags each have their own method, so a
        /// client that needs all three makes three service calls and three device reads.
        /// </summary>
        public virtual bool GetCapJrnDhigh(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnDhigh;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Double-wide flag, read on its own and independently of the double-high flag above.
        /// </summary>
        public virtual bool GetCapJrnDwide(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnDwide;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The combined size flag is a separate device property and is not derived from the two
        /// flags above.
        /// </summary>
        public virtual bool GetCapJrnDwideDhigh(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnDwideDhigh;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Journal empty sensor capability. It reports whether the sensor exists as a capability;
        /// no sensor state is read here.
        /// </summary>
        public virtual bool GetCapJrnEmptySensor(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnEmptySensor;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapJrnItalic(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnItalic;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Near-end sensor capability, the companion of the empty sensor query above. Both pass
        /// straight through.
        /// </summary>
        public virtual bool GetCapJrnNearEndSensor(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnNearEndSensor;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The last bool journal query. The two that follow return ints and need a cast.
        /// </summary>
        public virtual bool GetCapJrnUnderline(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapJrnUnderline;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The cartridge sensor capability goes back to the client as an int, not a bool.
        /// </summary>
        public virtual int GetCapJrnCartridgeSensor(string ConsumerID)
        {
            try
            {
                int result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The cast keeps the enum's underlying number with no mapping table, so a
                    // device value stored as 3 reaches the contract as 3. Callers must interpret
                    // it with the same numbering.
                    result = (int)ConcretizationDevice(sessionContext.Device).CapJrnCartridgeSensor;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The journal color capability is returned as an int, using the same numeric cast as the
        /// cartridge sensor above.
        /// </summary>
        public virtual int GetCapJrnColor(string ConsumerID)
        {
            try
            {
                int result = 0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = (int)ConcretizationDevice(sessionContext.Device).CapJrnColor;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The receipt station queries begin here and follow the journal pattern exactly.
        /// </summary>
        public virtual bool GetCapRecPresent(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapRecPresent;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Receipt two-color flag as a bool, the receipt counterpart of GetCapJrn2Color.
        /// </summary>
        public virtual bool GetCapRec2Color(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapRec2Color;
                });

                return result;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Receipt bar code capability, returned as a plain bool.
        /// </summary>
        public virtual bool GetCapRecBarCode(string ConsumerID)
        {
            try
            {
                bool result = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    result = ConcretizationDevice(sessionContext.Device).CapRecBarCode;
                });

                return result;
            }
            catch (PosControlException e)
            {
                // The error translation is repeated in each method rather than shared. A change to
                // the fault's shape must be made in every getter, including GetOutputID and
                // DrawRuledLine.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPrinter.V1_3.UposException>(
                    new UnifiedPOS.POSPrinter.V1_3.UposException
                    {
                        ErrorCode = (UnifiedPOS.POSPrinter.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // As in the other getters, exceptions that are not PosControlException leave after
                // logging without conversion. Clients therefore do not receive them as
                // UposException faults.
                throw;
            }
        }

        #endregion
    }
}
