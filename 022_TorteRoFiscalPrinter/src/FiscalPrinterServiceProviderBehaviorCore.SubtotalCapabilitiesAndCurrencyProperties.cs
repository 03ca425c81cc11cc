/*
 * Exposes fiscal printer capability and setting properties of a device session as service
 * operations, with one getter or setter per property. Every method follows the same path.
 * GetSessionContext resolves the caller's ConsumerID to a session context. An anonymous delegate
 * then reads or writes the property on the object that ConcretizationDevice returns for that
 * session's Device, and the delegate is run through the session's DeviceThread with
 * ExecuteOnWorkerThread. Getters copy the result into a captured local and return it after that
 * call comes back. A PosControlException is logged and turned into a FaultException carrying a
 * UposException, while any other exception is logged and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using Microsoft.PointOfService;
using TorteRo.Common;

using UnifiedPOS.FiscalPrinter.V1_3;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        #region Device specific properties
        
        ///<summary>Capability of subtotal adjustment (discount) for specific amount.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapSubAmountAdjustment(string ConsumerID)
        {
            // The try also covers GetSessionContext, so a PosControlException raised while
            // resolving the session becomes a fault in the same way as one raised by the device
            // property.
            try
            {
                // ConsumerID selects the session, and all device access below goes through this
                // context rather than through a field of this class, so each consumer reads its
                // own session's device.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The delegate below assigns this local through closure capture; false is what the
                // caller gets if the delegate has not assigned it by the time
                // ExecuteOnWorkerThread returns.
                bool value = false;

                // The property read is handed to the session's DeviceThread instead of being done
                // on the calling thread, and the return below reads value only after this call
                // comes back.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice turns the session's Device into the object that carries
                    // CapSubAmountAdjustment; this assignment is the only place where value
                    // changes.
                    value = ConcretizationDevice(sessionContext.Device).CapSubAmountAdjustment;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                // Logging comes before the conversion, so the original exception is recorded
                // before it is replaced by a fault.
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                // The ErrorCode of the PosControlException is looked up through Convert and cast
                // to the V1_3 ErrorCode, ErrorCodeExtended is copied unchanged, and Message
                // becomes the fault reason. The handler for Exception below does not catch this
                // fault, because a catch clause never handles exceptions thrown from a sibling
                // catch of the same try.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                // Reached for any exception other than PosControlException; the more specific
                // handler has to stay above this one, because C# rejects a catch that an earlier,
                // more general catch already covers.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so failures that are not device errors reach the caller as they are rather than
                // as a UposException fault.
                throw;
            }
        }

        ///<summary>Capability of subtotal adjustment (discount) by percent.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapSubPercentAdjustment(string ConsumerID)
        {
            // Same shape as GetCapSubAmountAdjustment; only the device property that is read
            // differs.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Defaults to false, so the capability is reported as absent unless the device
                // read assigns it.
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A PosControlException that reaches this method out of ExecuteOnWorkerThread
                    // is handled by the first catch below.
                    value = ConcretizationDevice(sessionContext.Device).CapSubPercentAdjustment;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                // The device error code is carried across through the Convert lookup rather than
                // by a direct enum cast, and the extended code is passed through as the device
                // reported it.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Capability of the printer to print the subtotal. Read-only.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapSubtotal(string ConsumerID)
        {
            try
            {
                // The session lookup runs on the calling thread, and only the property access
                // inside the delegate is handed to the worker.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CapSubtotal is read fresh on every call; nothing here caches it between
                    // calls.
                    value = ConcretizationDevice(sessionContext.Device).CapSubtotal;
                });

                // Returns the value the delegate wrote, or false if it did not write one.
                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Type of the totalizers stored in the printer. Read-only.</summary>
        ///<returns>Totalizer type capability.</returns>
        public virtual bool GetCapTotalizerType(string ConsumerID)
        {
            try
            {
                // Same lookup as the other getters; an unknown ConsumerID surfaces through
                // whatever GetSessionContext throws, and that exception is handled by the catches
                // below.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The result is the bool that CapTotalizerType on the device yields, passed
                    // through without conversion.
                    value = ConcretizationDevice(sessionContext.Device).CapTotalizerType;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Capability of training mode operation. Read-only.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapTrainingMode(string ConsumerID)
        {
            try
            {
                // Each capability getter repeats the session lookup and does not share a context
                // with the others.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads CapTrainingMode on the worker thread; the capability is reported as
                    // the device has it, and this method does not check whether training mode is
                    // currently on.
                    value = ConcretizationDevice(sessionContext.Device).CapTrainingMode;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Capability of printing validation on the journal station. Read-only.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapValidateJournal(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The journal validation capability comes straight from the device property,
                    // with false as the fallback.
                    value = ConcretizationDevice(sessionContext.Device).CapValidateJournal;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Capability of the printer to produce X report. Read-only.</summary>
        ///<returns>true: Available, false: Not available.</returns>
        public virtual bool GetCapXReport(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads CapXReport; like the other capability getters, this does not print
                    // anything or change the device.
                    value = ConcretizationDevice(sessionContext.Device).CapXReport;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Current fiscal currency. Read-only.</summary>
        ///<returns>Currency in which transaction is being handled.</returns>
        public virtual UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency GetActualCurrency(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The initial value is a fixed number cast to FiscalCurrency and is returned only
                // if the delegate has not overwritten it. A C# enum cast accepts any number,
                // whether or not it names a defined member.
                UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency value = (UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency)7;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device's ActualCurrency is cast to the V1_3 FiscalCurrency by its
                    // underlying number, not by member name, so a currency arrives as the matching
                    // member only while both enums give it the same number.
                    value = (UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency)ConcretizationDevice(sessionContext.Device).ActualCurrency;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                // The currency getter maps device errors the same way as the boolean getters.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Additional header lines of fiscal receipt.</summary>
        ///<returns>Current additional header.</returns>
        public virtual string GetAdditionalHeader(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Null, not an empty string, is what reaches the caller if the delegate has not
                // assigned a header.
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The header text is returned exactly as the device property holds it, with no
                    // trimming or splitting into lines.
                    value = ConcretizationDevice(sessionContext.Device).AdditionalHeader;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Additional header lines of fiscal receipt.</summary>
        ///<param name = "AdditionalHeader">Additional header.</param>
        public virtual void SetAdditionalHeader(string ConsumerID, string AdditionalHeader)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The delegate captures the AdditionalHeader parameter, so the worker thread
                // assigns the value passed in. Nothing is returned, and no read-back confirms the
                // write.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This method does no length or content check on the string; the behaviour of
                    // the device property alone decides whether the value is accepted or a
                    // PosControlException is raised.
                    ConcretizationDevice(sessionContext.Device).AdditionalHeader = AdditionalHeader;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Additional trailer lines of fiscal receipt.</summary>
        ///<returns>Current additional trailer.</returns>
        public virtual string GetAdditionalTrailer(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Like the header getter, this starts from null and returns whatever the device
                // holds once the delegate has run.
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads AdditionalTrailer unchanged from the device.
                    value = ConcretizationDevice(sessionContext.Device).AdditionalTrailer;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Additional trailer lines of fiscal receipt.</summary>
        ///<param name = "AdditionalTrailer">Additional trailer.</param>
        public virtual void SetAdditionalTrailer(string ConsumerID, string AdditionalTrailer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The trailer value is captured by the delegate and written on the session's
                // worker thread, in the same order as SetAdditionalHeader: the session is resolved
                // first, then the property is written.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A rejected value surfaces as a PosControlException and is turned into a
                    // fault below, and the trailer the caller sees afterwards is whatever the
                    // device kept.
                    ConcretizationDevice(sessionContext.Device).AdditionalTrailer = AdditionalTrailer;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Number of decimal places to which amounts are handled.</summary>
        ///<returns>Amount decimal places.</returns>
        public virtual int GetAmountDecimalPlaces(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Zero is the fallback if the delegate has not assigned a value; the count itself
                // is passed through without any range check.
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The decimal place count is returned as an int exactly as the device reports
                    // it; no amount is scaled or rounded here.
                    value = ConcretizationDevice(sessionContext.Device).AmountDecimalPlaces;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Asynchronous mode of printer. When set true, methods will return immediately and processing is done on background.</summary>
        ///<returns>true: Asynchronous mode, false: Synchronous mode.</returns>
        public virtual bool GetAsyncMode(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Defaults to false, which matches reporting synchronous mode if no value is read.
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reports the AsyncMode currently set on the device, including a value written
                    // earlier through SetAsyncMode by any consumer that shares this device.
                    value = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Asynchronous mode of printer. When set true, methods will return immediately and processing is done on background.</summary>
        ///<param name = "AsyncMode">true: Asynchronous mode, false: Synchronous mode.</param>
        public virtual void SetAsyncMode(string ConsumerID, bool AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The write is queued on the same DeviceThread that every other property access
                // uses, so it does not run alongside them on another thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Nothing in these methods reads AsyncMode, so the way this wrapper calls the
                    // device through ExecuteOnWorkerThread stays the same whichever mode is set.
                    ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Change due text.</summary>
        ///<returns>Current change amount due.</returns>
        public virtual string GetChangeDue(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Starts from null, so a caller can receive null as well as the device's own text.
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The change due text is a string read from the device and passed on
                    // unchanged.
                    value = ConcretizationDevice(sessionContext.Device).ChangeDue;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Change due text.</summary>
        ///<param name = "ChangeDue">Change amount due.</param>
        public virtual void SetChangeDue(string ConsumerID, string ChangeDue)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The ChangeDue parameter is captured by the delegate and assigned on the worker
                // thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // No validation or formatting is applied before the device receives the text.
                    ConcretizationDevice(sessionContext.Device).ChangeDue = ChangeDue;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Enable or disable the total amount check.</summary>
        ///<returns>true: Enable, false: Disable.</returns>
        public virtual bool GetCheckTotal(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // False is returned if the delegate has not assigned the flag.
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Returns the device's current CheckTotal flag; it is read on each call rather
                    // than remembered from SetCheckTotal.
                    value = ConcretizationDevice(sessionContext.Device).CheckTotal;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Enable or disable the total amount check.</summary>
        ///<param name = "CheckTotal">true: Enable, false: Disable.</param>
        public virtual void SetCheckTotal(string ConsumerID, bool CheckTotal)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The bool is captured by value when the delegate is created, so the device
                // receives the argument as it was passed.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Writes CheckTotal on the device; whether later operations compare totals
                    // depends on that property, not on anything in this method.
                    ConcretizationDevice(sessionContext.Device).CheckTotal = CheckTotal;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Contractor ID.</summary>
        ///<returns>Contractor ID.</returns>
        public virtual FiscalContractorID GetContractorID(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The fallback is a fixed number cast to FiscalContractorID and is returned only
                // if the delegate has not overwritten it; the cast does not check that the number
                // names a member.
                FiscalContractorID value = (FiscalContractorID)2;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device exposes ContractorId, and it is cast by underlying number to the
                    // V1_3 FiscalContractorID, so the name of the member on one side is not
                    // consulted.
                    value = (FiscalContractorID)ConcretizationDevice(sessionContext.Device).ContractorId;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Contractor ID.</summary>
        ///<param name = "ContractorID">Contractor ID.</param>
        public virtual void SetContractorID(string ConsumerID, FiscalContractorID ContractorID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The converted contractor value is computed inside the delegate, on the worker
                // thread, right before it is written.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The reverse cast also goes by number: if a caller passes the V1_3 member
                    // whose value is n, the device receives the Microsoft.PointOfService member
                    // numbered n, whatever its name. Setting and then getting returns the same
                    // V1_3 member only if the device keeps the number unchanged.
                    ConcretizationDevice(sessionContext.Device).ContractorId = (Microsoft.PointOfService.FiscalContractorId)ContractorID;
                });

            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Country code of the printer.</summary>
        ///<returns>Country code.</returns>
        public virtual int GetCountryCode(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Zero is the fallback if no value is assigned; the country code is an int, not an
                // enum, so no cast is involved.
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The country code is passed through as read from the device, with no lookup
                    // or translation here.
                    value = ConcretizationDevice(sessionContext.Device).CountryCode;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        ///<summary>Cover opened indicator. True if the printer cover is open.</summary>
        ///<returns>true: Open, false: Close.</returns>
        public virtual bool GetCoverOpen(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // False is the fallback, which would report the cover as closed if the delegate
                // has not assigned a value.
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The cover state is read at the moment of the call on the worker thread, so
                    // two calls can return different results if the cover is opened or closed in
                    // between.
                    value = ConcretizationDevice(sessionContext.Device).CoverOpen;
                });

                return value;
            }
            catch (PosControlException PosCtrlEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), PosCtrlEx);
                // A device error while reading the cover state reaches the client as a fault, not
                // as a cover value.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.FiscalPrinter.V1_3.ErrorCode)Convert[PosCtrlEx.ErrorCode], ErrorCodeExtended = PosCtrlEx.ErrorCodeExtended },
                    PosCtrlEx.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The last handler rethrows unchanged here too, so only PosControlException is
                // ever converted to a UposException fault in these methods.
                throw;
            }
        }
        #endregion
    }
}
