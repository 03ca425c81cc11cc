using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
namespace TorteRo.CheckScanner
{
    public partial class CheckScannerServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
    {
        private string _deviceControlDescription;
        private UnifiedPOS.CheckScanner.V1_3.UposVersion _deviceControlVersion;
        private UnifiedPOS.CheckScanner.V1_3.UposVersion _wsposVersion;

        /// <summary>
        /// Hidden so that no instance can be built without giving the base class its session
        /// timeout check period.
        /// </summary>
        private CheckScannerServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// providerSessionTimeoutCheckPeriod goes straight to the base class, which uses it for
        /// session timeout checks. The description and the two version values are only stored here
        /// and are not checked for null.
        /// </summary>
        public CheckScannerServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.CheckScanner.V1_3.UposVersion deviceControlVersion, UnifiedPOS.CheckScanner.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        public virtual int GetDataCount(
            string ConsumerID)
        {
            // Every member of this class follows the same pattern. It resolves the session, runs
            // the device access on that session's worker thread, turns PosControlException into a
            // FaultException carrying UposException, and logs and rethrows everything else. The
            // PosControlException clause must stay ahead of the general Exception clause, or it
            // could never be reached.
            try
            {
                int value = 0;
                // Lookup failures for an unknown or expired ConsumerID happen here on the calling
                // thread. They go through the same two catch clauses as device errors.
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The delegate writes into the captured local, and the method returns that local
                // right after this call. So the delegate's assignment must be complete by the time
                // ExecuteOnWorkerThread returns. If the delegate never ran, the caller would get
                // the initial 0 rather than a device value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					// Context must be a CheckScannerSessionContext. Any other type throws
					// InvalidCastException, which lands in the general catch below and is logged
					// and rethrown unchanged, not turned into a UposException fault.
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					// Read on the worker thread because device control members are only touched
					// from that thread in this class.
					value = currSessionContext.DeviceControl.DataCount;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                // GetCurrentMethod is called in the outer method's catch block, not inside the
                // delegate, so the log names GetDataCount rather than a compiler-generated
                // anonymous method.
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Maps the Point of Service error code to the service's own ErrorCode through the
                // shared lookup table. A code missing from the table throws KeyNotFoundException
                // from inside this handler. The sibling catch (Exception) clause does not see
                // exceptions thrown from another catch block, so that one would leave unlogged.
                // The table value is unboxed straight to the service ErrorCode type, so each entry
                // must be stored as that exact enum type, or the cast throws InvalidCastException.
                // ErrorCodeExtended is passed through unchanged, and the device message becomes
                // the fault reason.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace. Anything that is not a
                // PosControlException reaches the client as whatever WCF makes of an unhandled
                // exception, not as a typed UposException fault.
                throw;
            }
        }

        public virtual bool GetDataEventEnabled(
            string ConsumerID)
        {
            try
            {
                // If the delegate did not assign it, false is what the caller receives.
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.DataEventEnabled;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetDataEventEnabled(
            string ConsumerID,
            bool DataEventEnabled)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The assignment runs on the session's worker thread like every read. A value the
                // device refuses surfaces as PosControlException and is returned as a
                // UposException fault. In that case the property is left as the device keeps it.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
                    CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
                    // DataEventEnabled is forwarded as given. This layer does not track or cache
                    // the previous value, so reading it back always asks the device control again.
                    currSessionContext.DeviceControl.DataEventEnabled = DataEventEnabled;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetAutoDisable(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.AutoDisable;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetAutoDisable(
            string ConsumerID,
            bool AutoDisable)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // Runs on the worker thread so that this write is ordered with the other calls for
                // the same session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
                    CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
                    // AutoDisable is passed straight to the device control. No local copy exists,
                    // so GetAutoDisable always reports the device's own value.
                    currSessionContext.DeviceControl.AutoDisable = AutoDisable;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapAutoGenerateFileID(
            string ConsumerID)
        {
            try
            {
                // The capability reads all share this shape. Each one asks the device control on
                // every call, and nothing is cached here.
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapAutoGenerateFileID;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapAutoGenerateImageTagData(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapAutoGenerateImageTagData;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapAutoSize(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapAutoSize;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetCapColor(
            string ConsumerID)
        {
            try
            {
                // The 0 is only the starting value. The returned number is whatever the device
                // control reports.
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapColor;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapConcurrentMICR(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapConcurrentMICR;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapDefineCropArea(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapDefineCropArea;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetCapImageFormat(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapImageFormat;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapImageTagData(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapImageTagData;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapMICRDevice(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapMICRDevice;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapStoreImageFiles(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapStoreImageFiles;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapValidationDevice(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CapValidationDevice;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetColor(
            string ConsumerID)
        {
            try
            {
                // The 0 here is only a starting value overwritten by the delegate. It is not a
                // default colour.
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.Color;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetColor(
            string ConsumerID,
            int Color)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // Color is passed through without a range check. The device control decides
                // whether the value fits its capabilities, and a rejection comes back as a
                // UposException fault.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
                    CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
                    // A value outside what the device accepts is reported by the device control,
                    // not by this method.
                    currSessionContext.DeviceControl.Color = Color;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetConcurrentMICR(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.ConcurrentMICR;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetConcurrentMICR(
            string ConsumerID,
            bool ConcurrentMICR)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // The write is ordered with the other calls on the same session's worker thread. A
                // device refusal becomes a UposException fault.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
                    CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
                    currSessionContext.DeviceControl.ConcurrentMICR = ConcurrentMICR;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetCropAreaCount(
            string ConsumerID)
        {
            try
            {
                // The count comes from the device control on every call, so it follows any change
                // made by other operations on the same session.
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.CropAreaCount;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetDocumentHeight(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.DocumentHeight;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetDocumentHeight(
            string ConsumerID,
            int DocumentHeight)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                // DocumentHeight is passed through without checks, so zero or negative values
                // reach the device control unchanged. Whether they are rejected depends on the
                // device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
                    CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
                    // The device control owns the stored height, and the getter reads it back from
                    // there.
                    currSessionContext.DeviceControl.DocumentHeight = DocumentHeight;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual int GetDocumentWidth(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate(TorteRo.Common.WorkerThreadHolder workerThreadHolder)
                {
					CheckScannerSessionContext currSessionContext = (CheckScannerSessionContext)workerThreadHolder.Context;
					value = currSessionContext.DeviceControl.DocumentWidth;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(CheckScannerConstantConvert.Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// This holds the same dictionary reference as CheckScannerConstantConvert.Convert, not a
        /// copy. Both names therefore see the same entries, and it is assigned once when the type
        /// is initialised.
        /// </summary>
        static Dictionary<Enum, Enum> Convert = CheckScannerConstantConvert.Convert;

    }
} // end namespace TorteRo.CheckScanner
