/*
 * Exposes fiscal printer properties of a device session as service operations, one getter or
 * setter per property. Every method resolves the session context from the caller's ConsumerID,
 * then passes a delegate to that session's DeviceThread.ExecuteOnWorkerThread; the delegate reads
 * or writes one property on the object returned by ConcretizationDevice for the session's Device.
 * Getters return whatever the delegate stored in a captured local, and enum-typed values cross
 * between the device types and the contract enums by plain casts. A PosControlException is logged
 * and turned into a FaultException carrying a UposException, while any other exception is logged
 * and rethrown unchanged.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using TorteRo.Common;
using UnifiedPOS.FiscalPrinter.V1_3;
using TorteRo.FiscalPrinter;
using static TorteRo.Common.WorkerThreadHolder;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        /// <summary>
        /// Returns the device's NumTrailerLines for the session that belongs to ConsumerID. The
        /// session lookup sits inside the try, so a failure to resolve the consumer is logged and
        /// reported the same way as a device error.
        /// </summary>
        public virtual int GetNumTrailerLines(string ConsumerID)
        {
            try
            {
                // The local starts at 0 and is captured by the delegate below. The method returns
                // whatever the delegate wrote, so 0 comes back when the device reports 0 and also
                // when the delegate never assigned.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The device property is read inside the delegate rather than directly here, so
                // the access goes through the session's DeviceThread instead of the calling
                // thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).NumTrailerLines;


                });

                // Reading the local at this point relies on the delegate having finished by the
                // time ExecuteOnWorkerThread returns; a delegate that had not yet run would leave
                // the 0 start value.
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // A PosControlException reaching this method is logged with the current method,
                // then sent back as a typed fault. ErrorCode is mapped through the Convert lookup,
                // ErrorCodeExtended is copied as is, and the original message becomes the fault
                // reason.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown with a bare throw, which keeps its
                // original stack trace. This catch has to come after the PosControlException one,
                // because C# rejects a specific catch placed after a more general one.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's NumVatRates. It uses the same steps as GetNumTrailerLines: resolve
        /// the session, read on the device thread, and return the captured int, with 0 as the
        /// fallback.
        /// </summary>
        public virtual int GetNumVatRates(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).NumVatRates;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's PostLine string. The local starts at null, so a null result can
        /// mean either that the device holds null or that no assignment happened; the caller cannot
        /// tell these two cases apart.
        /// </summary>
        public virtual string GetPostLine(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).PostLine;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Writes the caller's string to the device's PostLine on the device thread and returns
        /// nothing. The argument is passed through without checks, so null or over-long text
        /// reaches the device property, and a PosControlException raised there becomes a fault.
        /// </summary>
        public virtual void SetPostLine(string ConsumerID, string PostLine)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PostLine = PostLine;

                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Copies the device's PredefinedPaymentLines into a new PaymentLinesList and returns that
        /// list to the caller.
        /// </summary>
        public virtual PaymentLinesList GetPredefinedPaymentLines(string ConsumerID)
        {
            try
            {
                // The list is created outside the delegate, and the delegate fills this same
                // instance, which is then returned. If the device has no predefined lines, the
                // caller gets an empty list rather than null.
                PaymentLinesList res = new PaymentLinesList();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Both the bound and each element go back through ConcretizationDevice and
                    // PredefinedPaymentLines on every iteration. For three lines, Count is read
                    // four times (passing at i = 0, 1 and 2, stopping at i = 3) and the indexer
                    // three times, all inside the delegate. Because the bound is re-read each
                    // time, it follows any change in Count during the loop.
                    for (int i = 0; i < ConcretizationDevice(sessionContext.Device).PredefinedPaymentLines.Count; i++)
                        res.Add(ConcretizationDevice(sessionContext.Device).PredefinedPaymentLines[i]);

                });

                return res;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's PreLine. It mirrors GetPostLine, including the null start value
        /// that also comes back when the delegate never assigns.
        /// </summary>
        public virtual string GetPreLine(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).PreLine;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Writes PreLine to the device on the device thread, mirroring SetPostLine. The string
        /// goes through unchanged, and any validation is left to the device property.
        /// </summary>
        public virtual void SetPreLine(string ConsumerID, string PreLine)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PreLine = PreLine;

                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's PrinterState, converted to the contract's FiscalPrinterState.
        /// </summary>
        public virtual FiscalPrinterState GetPrinterState(string ConsumerID)
        {
            try
            {
                // FixedOutput is only the start value, and it is returned when the delegate
                // assigns nothing. A real FixedOutput state from the device looks the same to the
                // caller.
                FiscalPrinterState value = FiscalPrinterState.FixedOutput;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The enum cast is numeric and unchecked, so a device value with no matching
                    // named FiscalPrinterState member still passes through as its underlying
                    // number.
                    value = (FiscalPrinterState)ConcretizationDevice(sessionContext.Device).PrinterState;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's QuantityDecimalPlaces as an int, with 0 as the start value.
        /// </summary>
        public virtual int GetQuantityDecimalPlaces(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).QuantityDecimalPlaces;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's QuantityLength as an int. It follows the same read-through pattern,
        /// and its 0 start value is indistinguishable from a device reporting 0.
        /// </summary>
        public virtual int GetQuantityLength(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).QuantityLength;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's RecEmpty flag. Because the start value is false, an unassigned
        /// result reads as "not empty".
        /// </summary>
        public virtual bool GetRecEmpty(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).RecEmpty;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's RecNearEnd flag. As with RecEmpty, an unassigned result falls back
        /// to false.
        /// </summary>
        public virtual bool GetRecNearEnd(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).RecNearEnd;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's RemainingFiscalMemory as an int, read on the device thread, with 0
        /// as the fallback.
        /// </summary>
        public virtual int GetRemainingFiscalMemory(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).RemainingFiscalMemory;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's ReservedWord string. The null start value comes back when the
        /// delegate does not assign.
        /// </summary>
        public virtual string GetReservedWord(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ReservedWord;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's SlpEmpty flag, with false as the fallback.
        /// </summary>
        public virtual bool GetSlpEmpty(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).SlpEmpty;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's SlpNearEnd flag. It uses the same pattern and the same false
        /// fallback as SlpEmpty.
        /// </summary>
        public virtual bool GetSlpNearEnd(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).SlpNearEnd;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's SlipSelection, converted to the contract's FiscalSlipSelection.
        /// </summary>
        public virtual FiscalSlipSelection GetSlipSelection(string ConsumerID)
        {
            try
            {
                // default(FiscalSlipSelection) is the enum value 0. It is returned when the
                // delegate does not assign, whether or not 0 is one of the enum's named members.
                FiscalSlipSelection value = default(FiscalSlipSelection);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (FiscalSlipSelection)ConcretizationDevice(sessionContext.Device).SlipSelection;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Sets the device's SlipSelection from the contract enum.
        /// </summary>
        public virtual void SetSlipSelection(string ConsumerID, FiscalSlipSelection SlipSelection)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The cast to Microsoft.PointOfService.FiscalSlipSelection keeps the numeric
                    // value and performs no range check. A value outside the named set therefore
                    // reaches the device property, and any PosControlException that follows
                    // becomes a fault.
                    ConcretizationDevice(sessionContext.Device).SlipSelection = (Microsoft.PointOfService.FiscalSlipSelection)SlipSelection;

                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's TotalizerType, cast numerically to the contract's
        /// FiscalTotalizerType. The value 0 comes back when the delegate does not assign.
        /// </summary>
        public virtual FiscalTotalizerType GetTotalizerType(string ConsumerID)
        {
            try
            {
                FiscalTotalizerType value = default(FiscalTotalizerType);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = (FiscalTotalizerType)ConcretizationDevice(sessionContext.Device).TotalizerType;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Sets the device's TotalizerType from the contract enum.
        /// </summary>
        public virtual void SetTotalizerType(string ConsumerID, FiscalTotalizerType TotalizerType)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As in SetSlipSelection, the cast is numeric and unchecked, so whether an
                    // unnamed value is accepted depends only on the device property.
                    ConcretizationDevice(sessionContext.Device).TotalizerType = (Microsoft.PointOfService.FiscalTotalizerType)TotalizerType;

                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's TrainingModeActive flag, with false returned when the delegate does
        /// not assign.
        /// </summary>
        public virtual bool GetTrainingModeActive(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).TrainingModeActive;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's CapPowerReporting, cast numerically to the contract's
        /// PowerReporting. default(PowerReporting), the value 0, is the fallback.
        /// </summary>
        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                PowerReporting value = default(PowerReporting);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This cast, like the other enum casts here, does no validation; an unnamed
                    // device value reaches the caller as its raw number.
                    value = (PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Returns the device's CapStatisticsReporting flag, read on the device thread, with false
        /// as the fallback.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Errors from this read follow the same path as in every other method: a
                    // PosControlException is logged and converted to a fault, and anything else is
                    // logged and rethrown.
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }

        }

    }

}
