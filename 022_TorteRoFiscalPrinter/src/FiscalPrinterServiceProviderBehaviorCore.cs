/*
 * Exposes the fiscal printer's output ID and a set of capability flags as service operations keyed
 * by a consumer ID. Every getter follows the same path: it looks up the caller's session context,
 * runs a delegate on that session's DeviceThread that reads one property from the device cast by
 * ConcretizationDevice, and returns the value the delegate stored in a captured local. A
 * PosControlException met along that path is logged and rethrown as a typed FaultException
 * carrying a UposException, with its error code mapped through the shared Convert table. Any other
 * exception is logged and rethrown unchanged. The public constructor passes the session timeout
 * check period to the base class and keeps the description and both versions in fields.
 */
using System;

using Microsoft.PointOfService;
using UnifiedPOS.FiscalPrinter.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.FiscalPrinter.V1_3.ErrorCode;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore :
        ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, System.IDisposable
    {
        #region Constructors

        /// <summary>
        /// Private parameterless constructor, so code outside the class cannot create an instance
        /// without the description, versions and timeout check period that the public constructor
        /// takes.
        /// </summary>
        private FiscalPrinterServiceProviderBehaviorCore() { }

        /// <summary>
        /// The timeout check period goes straight to the ServiceProviderBehavior constructor, which
        /// runs before the three field assignments below; the other three arguments are stored
        /// exactly as passed, without any checks.
        /// </summary>
        public FiscalPrinterServiceProviderBehaviorCore(
            string deviceControlDescription,
            UposVersion deviceControlVersion,
            UposVersion wsposVersion,
            int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // These three fields are set only here; nothing in this file assigns them again after
            // construction.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        #endregion Constructors

        #region FiscalPrinter Members

        /// <summary>
        /// Returns the current value of OutputID. 
        /// </summary>
        public virtual System.Int32 GetOutputID(System.String ConsumerID)
        {
            // The try also covers the session lookup, so a PosControlException from
            // GetSessionContext is logged and converted in the same way as one raised while
            // reading the device.
            try
            {
                // The initial 0 is needed because C# does not count the write inside the anonymous
                // delegate as definitely assigning this captured local; the method returns
                // whatever the delegate has stored by the time ExecuteOnWorkerThread returns.
                System.Int32 value = 0;
                // ConsumerID is used only to choose the session context, whose DeviceThread and
                // Device are then used together, so the property read runs on that session's
                // worker thread rather than on the calling service thread.
                var sessionContext = GetSessionContext(ConsumerID);
                // The delegate has no return statement, so the captured local is the only way the
                // result gets back to this method; it captures both value and sessionContext.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The session holds the device under a general type; ConcretizationDevice
                    // reports a session without a device as PosControlException Closed.
                    value = ConcretizationDevice(sessionContext.Device).OutputId;

                });
                // For example, an OutputId of 7 written by the delegate on the worker thread is
                // returned to the caller as 7.
                return value;
            }
            catch (PosControlException pce)
            {
                // GetCurrentMethod names GetOutputID itself and not the anonymous delegate,
                // because this catch block runs in GetOutputID's own frame.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Turns the device exception into a WCF typed fault so the client receives a
                // UposException detail. ErrorCode is looked up in Convert by the POS for .NET code
                // and cast to the contract enum, ErrorCodeExtended is copied unchanged, and
                // pce.Message becomes the fault reason.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                // The FaultException thrown by the catch above never reaches this block, because a
                // catch clause does not handle exceptions thrown from a sibling catch of the same
                // try.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so failures other than PosControlException leave this method untranslated.
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapAdditionalHeader. 
        /// </summary>
        public virtual System.Boolean GetCapAdditionalHeader(System.String ConsumerID)
        {
            try
            {
                // False is only the definite-assignment placeholder and never stands for a missing
                // device: in that case ConcretizationDevice throws, and the method leaves through
                // a catch instead of returning.
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAdditionalHeader;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // A session without a device therefore reaches the client as a fault whose
                // ErrorCode is Convert's entry for Closed, not as a false capability.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapAdditionalLines. 
        /// </summary>
        public virtual System.Boolean GetCapAdditionalLines(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The read goes through the session's DeviceThread instead of touching the device
                // on the calling thread, which is the route every getter in this file takes.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAdditionalLines;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Only ErrorCode is passed through Convert; ErrorCodeExtended is copied as raised,
                // so device-specific extended codes reach the client unchanged.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapAdditionalTrailer. 
        /// </summary>
        public virtual System.Boolean GetCapAdditionalTrailer(System.String ConsumerID)
        {
            // Declared virtual, like every getter in this file, so a derived provider can override
            // this one flag and still inherit the session and fault handling of the others.
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAdditionalTrailer;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                // Logging comes before the throw, so the original PosControlException is recorded
                // with its own type and stack; the client only sees the converted UposException.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapAmountAdjustment. 
        /// </summary>
        public virtual System.Boolean GetCapAmountAdjustment(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                // Each call looks up its own session, so two consumers calling at the same time
                // read the devices attached to their own sessions.
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAmountAdjustment;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Worked case: a PosControlException with ErrorCodeExtended 5 becomes a fault
                // whose detail has ErrorCodeExtended 5, ErrorCode set to the cast of
                // Convert[pce.ErrorCode], and pce.Message as the reason.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapChangeDue. 
        /// </summary>
        public virtual System.Boolean GetCapChangeDue(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The flag is read from the device on every call; this file keeps no copy between
                // calls, so repeated calls each go through the worker thread again.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapChangeDue;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // A bare throw keeps the exception type, so callers see failures other than
                // PosControlException as raised and not wrapped in a UposException fault.
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapCheckTotal. 
        /// </summary>
        public virtual System.Boolean GetCapCheckTotal(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // ConcretizationDevice is called inside the delegate, so the cast to the concrete
                // device and the property read both run on the worker thread, and a
                // PosControlException from either is handled by the catch blocks below once it
                // reaches this method.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCheckTotal;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The cast target ErrorCode is the using alias at the top, which picks the WS-POS
                // contract enum over the POS for .NET ErrorCode of the same name.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapCoverSensor. 
        /// </summary>
        public virtual System.Boolean GetCapCoverSensor(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // Once ExecuteOnWorkerThread returns, the device's false cannot be told apart from
                // the placeholder false; only an exception tells the caller that a read failed.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCoverSensor;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                // The PosControlException clause must come before the System.Exception clause; in
                // the reverse order the C# compiler rejects the later clause, because the earlier
                // one already catches that type.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapDoubleWidth. 
        /// </summary>
        public virtual System.Boolean GetCapDoubleWidth(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The delegate captures sessionContext, so the worker thread reads Device from the
                // same context object that the lookup just above returned.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDoubleWidth;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Because this is the generic typed fault, a WCF client can catch
                // FaultException<UposException> and read Detail.ErrorCode instead of parsing the
                // message text.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapDuplicateReceipt. 
        /// </summary>
        public virtual System.Boolean GetCapDuplicateReceipt(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // As in every getter here, value is read by the caller only after the
                // worker-thread call returns; the delegate's single assignment is the whole device
                // interaction.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapDuplicateReceipt;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                // Logged with the method handle of GetCapDuplicateReceipt, so log lines tell apart
                // otherwise identical failures in the many getters of this file.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapEmptyReceiptIsVoidable. 
        /// </summary>
        public virtual System.Boolean GetCapEmptyReceiptIsVoidable(System.String ConsumerID)
        {
            try
            {
                // Initialised to false only to satisfy definite assignment; the delegate below
                // overwrites it with the device's CapEmptyReceiptIsVoidable when the read
                // succeeds.
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapEmptyReceiptIsVoidable;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Converted the same way as in every other getter, so clients get one fault shape
                // for all capability reads, whichever flag failed.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapFiscalReceiptStation. 
        /// </summary>
        public virtual System.Boolean GetCapFiscalReceiptStation(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The worker-thread call runs the anonymous delegate with the session's device;
                // GetSessionContext must succeed first, because DeviceThread comes from the
                // context it returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapFiscalReceiptStation;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The fault's reason text is the device exception's Message, while the numeric
                // codes go into the UposException detail.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapFiscalReceiptType. 
        /// </summary>
        public virtual System.Boolean GetCapFiscalReceiptType(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // ConcretizationDevice takes the session's Device as its argument; the capability
                // property exists on the concrete type it returns, not on the general type the
                // session holds.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapFiscalReceiptType;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                // Exceptions that are not PosControlException are logged here before leaving; the
                // catch does not change them or wrap them in a fault.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapFixedOutput. 
        /// </summary>
        public virtual System.Boolean GetCapFixedOutput(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // Reads CapFixedOutput on the session's worker thread and stores it for the return
                // below; this file sets no other state.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapFixedOutput;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                // The throw after logging keeps the caller's view of the error identical to what
                // was raised on the device path.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapHasVatTable. 
        /// </summary>
        public virtual System.Boolean GetCapHasVatTable(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The same lookup, worker-thread read and return sequence as the other getters;
                // only the property read inside the delegate differs.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapHasVatTable;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Convert is a static member shared by every getter in this class, so any change
                // to its mapping changes the faults of all of them at once.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapIndependentHeader. 
        /// </summary>
        public virtual System.Boolean GetCapIndependentHeader(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The value comes from the concrete device reached through the session's Device,
                // which the delegate reads on DeviceThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapIndependentHeader;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Device errors become a UposException fault here; other exception types skip this
                // clause and fall to the next one.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapItemList. 
        /// </summary>
        public virtual System.Boolean GetCapItemList(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // CapItemList is read on the worker thread; the result reaches the caller only
                // through the captured value local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapItemList;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // A PosControlException raised by either the session lookup or the device read
                // reaches this clause, because both calls sit inside the same try.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapJrnEmptySensor. 
        /// </summary>
        public virtual System.Boolean GetCapJrnEmptySensor(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The session context is looked up again on every call; this file keeps no
                // reference to a previous consumer's context.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapJrnEmptySensor;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The UposException is built inline with an object initialiser, so only ErrorCode
                // and ErrorCodeExtended are set on the detail.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapJrnNearEndSensor. 
        /// </summary>
        public virtual System.Boolean GetCapJrnNearEndSensor(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // Each journal sensor flag gets its own call and its own trip through the worker
                // thread; there is no batched read of several flags.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapJrnNearEndSensor;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Same fault conversion as the other getters; the POS for .NET error code is never
                // passed to the client unmapped.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapJrnPresent. 
        /// </summary>
        public virtual System.Boolean GetCapJrnPresent(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The read goes to the device on each call rather than to a stored copy, so the
                // result reflects whatever the concrete device reports at that moment.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapJrnPresent;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The extended code is copied without any mapping; only the main error code goes
                // through Convert.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapMultiContractor. 
        /// </summary>
        public virtual System.Boolean GetCapMultiContractor(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // ExecuteOnWorkerThread receives an anonymous delegate that assigns to the
                // captured local; no value is returned from the delegate itself.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapMultiContractor;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Logging happens in this method's frame before the fault is built, so the log
                // entry names GetCapMultiContractor.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapNonFiscalMode. 
        /// </summary>
        public virtual System.Boolean GetCapNonFiscalMode(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // Like the other boolean getters, the local starts at false only to satisfy
                // definite assignment, and the device value replaces it inside the delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapNonFiscalMode;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // A client receiving this fault sees the contract ErrorCode produced by Convert,
                // not the original POS for .NET value.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapOnlyVoidLastItem. 
        /// </summary>
        public virtual System.Boolean GetCapOnlyVoidLastItem(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // The device is reached through the session context's Device, cast inside the
                // delegate; the read happens on DeviceThread like every other read here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapOnlyVoidLastItem;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // Because this clause throws a new FaultException, the original
                // PosControlException is not attached to the fault; only its codes and message are
                // copied into it.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the current value of CapOrderAdjustmentFirst. 
        /// </summary>
        public virtual System.Boolean GetCapOrderAdjustmentFirst(System.String ConsumerID)
        {
            try
            {
                System.Boolean value = false;
                var sessionContext = GetSessionContext(ConsumerID);
                // Last getter in this file; it takes the same session, worker-thread and capture
                // route as the others, so any change to that route has to be repeated in each one.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapOrderAdjustmentFirst;

                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The fault carries the mapped code, the extended code and the message, the same
                // three pieces every getter in this file sends back.
                throw new System.ServiceModel.FaultException<UposException>(
                    new UposException { ErrorCode = (ErrorCode)FiscalPrinterServiceProviderBehaviorCore.Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion FiscalPrinter Members

        #region Private and Protected fields and properties

        /// <summary>
        /// Stored from the constructor's deviceControlDescription and, like the two version fields
        /// below, never changed elsewhere in this file.
        /// </summary>
        private string _deviceControlDescription;
        private UposVersion _deviceControlVersion;
        private UposVersion _wsposVersion;

        #endregion Private and Protected fields and properties
    }
}
