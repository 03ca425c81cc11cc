/*
 * Exposes check scanner properties as service operations, each keyed by a consumer ID, by
 * forwarding every call onto the device's worker thread and back. Each method follows one pattern.
 * It resolves the caller's session context from ConsumerID, then runs a delegate through the
 * session's DeviceThread that reads or writes either a device property or a helper from the
 * Image_, Micr_ or Document_ families. It returns the captured value, and turns a
 * PosControlException into a FaultException carrying a UposException. Getters and setters for one
 * property share a session, so a value set by SetColor is what a later GetColor for the same
 * ConsumerID reads through Image_Color.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using Microsoft.PointOfService;
namespace TorteRo.CheckScanner
{
    public partial class CheckScannerServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
    {
        /// <summary>
        /// Description text supplied by the public constructor and held for the lifetime of this
        /// behavior object.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Device control version supplied at construction; kept alongside the description and the
        /// WSPOS version as fixed identity data.
        /// </summary>
        private UnifiedPOS.CheckScanner.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// WSPOS version supplied at construction; like the two fields above it, nothing in these
        /// methods changes it afterwards.
        /// </summary>
        private UnifiedPOS.CheckScanner.V1_3.UposVersion _wsposVersion;

        /// <summary>
        /// Private parameterless constructor, so outside code must use the constructor below that
        /// supplies the description, both versions and the timeout check period.
        /// </summary>
        private CheckScannerServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// Passes providerSessionTimeoutCheckPeriod to the ServiceProviderBehavior base and stores
        /// the three identity values; nothing here validates them, so null or default versions are
        /// kept as given.
        /// </summary>
        public CheckScannerServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.CheckScanner.V1_3.UposVersion deviceControlVersion, UnifiedPOS.CheckScanner.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            // Stored as given; a null description is accepted without a check.
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        /// <summary>
        /// Returns the device's DataCount for the caller's session, read on the worker thread owned
        /// by that session.
        /// </summary>
        public virtual int GetDataCount(
            string ConsumerID)
        {
            try
            {
                // Initialised because the compiler cannot see that the delegate assigns it before
                // the return statement reads it.
                int value = 0;
                // Resolves the session for this consumer first; any exception here skips the
                // device call and goes straight to the catch blocks below.
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device is touched only inside this delegate, so device access happens on the
                // session's own worker thread rather than on the service call thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// ConcretizationDevice turns the session's Device into the object whose
					// DataCount is read; if the device reports 3 queued items, value becomes 3.
					value = ConcretizationDevice(sessionContext.Device).DataCount;
                }));
                // Reads the value written by the delegate, so this relies on ExecuteOnWorkerThread
                // having finished the delegate before it returns.
                return value;
            }
            catch (PosControlException pce)
            {
                // GetCurrentMethod is called in the catch block of the outer method, not in the
                // anonymous delegate, so the log names GetDataCount itself.
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Maps the device error for the client. pce.ErrorCode is looked up through the
                // Convert indexer and cast to the V1_3 ErrorCode enum. ErrorCodeExtended is copied
                // unchanged, and the exception message becomes the fault reason.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged with the same method context as the device errors
                // above.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Bare throw keeps the original stack trace; this catch must stay after the
                // PosControlException one, or device errors would never be turned into faults.
                throw;
            }
        }

        /// <summary>
        /// Reads whether data events are enabled for the caller's device, on that session's worker
        /// thread.
        /// </summary>
        public virtual bool GetDataEventEnabled(
            string ConsumerID)
        {
            try
            {
                // Default needed for definite assignment, since the compiler does not count the
                // assignment inside the delegate.
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Reads the DataEventEnabled property of the concrete device object; the bool
					// is returned unchanged.
					value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Same mapping as in GetDataCount: the error code goes through Convert and
                // ErrorCodeExtended passes straight through.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets DataEventEnabled on the caller's device; nothing is returned, so the only failure
        /// signal is an exception.
        /// </summary>
        public virtual void SetDataEventEnabled(
            string ConsumerID,
            bool DataEventEnabled)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
                    // The parameter DataEventEnabled is captured by the delegate and assigned on
                    // the worker thread; the left side is the device property of the same name.
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the AutoDisable flag from the device for this consumer's session.
        /// </summary>
        public virtual bool GetAutoDisable(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Read straight from the concrete device property, like DataEventEnabled,
					// rather than through a helper.
					value = ConcretizationDevice(sessionContext.Device).AutoDisable;
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes AutoDisable on the device through the session's worker thread.
        /// </summary>
        public virtual void SetAutoDisable(
            string ConsumerID,
            bool AutoDisable)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
                    // The captured AutoDisable parameter is assigned to the device property of the
                    // same name; no range check applies to a bool.
                    ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // A device rejection, for example while the device is in an unsuitable state,
                // reaches the client as a fault with its code mapped through Convert.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Capability query answered by the Image_Auto_IdGenerated helper rather than by a device
        /// property.
        /// </summary>
        public virtual bool GetCapAutoGenerateFileID(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// The whole session context is passed, not just the device, so the helper can
					// use any session state it needs.
					value = Image_Auto_IdGenerated(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Capability query answered by Image_Auto_TagDataGenerated for this session.
        /// </summary>
        public virtual bool GetCapAutoGenerateImageTagData(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Runs on the worker thread like all other device-facing reads in this class.
					value = Image_Auto_TagDataGenerated(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports the auto-size capability through Image_Auto_SizeAdjustment.
        /// </summary>
        public virtual bool GetCapAutoSize(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// The helper's bool result is returned as is; false is also what the caller
					// sees if the helper reports no support.
					value = Image_Auto_SizeAdjustment(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the colour capability as an int from Image_CapColor; the int is passed through
        /// without being decoded here.
        /// </summary>
        public virtual int GetCapColor(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Capability read, not the current colour; the current setting comes from the
					// one-argument Image_Color overload used by GetColor.
					value = Image_CapColor(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether concurrent MICR is supported, using the Micr_Concurrent overload that
        /// returns a value.
        /// </summary>
        public virtual bool GetCapConcurrentMICR(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// This overload answers the capability; the out-parameter overload used by
					// GetConcurrentMICR gives the current setting, so the two must not be swapped.
					value = Micr_Concurrent(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports crop-area capability via Image_Cropping.
        /// </summary>
        public virtual bool GetCapDefineCropArea(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Bool from the helper is returned directly, with no check against the
					// crop-area count.
					value = Image_Cropping(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the supported image formats as an int from Image_CapFormat, passed through
        /// unchanged.
        /// </summary>
        public virtual int GetCapImageFormat(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Executed on the worker thread; an exception from the helper is meant to
					// surface through the catch blocks below.
					value = Image_CapFormat(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether image tag data is supported, via Image_CapImageTagData.
        /// </summary>
        public virtual bool GetCapImageTagData(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Distinct from Image_Auto_TagDataGenerated used by
					// GetCapAutoGenerateImageTagData; one reports support for tag data, the other
					// automatic generation.
					value = Image_CapImageTagData(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports MICR device capability through Micr_MicrDevice.
        /// </summary>
        public virtual bool GetCapMICRDevice(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Session-scoped helper call; a different ConsumerID resolves a different
					// session and may get a different answer.
					value = Micr_MicrDevice(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether image files can be stored, via Image_StoreFile.
        /// </summary>
        public virtual bool GetCapStoreImageFiles(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Only the capability is read here; no file is written by this call.
					value = Image_StoreFile(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports validation capability through Micr_Validation.
        /// </summary>
        public virtual bool GetCapValidationDevice(
            string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Same worker-thread pattern as the other capability reads; the result is
					// returned unchanged.
					value = Micr_Validation(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the current colour setting as an int through the one-argument Image_Color
        /// overload.
        /// </summary>
        public virtual int GetColor(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// One-argument overload is the getter; SetColor uses the two-argument overload
					// with the same name.
					value = Image_Color(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the colour for this session through the two-argument Image_Color overload.
        /// </summary>
        public virtual void SetColor(
            string ConsumerID,
            int Color)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
                    // The int is passed on unchanged; any range check against the colour
                    // capability is left to Image_Color, and a PosControlException it throws
                    // becomes a fault below.
                    Image_Color(sessionContext, Color);
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the current concurrent MICR setting, as opposed to GetCapConcurrentMICR, which
        /// reads the capability.
        /// </summary>
        public virtual bool GetConcurrentMICR(
            string ConsumerID)
        {
            try
            {
                // The out argument overwrites this value inside the delegate; the initial false is
                // needed because the read after the delegate is outside it.
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// An out argument on a captured local is allowed here because value is a
					// variable in the enclosing method, not a parameter of the delegate.
					Micr_Concurrent(sessionContext, out value);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Turns concurrent MICR on or off for the session.
        /// </summary>
        public virtual void SetConcurrentMICR(
            string ConsumerID,
            bool ConcurrentMICR)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
                    // Third Micr_Concurrent overload, taking a bool, acts as the setter; overload
                    // resolution alone picks the setter over the getter.
                    Micr_Concurrent(sessionContext, ConcurrentMICR);
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns how many crop areas the session currently has, from Image_CropAreaCount.
        /// </summary>
        public virtual int GetCropAreaCount(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Returned as is; zero is a possible count and is not treated as an error
					// here.
					value = Image_CropAreaCount(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the document height for this session through Document_Height.
        /// </summary>
        public virtual int GetDocumentHeight(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// One-argument Document_Height is the getter; the two-argument form below sets
					// it.
					value = Document_Height(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets the document height; the int is passed through to Document_Height without any
        /// conversion here.
        /// </summary>
        public virtual void SetDocumentHeight(
            string ConsumerID,
            int DocumentHeight)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
                    // Any limit on DocumentHeight, such as a negative or oversized value, is up to
                    // Document_Height; a PosControlException from it becomes a fault.
                    Document_Height(sessionContext, DocumentHeight);
                }));
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Setter errors are mapped the same way as getter errors, so clients handle one
                // fault shape for both.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads the document width for this session through Document_Width, mirroring
        /// GetDocumentHeight.
        /// </summary>
        public virtual int GetDocumentWidth(
            string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(new TorteRo.Common.WorkerThreadHolder.TargetMethod(delegate()
                {
					// Width and height come from separate helpers, so reading one does not read or
					// change the other.
					value = Document_Width(sessionContext);
                }));
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)(Convert[pce.ErrorCode]), ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Non-device exceptions keep their original type and stack trace and are not
                // wrapped in a fault.
                throw;
            }
        }

    }
} // end namespace TorteRo.CheckScanner
