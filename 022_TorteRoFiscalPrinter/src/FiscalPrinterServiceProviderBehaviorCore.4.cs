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
        /// Each member of this partial class serves one contract operation by running the device
        /// call on the session's own worker thread and turning device errors into service faults.
        /// Every getter and setter below follows the same shape, so a change to the pattern should
        /// be made in all of them.
        /// </summary>
        public virtual int GetNumTrailerLines(string ConsumerID)
        {
            try
            {
                int value = 0;
                // The session is looked up on the calling thread, before any device access. A
                // lookup failure therefore reaches the general catch below and is rethrown
                // unchanged rather than becoming a device fault.
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                // The captured local is read only after this call returns, so the method relies on
                // the delegate having finished by then. If the worker call were made asynchronous,
                // the caller would get the initial 0.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetNumTrailerLines();


                });

                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // The library's error code is an index into the Convert table, and the result is
                // cast to the contract's ErrorCode. The extended code is passed through untouched,
                // because its meaning is specific to the device.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Anything that is not a device error is logged and rethrown with its stack
                // intact. WCF then reports it as a generic fault, not as a typed device fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw is used rather than throw e so that the original stack trace is
                // kept.
                throw;
            }

        }

        public virtual int GetNumVatRates(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetNumVatRates();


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

        public virtual string GetPostLine(string ConsumerID)
        {
            try
            {
                string value = null;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetPostLine();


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
        /// The new line goes to the device as given, with no null or length check here. Any limit
        /// is left to the device, which reports a violation as a device fault.
        /// </summary>
        public virtual void SetPostLine(string ConsumerID, string PostLine)
        {

            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    _device.SetPostLine(PostLine);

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
        /// The list is created before the worker call, so a printer with no predefined payment
        /// lines gives an empty list, never null.
        /// </summary>
        public virtual PaymentLinesList GetPredefinedPaymentLines(string ConsumerID)
        {
            try
            {
                PaymentLinesList res = new PaymentLinesList();
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Both Count and the indexer are read inside the delegate so that every device
                    // access stays on the worker thread. The items are copied into a contract
                    // list, so no library collection leaves the worker thread.
                    for (int i = 0; i < _device.PredefinedPaymentLines.Count; i++)
                        res.Add(_device.PredefinedPaymentLines[i]);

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

        public virtual string GetPreLine(string ConsumerID)
        {
            try
            {
                string value = null;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetPreLine();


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
        /// PreLine is passed to the device unchecked, just like PostLine.
        /// </summary>
        public virtual void SetPreLine(string ConsumerID, string PreLine)
        {

            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    _device.SetPreLine(PreLine);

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

        public virtual FiscalPrinterState GetPrinterState(string ConsumerID)
        {
            try
            {
                // This starting value is returned only if the delegate did not assign one. The
                // real state always comes from the device.
                FiscalPrinterState value = FiscalPrinterState.FixedOutput;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This is a numeric cast from the library enum to the contract enum, so it
                    // relies on the two enums sharing underlying values. A device value with no
                    // contract member passes through as an undefined enum value and is not
                    // rejected.
                    value = (FiscalPrinterState)_device.PrinterState;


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

        public virtual int GetQuantityDecimalPlaces(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetQuantityDecimalPlaces();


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

        public virtual int GetQuantityLength(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetQuantityLength();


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
        /// This returns the device's current report of receipt paper. The value is read fresh on
        /// every call and is not cached here.
        /// </summary>
        public virtual bool GetRecEmpty(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetRecEmpty();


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

        public virtual bool GetRecNearEnd(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetRecNearEnd();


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
        /// The amount left is whatever the device reports. No range check or conversion is applied
        /// before it is returned.
        /// </summary>
        public virtual int GetRemainingFiscalMemory(string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetRemainingFiscalMemory();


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

        public virtual string GetReservedWord(string ConsumerID)
        {
            try
            {
                string value = null;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetReservedWord();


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

        public virtual bool GetSlpEmpty(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetSlpEmpty();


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

        public virtual bool GetSlpNearEnd(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetSlpNearEnd();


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

        public virtual FiscalSlipSelection GetSlipSelection(string ConsumerID)
        {
            try
            {
                FiscalSlipSelection value = default(FiscalSlipSelection);
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Slip selection crosses from the library enum to the contract enum by numeric
                    // cast, and relies on matching values in the same way as the printer state.
                    value = (FiscalSlipSelection)_device.SlipSelection;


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
        /// This is the reverse of GetSlipSelection. A client value is cast straight to the library
        /// enum without being checked, so an out-of-range number reaches the device, which may then
        /// raise a device fault.
        /// </summary>
        public virtual void SetSlipSelection(string ConsumerID, FiscalSlipSelection SlipSelection)
        {

            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The setter runs on the worker thread so that the property write follows any
                    // earlier calls queued for this session.
                    _device.SlipSelection = (Microsoft.PointOfService.FiscalSlipSelection)SlipSelection;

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

        public virtual FiscalTotalizerType GetTotalizerType(string ConsumerID)
        {
            try
            {
                FiscalTotalizerType value = default(FiscalTotalizerType);
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The totalizer type is cast by number between the library and contract enums,
                    // as with the printer state.
                    value = (FiscalTotalizerType)_device.TotalizerType;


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
        /// The client value is cast to the library enum without being checked. Whether a value is
        /// accepted is decided by the device.
        /// </summary>
        public virtual void SetTotalizerType(string ConsumerID, FiscalTotalizerType TotalizerType)
        {

            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The totalizer type is written on the worker thread, in the same way as slip
                    // selection.
                    _device.TotalizerType = (Microsoft.PointOfService.FiscalTotalizerType)TotalizerType;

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
        /// This reports whether the device is in training mode at the time of the call. The value
        /// is read fresh each time and is not cached.
        /// </summary>
        public virtual bool GetTrainingModeActive(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.GetTrainingModeActive();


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
        /// The power reporting capability is mapped from the library enum to the contract enum by
        /// numeric cast. A value with no matching member comes back undefined instead of raising an
        /// error.
        /// </summary>
        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                PowerReporting value = default(PowerReporting);
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This is a numeric enum cast that relies on the two definitions sharing
                    // values.
                    value = (PowerReporting)_device.CapPowerReporting;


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
        /// The capability is read as a property on the worker thread like the others, even though
        /// it is a fixed capability. This keeps every device access on one thread.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = _device.CapStatisticsReporting;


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
