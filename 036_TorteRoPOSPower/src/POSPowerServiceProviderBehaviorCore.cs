/*
 * Exposes a power device to web service clients, keeping one session per ConsumerID. OpenSession
 * builds and registers a session context, and OpenDevice opens the device named by the endpoint's
 * settings. Each getter, setter and method then looks up the session and runs the device call on
 * that session's DeviceThread, copying the result out through a captured local.
 * PosControlException leaves as FaultException<UposException>, with codes and enums translated
 * through the static Convert table. Events reach the client either by a callback channel made in
 * OpenSession or by PollForUPOSEvent paired with SetEventResponse. CloseDevice and CloseSession
 * undo these steps through DisposeDevice.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using TorteRo.Common;

namespace TorteRo.POSPower
{
    /// <summary>
    /// POSPower ServiceProvider Behavior Module
    /// </summary>
    public class POSPowerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.POSPower.V1_3.POSPower, IDisposable
    {
        #region private field

        /// <summary>
        /// Returned as DeviceControlDescription. It is set once in the constructor and read without
        /// touching any device or session state, so it does not depend on a device being open.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned by GetDeviceControlVersion exactly as the constructor received it; no session
        /// changes it.
        /// </summary>
        private UnifiedPOS.POSPower.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// Version of the service contract itself. GetWSPOSVersion returns it without a ConsumerID
        /// and without any session lookup.
        /// </summary>
        private UnifiedPOS.POSPower.V1_3.UposVersion _wsposVersion;

        #endregion

        #region private constructor

        /// <summary>
        /// Being private, this stops code outside the class from building an instance without a
        /// timeout period, so every instance comes through the public constructor that passes
        /// providerSessionTimeoutCheckPeriod to the base class.
        /// </summary>
        private POSPowerServiceProviderBehaviorCore()
        {
        }

        #endregion

        #region public constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="deviceControlDescription"></param>
        /// <param name="deviceControlVersion"></param>
        /// <param name="wsposVersion"></param>
        /// <param name="providerSessionTimeoutCheckPeriod"></param>
        public POSPowerServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.POSPower.V1_3.UposVersion deviceControlVersion, UnifiedPOS.POSPower.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) :
            base(providerSessionTimeoutCheckPeriod)
        {
            // The three values are stored as given, with no null or range check. The getters below
            // return them unchanged for every session served by this instance.
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        #endregion

        #region public method

        #region Property

        /// <summary>
        /// CapFanAlarm property implementation
        /// </summary>
        public virtual bool GetCapFanAlarm(string ConsumerID)
        {
            // The device-backed getters and setters below share this shape: look up the session,
            // run the device access on that session's worker thread, then translate failures in
            // two catch blocks.
            try
            {
                // Preset so the local is definitely assigned. The delegate overwrites it, and it
                // is returned only after ExecuteOnWorkerThread has come back, so the code relies
                // on that call having run the delegate by then.
                bool value = false;
                // The session is found by ConsumerID before any device work. The context carries
                // the device, its worker thread, the event signals and the conversion settings
                // that later calls read.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The device is touched only from the session's DeviceThread, so calls arriving on
                // different service threads for one session all reach the device from that one
                // thread. The lambda captures value and sessionContext.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice throws a Closed PosControlException when the session
                    // has no device, so reading a property before OpenDevice or after CloseDevice
                    // ends in a Closed fault rather than a null reference.
                    value = this.ConcretizationDevice(sessionContext.Device).CapFanAlarm;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logged with the reflected method name before conversion, so the log keeps the
                // device's own message and error code even though the client sees the translated
                // form.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The device error code is boxed and looked up in Convert, then cast to the wire
                // ErrorCode. For example Microsoft ErrorCode.NotClaimed finds the entry yielding
                // UnifiedPOS ErrorCode.NotClaimed; ErrorCodeExtended and the message pass through
                // unchanged.
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged too, but it is not turned into a UposException
                // fault.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception object with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// CapHeatAlarm property implementation
        /// </summary>
        public virtual bool GetCapHeatAlarm(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Same worker-thread route as GetCapFanAlarm. A bool capability needs no table
                // lookup, so the device value crosses to the wire contract as is.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapHeatAlarm;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Built in the same shape as every other member's fault, so a client sees one
                // UposException form whichever property failed.
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                // Logged under this method's own name, which MethodBase.GetCurrentMethod resolves
                // here.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapQuickCharge property implementation
        /// </summary>
        public virtual bool GetCapQuickCharge(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // If the device throws while the delegate reads the property, value keeps false
                // but is never returned, because the exception leaves through the catch blocks
                // instead.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Each call reads the device afresh; nothing in this class caches capability
                    // values between calls.
                    value = this.ConcretizationDevice(sessionContext.Device).CapQuickCharge;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapShutdownPOS property implementation
        /// </summary>
        public virtual bool GetCapShutdownPOS(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Runs on the session's worker thread even though it only reads a capability,
                // keeping every device access on one thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device member is CapShutdownPos; only the letter case differs from the
                    // wire name used by this getter.
                    value = this.ConcretizationDevice(sessionContext.Device).CapShutdownPos;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapUPSChargeState property implementation
        /// </summary>
        public virtual int GetCapUPSChargeState(string ConsumerID)
        {
            try
            {
                // Starts at 0; the device enum read below replaces it before the return.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device enum is cast straight to int instead of going through Convert, so
                    // its numeric value reaches the client unchanged. Adding table entries for
                    // this enum would not change what this getter returns.
                    value = (int)this.ConcretizationDevice(sessionContext.Device).CapUpsChargeState;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The fault carries ErrorCodeExtended as the device set it, so any extended code
                // the device reports still reaches the client.
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// EnforcedShutdownDelayTime property implementation
        /// </summary>
        public virtual int GetEnforcedShutdownDelayTime(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The int is read on the worker thread and passed through with no unit conversion
                // or range check in this layer.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Paired with SetEnforcedShutdownDelayTime below; reading right after a
                    // successful set returns whatever the device now holds, not a value stored
                    // here.
                    value = this.ConcretizationDevice(sessionContext.Device).EnforcedShutdownDelayTime;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// EnforcedShutdownDelayTime property implementation
        /// </summary>
        public virtual void SetEnforcedShutdownDelayTime(string ConsumerID, int EnforcedShutdownDelayTime)
        {
            try
            {
                // Setters follow the getter pattern but return nothing. The parameter is captured
                // by the delegate and written on the worker thread.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Any range or state check on the new value is left to the device; a refusal
                    // arrives as PosControlException and becomes a fault below.
                    this.ConcretizationDevice(sessionContext.Device).EnforcedShutdownDelayTime = EnforcedShutdownDelayTime;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Setters fail the same way getters do, so a client cannot tell from the fault
                // shape whether a read or a write was refused.
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PowerFailDelayTime property implementation
        /// </summary>
        public virtual int GetPowerFailDelayTime(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // No setter for PowerFailDelayTime exists in this class, so clients can only
                // observe this value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Plain int copy from the device, with no scaling applied.
                    value = this.ConcretizationDevice(sessionContext.Device).PowerFailDelayTime;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// QuickChargeMode property implementation
        /// </summary>
        public virtual bool GetQuickChargeMode(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Read through the session's own device; two sessions on one service instance each
                // read their own device object.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Returned as the device reports it at call time.
                    value = this.ConcretizationDevice(sessionContext.Device).QuickChargeMode;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// QuickChargeTime property implementation
        /// </summary>
        public virtual int GetQuickChargeTime(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device int is returned with no unit change.
                    value = this.ConcretizationDevice(sessionContext.Device).QuickChargeTime;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// UPSChargeState property implementation
        /// </summary>
        public virtual int GetUPSChargeState(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Same worker-thread access as the capability getter for this value.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As in GetCapUPSChargeState, the enum is cast to int rather than mapped
                    // through Convert, so the client receives the device's numeric code.
                    value = (int)this.ConcretizationDevice(sessionContext.Device).UpsChargeState;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// BatteryCapacityRemaining property implementation
        /// </summary>
        public virtual int GetBatteryCapacityRemaining(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Runs on the worker thread like every device read here, so it waits behind any
                // device call already running for this session.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Raw int from the device; this layer does no clamping to a percentage range.
                    value = this.ConcretizationDevice(sessionContext.Device).BatteryCapacityRemaining;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// BatteryCriticallyLowThreshold property implementation
        /// </summary>
        public virtual int GetBatteryCriticallyLowThreshold(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Read of the threshold the set method below writes.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The value comes from the device at call time; the setter does not keep a
                    // copy for this getter to return.
                    value = this.ConcretizationDevice(sessionContext.Device).BatteryCriticallyLowThreshold;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// BatteryCriticallyLowThreshold property implementation
        /// </summary>
        public virtual void SetBatteryCriticallyLowThreshold(string ConsumerID, int BatteryCriticallyLowThreshold)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The captured argument is applied on the worker thread, not on the service thread
                // that received the request.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // This layer does not check CapVariableBatteryCriticallyLowThreshold before
                    // writing; whether the threshold can change is left to the device, which
                    // reports refusal by exception.
                    this.ConcretizationDevice(sessionContext.Device).BatteryCriticallyLowThreshold = BatteryCriticallyLowThreshold;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// BatteryLowThreshold property implementation
        /// </summary>
        public virtual int GetBatteryLowThreshold(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Plain int read of the low threshold, independent of the critically low one.
                    value = this.ConcretizationDevice(sessionContext.Device).BatteryLowThreshold;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// BatteryLowThreshold property implementation
        /// </summary>
        public virtual void SetBatteryLowThreshold(string ConsumerID, int BatteryLowThreshold)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Same write route as SetBatteryCriticallyLowThreshold.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CapVariableBatteryLowThreshold is not consulted first; any refusal must come
                    // from the device as a PosControlException.
                    this.ConcretizationDevice(sessionContext.Device).BatteryLowThreshold = BatteryLowThreshold;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapBatteryCapacityRemaining property implementation
        /// </summary>
        public virtual bool GetCapBatteryCapacityRemaining(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Tells the client whether BatteryCapacityRemaining is supported; this getter
                    // itself does not gate GetBatteryCapacityRemaining.
                    value = this.ConcretizationDevice(sessionContext.Device).CapBatteryCapacityRemaining;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapRestartPOS property implementation
        /// </summary>
        public virtual bool GetCapRestartPOS(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Capability read on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Device member CapRestartPos, returned unchanged; RestartPOS below does not
                    // check it.
                    value = this.ConcretizationDevice(sessionContext.Device).CapRestartPos;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapStandbyPOS property implementation
        /// </summary>
        public virtual bool GetCapStandbyPOS(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Device member CapStandbyPos; StandbyPOS below does not check it before
                    // calling the device.
                    value = this.ConcretizationDevice(sessionContext.Device).CapStandbyPos;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapSuspendPOS property implementation
        /// </summary>
        public virtual bool GetCapSuspendPOS(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Device member CapSuspendPos, passed through as a bool.
                    value = this.ConcretizationDevice(sessionContext.Device).CapSuspendPos;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapVariableBatteryCriticallyLowThreshold property implementation
        /// </summary>
        public virtual bool GetCapVariableBatteryCriticallyLowThreshold(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reports whether the critically low threshold may be changed;
                    // SetBatteryCriticallyLowThreshold does not read it.
                    value = this.ConcretizationDevice(sessionContext.Device).CapVariableBatteryCriticallyLowThreshold;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapVariableBatteryLowThreshold property implementation
        /// </summary>
        public virtual bool GetCapVariableBatteryLowThreshold(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reports whether the low threshold may be changed; SetBatteryLowThreshold
                    // does not read it.
                    value = this.ConcretizationDevice(sessionContext.Device).CapVariableBatteryLowThreshold;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PowerSource property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.PowerSource GetPowerSource(string ConsumerID)
        {
            try
            {
                // A wire enum cannot start from false, so the local starts at the literal 0, which
                // C# converts implicitly to any enum type.
                UnifiedPOS.POSPower.V1_3.PowerSource value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The table lookup below also runs on the worker thread, inside the same delegate
                // as the device read.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device enum is boxed, looked up in Convert and cast to the wire type.
                    // For example device PowerSource.Battery finds the entry yielding UnifiedPOS
                    // PowerSource.Battery. A value missing from the table throws
                    // KeyNotFoundException, which leaves through the general catch.
                    value = (UnifiedPOS.POSPower.V1_3.PowerSource)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).PowerSource];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapPowerReporting property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                // Starts at 0 for the same reason as in GetPowerSource.
                UnifiedPOS.POSPower.V1_3.PowerReporting value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Convert holds None, Standard and Advanced in both directions for
                    // PowerReporting, so each of those device values has a wire counterpart.
                    value = (UnifiedPOS.POSPower.V1_3.PowerReporting)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapStatisticsReporting property implementation
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Bool capability returned without translation.
                    value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapUpdateStatistics property implementation
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Returned unchanged; this class offers UpdateStatistics whatever the value,
                    // and the device decides the outcome.
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CheckHealthText property implementation
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                // Starts as null, so a null string from the device is also returned as null.
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Holds the text the device produced for its latest health check; CheckHealth
                    // below is what asks the device to run one.
                    value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Claimed property implementation
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Read per session, so each session reports the claim state of its own device
                // object.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // GetEncryptedClaimedConsumerID reads this same device property across all
                    // sessions to find the claim holder.
                    value = this.ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DeviceEnabled property implementation
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Returns the device's current enabled state, read at call time.
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DeviceEnabled property implementation
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Enabling and disabling run on the worker thread like any other write.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // If the device refuses the change, for instance because of its claim or open
                    // state, it throws PosControlException, which becomes the matching fault with
                    // the device's code.
                    this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// FreezeEvents property implementation
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads the device's current event freeze setting. Release and DisposeDevice
                    // also change this setting while they run.
                    value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// FreezeEvents property implementation
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The new freeze setting is applied on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Release saves this value, freezes events while it works and then restores
                    // the saved value, so a value set here is still in place after a Release.
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PowerNotify property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Starts at 0 because a wire enum is needed before the device value is known.
                UnifiedPOS.POSPower.V1_3.PowerNotification value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Disabled and Enabled are the two PowerNotification entries in Convert in
                    // each direction.
                    value = (UnifiedPOS.POSPower.V1_3.PowerNotification)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PowerNotify property implementation
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.POSPower.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The wire value is translated inside the delegate, so a missing table entry also
                // surfaces through the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Translated the other way from the getter: the wire value is boxed, looked up
                    // and cast to the device enum, for example UnifiedPOS Enabled to Microsoft
                    // Enabled.
                    this.ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)POSPowerServiceProviderBehaviorCore.Convert[PowerNotify];
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PowerState property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.POSPower.V1_3.PowerState value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Convert maps all five power states each way: Online, Off, Offline,
                    // OffOffline and Unknown.
                    value = (UnifiedPOS.POSPower.V1_3.PowerState)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// State property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                // Starts at 0 and is replaced by the translated device state.
                UnifiedPOS.POSPower.V1_3.ControlState value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Convert maps Closed, Idle, Busy and Error each way; a device that has been
                    // opened but is not busy typically yields Idle here.
                    value = (UnifiedPOS.POSPower.V1_3.ControlState)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapCompareFirmwareVersion property implementation
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Bool passed through; CompareFirmwareVersion below does not consult it.
                    value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CapUpdateFirmware property implementation
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Bool passed through; UpdateFirmware below calls the device without checking
                    // it.
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DeviceControlDescription property implementation
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // The lookup result is not used, but the call still runs, so this ConsumerID goes
            // through the same session lookup as the device-backed getters before the stored value
            // is returned.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // No worker thread or device is involved, so this answers even when the session has no
            // open device.
            return this._deviceControlDescription;
        }

        /// <summary>
        /// DeviceControlVersion property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // Session lookup kept for the same reason as in GetDeviceControlDescription; its
            // result is discarded.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // The constructor's value, returned the same for every session.
            return this._deviceControlVersion;
        }

        /// <summary>
        /// DeviceServiceDescription property implementation
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Unlike DeviceControlDescription, which is fixed in this class, the service
                // description comes from the open device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The wire name DeviceServiceDescription maps to the device's
                    // ServiceObjectDescription.
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DeviceServiceVersion property implementation
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Starts at 0.0.0 so the local is assigned; the device's System.Version replaces
                // it on the worker thread.
                Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UnifiedPOS.POSPower.V1_3.UposVersion()
                {
                    Build = value.Build,
                    Major = value.Major,
                    Minor = value.Minor
                };
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PhysicalDeviceDescription property implementation
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // PhysicalDeviceDescription maps to the device's DeviceDescription.
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// PhysicalDeviceName property implementation
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // PhysicalDeviceName maps to the device's DeviceName, which need not equal the
                    // configured sessionContext.DeviceName used to open it.
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// get EncryptedClaimedConsumerID
        /// </summary>
        /// <returns></returns>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            // Scans every registered session to find the one whose device reports Claimed, and
            // returns that session's ID in encrypted form, or null if none does. It takes no
            // ConsumerID because it looks across all sessions.
            try
            {
                // IDs of every session the base class knows. Sessions may be opened or closed by
                // other calls while the loop below walks this collection.
                ICollection<string> ids = this.GetAllSessionIDs();
                string claimedConsumerID = null;
                // Set when the walk has to begin again; the do-while repeats a full pass while it
                // is true.
                bool restartEnumeration;

                do
                {
                    // Cleared at the top of each pass, so a pass that gets through without a
                    // restart ends the loop.
                    restartEnumeration = false;
                    foreach (string id in ids)
                    {
                        try
                        {
                            // An ID can be listed and then removed before this lookup; the
                            // KeyNotFoundException catch below skips such an ID instead of failing
                            // the whole scan.
                            ISessionContext sessionContext = this.GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                // Claimed is read on that session's own worker thread, as every
                                // device access here is. A session without an open device throws
                                // Closed from ConcretizationDevice, and the PosControlException
                                // catch skips it.
                                if (this.ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    // Written inside the delegate and checked right after the
                                    // worker call, so this relies on ExecuteOnWorkerThread having
                                    // run the delegate before it returns.
                                    claimedConsumerID = id;
                                }
                            });
                            // Stops at the first claimed session found in enumeration order.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // Changing a collection while a foreach walks it makes the enumerator
                            // throw InvalidOperationException. Any InvalidOperationException
                            // raised inside this try restarts the scan from the first ID instead
                            // of failing the call.
                            restartEnumeration = true;
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                        }
                    }
                } while (restartEnumeration);

                // Stays null when no session reported Claimed, including when there are no
                // sessions at all.
                if (claimedConsumerID != null)
                {
                    // The plain ID is not returned; the base class encrypts it before it leaves
                    // the service.
                    return base.EncryptConsumerID(claimedConsumerID);
                }
                return null;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region Open / Close methods

        /// <summary>
        /// Opens a Session.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // Creates the session for ConsumerID, optionally with a callback channel to the
            // client, copies per-device settings from the endpoint configuration and registers the
            // session. A device is opened later by OpenDevice.
            try
            {
                // Handed to CreateSessionContext. The event handlers, PollForUPOSEvent and
                // SetEventResponse choose between callback and polling by whether the session's
                // ConsumerEventPort is null; with no EndpointAddress no channel is created here.
                UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent deviceEvents = null;
                if (EndpointAddress != null)
                {
                    // The client binding comes from the configuration entry named
                    // POSPowerEventPort; only the address is supplied by the caller.
                    ChannelFactory<UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent> deviceEventsCreator = new ChannelFactory<UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent>("POSPowerEventPort", new EndpointAddress(EndpointAddress));
                    // Creating the channel does not contact the client. An unreachable address
                    // first shows up when an event is sent, where TimeoutException and
                    // EndpointNotFoundException cause retries.
                    deviceEvents = deviceEventsCreator.CreateChannel();
                }

                ISessionContext sessionContext = this.CreateSessionContext(ConsumerID, deviceEvents);
                // These five handlers are the ones CloseSessionResources later passes back to
                // CloseSessionBase, so the two lists must stay in step.
                sessionContext.ServiceDirectIOEvent += new EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<Microsoft.PointOfService.DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

                // OperationContext.Current is only set while a WCF operation runs, so this must be
                // called as a service operation. The host endpoint whose address matches the
                // address the request arrived on supplies the settings.
                foreach (var endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // If the matching endpoint has no ConfigDeviceBehavior, the context keeps
                        // whatever settings CreateSessionContext gave it.
                        ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            // DeviceName is the name OpenDevice later passes to
                            // OpenDeviceInSessionContext.
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Positive values are multiplied by 1000 and zero or negative ones
                            // kept as they are, so a configured 30 becomes 30000 while -1 stays
                            // -1. PollForUPOSEvent waits with this value.
                            sessionContext.EventPollingTimeout = (configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout);
                            // Same scaling, for example 10 becomes 10000. The polling-path event
                            // handlers wait this long for SetEventResponse before giving up.
                            sessionContext.EventResponseTimeout = (configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout);
                            // Read by the ARTS binary string conversions in DirectIO and in the
                            // DirectIO event paths.
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }

                // Registered last, so a failure in any step above leaves no session in the table
                // under this ConsumerID.
                this.AddSession(ConsumerID, sessionContext);
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// open device
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // The session must already exist; OpenDevice does not create one.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Opening runs on the worker thread, the same thread every later device access for
                // this session uses.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device named by the endpoint's ConfigDeviceBehavior is created, opened,
                    // and its events are passed to the session; DisposeDevice takes them off.
                    base.OpenDeviceInSessionContext(sessionContext, "POSPower", sessionContext.DeviceName);
                    // Relies on OpenDeviceInSessionContext having put a device in
                    // sessionContext.Device; otherwise ConcretizationDevice throws the Closed
                    // error and no handlers are attached.
                    this.ConcretizationDevice(sessionContext.Device).Open();
                    // Only DirectIO and StatusUpdate device events are hooked here, and
                    // DisposeDevice unhooks exactly these two.
                    this.ConcretizationDevice(sessionContext.Device).DirectIOEvent += new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                    this.ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// close device handle
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // DisposeDevice runs on the worker thread, so closing is done from the same
                    // thread as every other device call for this session. The session itself stays
                    // registered.
                    this.DisposeDevice(sessionContext);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// close  session
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // Looked up before anything is torn down, so the session lookup can fail before
                // any state changes.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Unlike CloseDevice, this is not wrapped in ExecuteOnWorkerThread; DisposeDevice
                // is called directly from the service thread.
                CloseSessionResources(sessionContext);
                // The context leaves the table only after its device is closed and handlers
                // detached; if CloseSessionResources throws, the session stays registered.
                this.RemoveSessionContext(ConsumerID);
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region method

        /// <summary>
        /// ShutdownPOS method implementation.
        /// </summary>
        public virtual void ShutdownPOS(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CapShutdownPOS is not checked first; any refusal has to come from the device
                    // as a PosControlException.
                    this.ConcretizationDevice(sessionContext.Device).ShutdownPos();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// RestartPOS method implementation.
        /// </summary>
        public virtual void RestartPOS(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As with ShutdownPOS, no capability check happens in this layer before the
                    // device call.
                    this.ConcretizationDevice(sessionContext.Device).RestartPos();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// StandbyPOS method implementation.
        /// </summary>
        public virtual void StandbyPOS(string ConsumerID, UnifiedPOS.POSPower.V1_3.SystemStateChangeReason Reason)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reason is mapped through Convert. The table has only wire-to-device entries
                    // for Allow, Deny and Request, so any other value throws KeyNotFoundException
                    // on the worker thread.
                    this.ConcretizationDevice(sessionContext.Device).StandbyPos((Microsoft.PointOfService.SystemStateChangeReason)POSPowerServiceProviderBehaviorCore.Convert[Reason]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// SuspendPOS method implementation.
        /// </summary>
        public virtual void SuspendPOS(string ConsumerID, UnifiedPOS.POSPower.V1_3.SystemStateChangeReason Reason)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Same reason mapping as StandbyPOS; the device call runs only after the
                    // lookup succeeds.
                    this.ConcretizationDevice(sessionContext.Device).SuspendPos((Microsoft.PointOfService.SystemStateChangeReason)POSPowerServiceProviderBehaviorCore.Convert[Reason]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CheckHealth method implementation.
        /// </summary>
        public virtual void CheckHealth(string ConsumerID, UnifiedPOS.POSPower.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Level crosses via Convert, for example wire Internal to device Internal. The
                    // result text is read afterwards through GetCheckHealthText.
                    this.ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)POSPowerServiceProviderBehaviorCore.Convert[Level]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Claim method implementation.
        /// </summary>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Timeout is passed to the device as given. The worker thread stays busy for
                    // as long as the device's Claim takes.
                    this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DirectIO method implementation.
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Starts empty and is replaced by the device's result. Its Object is cast to
                // string when the reply is built.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Obj arrives in wire form and must be a string. It is converted to the
                    // device's string form using the session's legacy flag and code page setting.
                    string ObjConverted = (string)Obj;
                    string ObjDevice = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, ObjConverted);
                    // Command and Data pass to the device unchanged; only the object payload is
                    // converted.
                    value = this.ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ObjDevice);
                });
                // Built on the calling thread after the worker returns. The device's Object goes
                // back through ConvertStringToARTSBinary, the inverse of the step above, so the
                // client sends and receives the same wire form.
                return new UnifiedPOS.POSPower.V1_3.DirectIOData()
                {
                    Data = value.Data,
                    Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
                };
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Release method implementation.
        /// </summary>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The caller's FreezeEvents setting is saved first so it can be put back
                    // whatever Release does.
                    bool FreezeEventsSaved = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    // Events are frozen before the claim is given up, so the device should not
                    // start delivering new events during the release.
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    // Called between freezing and releasing, the same order DisposeDevice uses
                    // before Close.
                    base.WaitForEventHandlerReturned(sessionContext);
                    try
                    {
                        this.ConcretizationDevice(sessionContext.Device).Release();
                        // Runs only when Release returns normally; an exception from Release skips
                        // it and goes straight to the finally block.
                        base.DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        // Runs even when Release throws, so a failed release does not leave events
                        // frozen.
                        this.ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEventsSaved;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// ResetStatistics method implementation.
        /// </summary>
        public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.POSPower.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Fetched once for all the calls below; a Closed exception here comes before
                    // any statistic name is read.
                    Microsoft.PointOfService.PosPower device = this.ConcretizationDevice(sessionContext.Device);
                    List<string> StatisticNames = new List<string>();
                    // Only each entry's Name is used when resetting; values are ignored.
                    foreach (UnifiedPOS.POSPower.V1_3.Statistic st in StatisticsBuffer)
                    {
                        StatisticNames.Add(st.Name);
                    }
                    // The count picks the device overload: zero names reset everything, one name
                    // is examined further, and more names go as an array. For example names A and
                    // B go to ResetStatistics(string[]).
                    switch (StatisticNames.Count)
                    {
                        case 0:
                            // An empty buffer calls the parameterless overload.
                            device.ResetStatistics();
                            break;
                        case 1:
                            string StatisticName = StatisticNames[0];
                            switch (StatisticName)
                            {
                                // A lone empty name maps to all categories, M_ to manufacturer
                                // statistics and U_ to UnifiedPOS statistics; any other single
                                // name resets just that statistic. For example a buffer with one
                                // entry named U_ resets the Upos category.
                                case "":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    device.ResetStatistic(StatisticName);
                                    break;
                            }
                            break;
                        default:
                            // With two or more names, the empty name and the M_ and U_ markers get
                            // no special handling; they reach the device as plain names.
                            device.ResetStatistics(StatisticNames.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// RetrieveStatistics method implementation.
        /// </summary>
        public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.POSPower.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // Filled on the worker thread with the device's statistics text and returned as
                // received.
                string res = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.PosPower device = this.ConcretizationDevice(sessionContext.Device);
                    List<string> StatisticNames = new List<string>();
                    // As in ResetStatistics, only the names are taken from the buffer.
                    foreach (UnifiedPOS.POSPower.V1_3.Statistic st in StatisticsBuffer)
                    {
                        StatisticNames.Add(st.Name);
                    }
                    // Same dispatch as ResetStatistics: no names retrieves everything, a single
                    // empty name, M_ or U_ selects a category, any other single name one
                    // statistic, and several names use the array overload.
                    switch (StatisticNames.Count)
                    {
                        case 0:
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            string StatisticName = StatisticNames[0];
                            switch (StatisticName)
                            {
                                case "":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    // A single name without a category marker uses the singular
                                    // RetrieveStatistic call.
                                    res = device.RetrieveStatistic(StatisticName);
                                    break;
                            }
                            break;
                        default:
                            res = device.RetrieveStatistics(StatisticNames.ToArray());
                            break;
                    }
                });
                // Read after the worker call returns, so it holds the device's answer for
                // whichever branch ran.
                return res;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// UpdateStatistics method implementation.
        /// </summary>
        public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.POSPower.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.PosPower device = this.ConcretizationDevice(sessionContext.Device);
                    // Each wire entry becomes a device Statistic with both name and value; unlike
                    // reset and retrieve, the values matter here.
                    List<Microsoft.PointOfService.Statistic> Statistics = new List<Microsoft.PointOfService.Statistic>();
                    foreach (UnifiedPOS.POSPower.V1_3.Statistic st in StatisticsBuffer)
                    {
                        Statistics.Add(new Microsoft.PointOfService.Statistic(st.Name, st.Value));
                    }
                    // Dispatches on the entry count, as ResetStatistics does.
                    switch (Statistics.Count)
                    {
                        case 0:
                            // An empty buffer still goes to the array overload, with zero entries,
                            // rather than to a parameterless call.
                            device.UpdateStatistics(Statistics.ToArray());
                            break;
                        case 1:
                            Microsoft.PointOfService.Statistic st = Statistics[0];
                            switch (st.Name)
                            {
                                // A single entry named with a category marker sets every statistic
                                // in that category to the entry's value. For example name M_ with
                                // value 0 updates all manufacturer statistics to 0.
                                case "":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, st.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, st.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, st.Value);
                                    break;
                                default:
                                    // Any other single name updates just that statistic.
                                    device.UpdateStatistic(st.Name, st.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries go as one array, names taken literally.
                            device.UpdateStatistics(Statistics.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CompareFirmwareVersion method implementation.
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Stays Unknown unless the callback below assigns a device result.
                UnifiedPOS.POSPower.V1_3.CompareFirmwareResult result = UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Unknown;
                // FirmwareFileName is handed to UriToTempFileHelper, whose delegate receives a
                // temporary file name; the device works on that file, not on the name the caller
                // sent.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName)
                {
                    // The session lookup happens inside the callback, so the ConsumerID is checked
                    // only once the helper has produced the file.
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The temporary name is recorded in the session before the device reads
                        // it, so it is on the list even if the comparison throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The device's result is mapped through Convert, for example device Newer
                        // to wire Newer.
                        result = (UnifiedPOS.POSPower.V1_3.CompareFirmwareResult)POSPowerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// UpdateFirmware method implementation.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Same temporary-file route as CompareFirmwareVersion, except that false is passed
                // as the helper's second argument.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // Recorded in the session before the update starts, as in
                        // CompareFirmwareVersion.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // UpdateFirmware is called without checking CapUpdateFirmware; the device
                        // reports any refusal.
                        this.ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region WSPOS method

        /// <summary>
        /// WSPOS get version method
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.UposVersion GetWSPOSVersion()
        {
            // Needs no session or device: the contract version fixed at construction.
            return this._wsposVersion;
        }

        #endregion

        #endregion

        #region event handler

        /// <summary>
        /// SessionContext_ServiceDataEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // Handles a data event raised by the session. Like the other handlers, it either
            // pushes the event to the client's callback channel or parks it for PollForUPOSEvent,
            // and it logs rather than throws.
            try
            {
                // The sender is the session context that raised the event, not the device itself.
                ISessionContext sessionContext = sender as ISessionContext;
                // True for the handler's whole run, including the waits below; the finally block
                // clears it.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // A non-null ConsumerEventPort means callback mode; otherwise the event is handed
                // to the polling path below.
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // Delivery runs on a separate thread that this handler joins right away, so
                    // the caller that raised the event stays blocked until delivery and any
                    // retries end.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        // The loop repeats only when a catch below sets this flag.
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                // Only network timeouts and an unreachable endpoint are retried;
                                // any other exception ends delivery without a retry.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    // Closing the session ends the retries, so a client that went
                                    // away does not keep this thread looping.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // One second between attempts; while the session stays
                                        // open the number of retries has no upper bound.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    // Join makes the thread's work synchronous with the handler despite running on
                    // another thread.
                    eventRaiser.Join();
                }
                else
                {
                    // Polling path: the args are stored, a waiting PollForUPOSEvent is woken, and
                    // then this thread waits for SetEventResponse.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The wait's result is not checked; after EventResponseTimeout the handler
                    // simply returns.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                // Both catches only log, so no exception escapes to the code that raised the
                // event.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // Fetched again because the try block's local is out of scope here.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// SessionContext_ServiceDirectIOEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            // Handles a DirectIO event, whose Data and Object can be changed by the client and
            // handed back to the device.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Set before either delivery path starts.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // Sends the event to the client on a joined thread, with the same retry rules
                    // as the other handlers.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                                // Cleared at the start of each attempt, so a successful send ends
                                // the loop.
                                keepRetryingEvent = false;
                                string ObjDevice = (string)e.Object;
                                // The device's string payload is turned into wire form before
                                // sending, as the DirectIO method does for its reply.
                                string ObjConverted= this.ConvertStringToARTSBinary(sessionContext.IsLegacySO,sessionContext.CodePageConversion,ObjDevice);
                                // A blocking call to the client, whose reply carries the Data and
                                // object the client wants the device to receive.
                                UnifiedPOS.POSPowerEvents.V1_3.DirectIOData reply = consumerEventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, ObjConverted);
                                // Writing into e makes the client's answer visible to the device
                                // once this handler returns, since DirectIO event data is passed
                                // in both directions.
                                e.Data = reply.Data;
                                // The reply object is converted from wire form back to the
                                // device's string form, as in the polling path.
                                e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)reply.Obj);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    // A closed session abandons delivery; e then keeps whatever it
                                    // held when the failed attempt stopped.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Waits one second before sending again.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    eventRaiser.Join();
                }
                else
                {
                    // The polling path stores the same args object whose Data and Object are
                    // overwritten below.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Data and Object are overwritten only when the client answered within
                    // EventResponseTimeout; on a timeout the device sees the event's original
                    // values.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // DeviceEventResponse holds what SetEventResponse stored after checking
                        // the event type and EventID.
                        UnifiedPOS.POSPower.V1_3.DirectIOData Response = sessionContext.DeviceEventResponse as UnifiedPOS.POSPower.V1_3.DirectIOData;
                        e.Data = Response.Data;
                        // The client's object comes back in wire form and is converted to the
                        // device's string form, the same step as in the callback path.
                        e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Response.Obj);
                    }
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Cleared whatever happened above, so the busy flag never stays set after the
                // handler ends.
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// SessionContext_ServiceErrorEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            // Handles a device error event. The ErrorResponse in the args is what the device acts
            // on once the handler returns.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Set before delivery begins, like every handler here.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // The delivery thread is joined, so the error response is decided before this
                    // handler returns.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                // Same retry rule: timeouts and missing endpoints retry, other
                                // failures stop.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // When delivery is abandoned because the session closed,
                                        // the error is answered with Clear.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // Sleeps one second, then tries again.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    eventRaiser.Join();
                }
                else
                {
                    // Parks the error for PollForUPOSEvent and wakes any poll waiting for it.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // A timely SetEventResponse leaves ErrorResponse as the args already hold it;
                    // a timeout sets Clear.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // Returning from inside the try still runs the finally block, so the busy
                        // flag is cleared on both branches.
                        return;
                    }
                    else
                    {
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                        return;
                    }
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                // Logged and not rethrown, so the device gets back whatever ErrorResponse the args
                // hold at that point.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// SessionContext_ServiceOutputCompleteEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            // Handles an output-complete event by the same callback-or-polling choice as the other
            // handlers.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked before delivery, cleared in finally.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // Delivery on a thread that is started and joined below.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                // Only transient network failures are retried.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    // Retries stop once the session is closed.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    eventRaiser.Join();
                }
                else
                {
                    // Stored for PollForUPOSEvent, which returns the next event to the polling
                    // client.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Blocks this thread until the client calls SetEventResponse or
                    // EventResponseTimeout passes, whichever comes first.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// SessionContext_ServiceStatusUpdateEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            // Handles a status update, the one event besides DirectIO that OpenDevice hooks on the
            // device itself.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked busy before delivery.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // Pushes the status to the client on a joined thread.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                                // Cleared first, so a send that succeeds ends the loop.
                                keepRetryingEvent = false;
                                // Sends the status code with source and timestamp; nothing comes
                                // back from the client to the device.
                                consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception ex)
                            {
                                // A timeout or missing endpoint causes a retry; anything else ends
                                // delivery.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // One-second pause between attempts.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    eventRaiser.Join();
                }
                else
                {
                    // Stored so PollForUPOSEvent can build a StatusUpdateEvent from it.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // SetEventResponse checks a StatusUpdateEventResponse against this event's
                    // EventId before signalling this wait.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// SessionContext_ServiceTransitionEvent event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            // Handles a transition event with the same two delivery paths and error handling as
            // the other handlers.
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked busy for the whole handler.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent consumerEventPort = this.ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                    // Delivery thread, joined below.
                    Thread eventRaiser = new Thread(delegate()
                    {
                        bool keepRetryingEvent = false;
                        do
                        {
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                // Network timeouts and unreachable endpoints are retried.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    keepRetryingEvent = true;
                                    // Ends the retries once the session is closed.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (keepRetryingEvent);
                    });
                    eventRaiser.Start();
                    eventRaiser.Join();
                }
                else
                {
                    // Stored for the polling client.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits at most EventResponseTimeout for SetEventResponse.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Busy flag cleared on every exit path.
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Get one event when previously an event has occurred.
        /// </summary>
        public virtual UnifiedPOS.POSPower.V1_3.POSPowerEvent PollForUPOSEvent(string ConsumerID)
        {
            // Long poll for one event in polling mode. It waits for a device event, a newer poll
            // on the same session, or EventPollingTimeout, and returns the converted event or
            // null.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // A session with a callback channel already receives events by push, so polling is
                // refused with Illegal.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                        new UnifiedPOS.POSPower.V1_3.UposException()
                        {
                            ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                        },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }

                // The lock on the context serialises polls that overlap on this check.
                lock (sessionContext)
                {
                    // Another poll is already waiting on this session.
                    if (sessionContext.IsPollingNow)
                    {
                        // Wakes the older poll: its WaitForAny returns index 1 and it gives up
                        // with null.
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // Waits, at most EventPollingTimeout, for the older poll's finally block
                        // to signal that it has ended.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }

                // Marks this call as the active poll, so a later poll will supersede it as
                // described above.
                sessionContext.IsPollingNow = true;
                // Index 0 is a device event and index 1 a newer poll; the order matters because
                // the code below reads WaitForAny's result as one of these two indices.
                IEventWait[] waits = new IEventWait[2];
                waits[0] = sessionContext.DeviceEventHappened;
                waits[1] = sessionContext.OtherPollForUPOSEventCalled;

                // For example, with poll A waiting, poll B arrives and signals the second entry; A
                // gets 1 and returns null, then B waits on its own.
                int WaitForAnyIndex = sessionContext.DeviceEventHappened.WaitForAny(waits, sessionContext.EventPollingTimeout);
                try
                {
                    // Any index other than 0 means a timeout or a newer poll, and the caller gets
                    // null rather than a fault.
                    if (WaitForAnyIndex != 0)
                    {
                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // The event type decides which member of the reply is filled; the args were
                    // stored by the polling path of a handler above.
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        Microsoft.PointOfService.DirectIOEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

                        // create temporary structures for filling in from the event
                        UnifiedPOS.POSPower.V1_3.POSPowerEvent ReplyingEvent = new UnifiedPOS.POSPower.V1_3.POSPowerEvent();
                        ReplyingEvent.DirectIOEvent = new UnifiedPOS.POSPower.V1_3.DirectIOEvent();
                        // Source is the device object's ToString, the same value the callback path
                        // sends.
                        ReplyingEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
                        ReplyingEvent.DirectIOEvent.EventID = DeviceEvent.EventId;
                        ReplyingEvent.DirectIOEvent.TimeStamp = DeviceEvent.TimeStamp;
                        ReplyingEvent.DirectIOEvent.EventNumber = DeviceEvent.EventNumber;
                        ReplyingEvent.DirectIOEvent.Data = DeviceEvent.Data;
                        // The device's object payload is converted to wire form here, as in the
                        // callback path.
                        ReplyingEvent.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)DeviceEvent.Object);
                        return ReplyingEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        Microsoft.PointOfService.DataEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;

                        UnifiedPOS.POSPower.V1_3.POSPowerEvent ReplyingEvent = new UnifiedPOS.POSPower.V1_3.POSPowerEvent();

                        return ReplyingEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        Microsoft.PointOfService.DeviceErrorEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;

                        UnifiedPOS.POSPower.V1_3.POSPowerEvent ReplyingEvent = new UnifiedPOS.POSPower.V1_3.POSPowerEvent();

                        return ReplyingEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        Microsoft.PointOfService.OutputCompleteEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;

                        UnifiedPOS.POSPower.V1_3.POSPowerEvent ReplyingEvent = new UnifiedPOS.POSPower.V1_3.POSPowerEvent();

                        return ReplyingEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        // A status update is returned with its code, source, EventId and
                        // timestamp; its EventId is what SetEventResponse later compares.
                        Microsoft.PointOfService.StatusUpdateEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                        UnifiedPOS.POSPower.V1_3.POSPowerEvent ReplyingEvent = new UnifiedPOS.POSPower.V1_3.POSPowerEvent();
                        ReplyingEvent.StatusUpdateEvent = new UnifiedPOS.POSPower.V1_3.StatusUpdateEvent();
                        ReplyingEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        ReplyingEvent.StatusUpdateEvent.EventID = DeviceEvent.EventId;
                        ReplyingEvent.StatusUpdateEvent.TimeStamp = DeviceEvent.TimeStamp;
                        ReplyingEvent.StatusUpdateEvent.Status = DeviceEvent.Status;
                        return ReplyingEvent;
                    }
                    else
                    {
                        // Args of any other type are reported to the client as a Failure fault.
                        throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                            new UnifiedPOS.POSPower.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Failure
                            },
                            "Invalid Device Event type.",
                            new FaultCode("Server"));
                    }
                }
                finally
                {
                    // Cleared on every exit, so the next poll does not see this one as active.
                    sessionContext.IsPollingNow = false;
                    // Only a poll superseded by a newer one signals; the newer call is waiting on
                    // PreviousPollForUPOSEventEnded.
                    if (WaitForAnyIndex == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception e)
            {
                // Faults built above, and any other exception, are logged and rethrown unchanged.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Return the DeviceEvent event response.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.POSPower.V1_3.POSPowerEventResponse Response)
        {
            // Answers the event a polling client received, then releases the device-thread handler
            // waiting in the polling path.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // As with polling, responses are refused on a session with a callback channel.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                        new UnifiedPOS.POSPower.V1_3.UposException()
                        {
                            ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                        },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }

                // The response must name the same kind of event the session is holding.
                if (Response.DirectIOEventResponse != null)
                {
                    // The stored args are checked by type; a mismatch gives a null here.
                    Microsoft.PointOfService.DirectIOEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;

                    // A DirectIO response while no DirectIO event is pending is refused.
                    if (DeviceEvent == null)
                    {
                        throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                            new UnifiedPOS.POSPower.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                            },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    else if (Response.DirectIOEventResponse.EventID != DeviceEvent.EventId)
                    {
                        // Mismatched IDs are refused, so a late answer to an older event cannot
                        // overwrite the pending one. For example, a pending event with EventId 7
                        // and a response with EventID 8 give Invalid EventID, and the handler
                        // later times out.
                        throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                            new UnifiedPOS.POSPower.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                            },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }

                    // Stored before the signal below, so the DirectIO handler finds it as soon as
                    // its wait ends.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    Microsoft.PointOfService.StatusUpdateEventArgs DeviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;

                    // Refused unless a status update is the pending event.
                    if (DeviceEvent == null)
                    {
                        throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                            new UnifiedPOS.POSPower.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                            },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    else if (Response.StatusUpdateEventResponse.EventID != DeviceEvent.EventId)
                    {
                        throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                            new UnifiedPOS.POSPower.V1_3.UposException()
                            {
                                ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                            },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }

                }
                else
                {
                    // A response with neither member set is refused.
                    throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                        new UnifiedPOS.POSPower.V1_3.UposException()
                        {
                            ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                        },
                        "Invalid EventResponse argument.",
                        new FaultCode("Server"));
                }

                // Wakes the handler waiting on SetEventResponseCalled; every path that reaches
                // this line has passed the checks above.
                sessionContext.SetEventResponseCalled.Signal();

            }
            catch (Exception e)
            {
                // Logged and rethrown, including the faults built above.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region implementation method

        /// <summary>
        /// dispose method to clean up the resource.
        /// </summary>
        public override void Dispose()
        {
            // Only the base class's Dispose is called.
            base.Dispose();
        }

        /// <summary>
        /// validate sessionID method implementation.
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="throwWhenExistId"></param>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // First the format check, then one of two existence checks chosen by throwWhenExistId.
            if (!base.IsValidSessionID(consumerID))
            {
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                    },
                    "Invalid sessionID.",
                    new FaultCode("Server"));
            }

            // With throwWhenExistId true the ID must be new: an ID already in use gives Duplicated
            // sessionID.
            if (throwWhenExistId)
            {
                if (base.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                        new UnifiedPOS.POSPower.V1_3.UposException()
                        {
                            ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                        },
                        "Duplicated sessionID.",
                        new FaultCode("Server"));
                }
            }
            else
            {
                // Otherwise the ID must belong to an active session, or the call fails with Not
                // Active sessionID.
                if (!base.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                        new UnifiedPOS.POSPower.V1_3.UposException()
                        {
                            ErrorCode = UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal
                        },
                        "Not Active sessionID.",
                        new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// close session resources 
        /// </summary>
        /// <param name="sessionContext"></param>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is closed first, while the session's handlers are still attached.
            this.DisposeDevice(sessionContext);
            // Receives the same five handlers OpenSession attached to the context.
            base.CloseSessionBase(sessionContext, this.SessionContext_ServiceDataEvent
                                                , this.SessionContext_ServiceDirectIOEvent
                                                , this.SessionContext_ServiceErrorEvent
                                                , this.SessionContext_ServiceOutputCompleteEvent
                                                , this.SessionContext_ServiceStatusUpdateEvent
                                                , null);
        }

        /// <summary>
        /// dispose device helper.
        /// </summary>
        /// <param name="sessionContext"></param>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // Nothing to do when no device was opened or it was already disposed, so CloseDevice
            // followed by CloseSession does no second close.
            if (sessionContext.Device == null)
            {
                return;
            }

            Microsoft.PointOfService.PosPower device = this.ConcretizationDevice(sessionContext.Device);
            // Cleanup runs only for a device not already in the Closed state.
            if (device.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Freeze Events, then release and close the device
                device.FreezeEvents = true;
                // Called after freezing and before Close.
                base.WaitForEventHandlerReturned(sessionContext);
                // Closed before the two device handlers are removed.
                device.Close();

                // New delegates over the same target and method compare equal to those OpenDevice
                // added, so these lines remove the original subscriptions.
                device.DirectIOEvent -= new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                device.StatusUpdateEvent -= new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
               
                // Remove references to this device object
                sessionContext.Device = null;
                // Runs after the device reference is cleared, as the last cleanup step.
                base.DeleteAsyncTemporaryFiles(sessionContext);

            }
        }

        /// <summary>
        /// device conversion.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        protected virtual Microsoft.PointOfService.PosPower ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            // A missing device is reported to the client as a UPOS Closed error, not as a null
            // reference: as a PosControlException, which the device thread passes on and the
            // callers map to the Closed fault.
            if (device == null)
            {
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }

            // A device of another type yields null here rather than an exception.
            return device as Microsoft.PointOfService.PosPower;
        }

        /// <summary>
        /// deviceEvent conversion.
        /// </summary>
        /// <param name="deviceEvent"></param>
        /// <returns></returns>
        protected virtual UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Callers check ConsumerEventPort for null first; this cast turns the stored object
            // back into the event contract type.
            return deviceEvent as UnifiedPOS.POSPowerEvents.V1_3.POSPowerEvent;
        }

        #endregion

        #region Binary Conversion

        /// <summary>
        /// get Binary conversion
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Only legacy service objects have a BinaryConversion setting; for other
                    // devices 0 is reported.
                    if (sessionContext.IsLegacySO == true)
                    {
                        // The device object itself is cast to ILegacyControlObject, and its enum
                        // value is returned as a plain int.
                        value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        // The non-legacy answer is 0.
                        value = 0;
                    }
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// set Binary conversion
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="binaryConversion"></param>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // For non-legacy devices the call does nothing, and the int is cast to
                    // BinaryConversion without a table lookup.
                    if (sessionContext.IsLegacySO == true)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.POSPower.V1_3.UposException>(
                    new UnifiedPOS.POSPower.V1_3.UposException()
                    {
                        ErrorCode = (UnifiedPOS.POSPower.V1_3.ErrorCode)Convert[e.ErrorCode],
                        ErrorCodeExtended = e.ErrorCodeExtended
                    },
                    e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region Enum conversion

        /// <summary>
        /// Shared two-way table between device and wire enums. Keys are boxed enum values, and two
        /// boxed enums are equal only when both type and value match, so a device member and a wire
        /// member with the same name are separate entries. A missing value makes the indexer throw
        /// KeyNotFoundException; SystemStateChangeReason has only wire-to-device entries.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.POSPower.V1_3.PowerReporting.Advanced },
            { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.POSPower.V1_3.PowerReporting.None },
            { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.POSPower.V1_3.PowerReporting.Standard },
            { UnifiedPOS.POSPower.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
            { UnifiedPOS.POSPower.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
            { UnifiedPOS.POSPower.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },

            { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.POSPower.V1_3.PowerNotification.Disabled },
            { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.POSPower.V1_3.PowerNotification.Enabled },
            { UnifiedPOS.POSPower.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
            { UnifiedPOS.POSPower.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },

            { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.POSPower.V1_3.PowerState.Off },
            { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.POSPower.V1_3.PowerState.Offline },
            { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.POSPower.V1_3.PowerState.OffOffline },
            { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.POSPower.V1_3.PowerState.Online },
            { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.POSPower.V1_3.PowerState.Unknown },
            { UnifiedPOS.POSPower.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
            { UnifiedPOS.POSPower.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
            { UnifiedPOS.POSPower.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
            { UnifiedPOS.POSPower.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
            { UnifiedPOS.POSPower.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },

            { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.POSPower.V1_3.ControlState.Busy },
            { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.POSPower.V1_3.ControlState.Closed },
            { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.POSPower.V1_3.ControlState.Error },
            { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.POSPower.V1_3.ControlState.Idle },
            { UnifiedPOS.POSPower.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
            { UnifiedPOS.POSPower.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
            { UnifiedPOS.POSPower.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
            { UnifiedPOS.POSPower.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },

            { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.POSPower.V1_3.HealthCheckLevel.External },
            { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.POSPower.V1_3.HealthCheckLevel.Interactive },
            { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.POSPower.V1_3.HealthCheckLevel.Internal },
            { UnifiedPOS.POSPower.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
            { UnifiedPOS.POSPower.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
            { UnifiedPOS.POSPower.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },

            { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Different },
            { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Newer },
            { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Older },
            { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Same },
            { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Unknown },
            { UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
            { UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
            { UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
            { UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
            { UnifiedPOS.POSPower.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },

            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.POSPower.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.POSPower.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.POSPower.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.POSPower.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.POSPower.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.POSPower.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.POSPower.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.POSPower.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.POSPower.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.POSPower.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.POSPower.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.POSPower.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.POSPower.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.POSPower.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.POSPower.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },

            { UnifiedPOS.POSPower.V1_3.PowerSource.AC, Microsoft.PointOfService.PowerSource.AC },
            { UnifiedPOS.POSPower.V1_3.PowerSource.Backup, Microsoft.PointOfService.PowerSource.Backup },
            { UnifiedPOS.POSPower.V1_3.PowerSource.Battery, Microsoft.PointOfService.PowerSource.Battery },
            { UnifiedPOS.POSPower.V1_3.PowerSource.NA, Microsoft.PointOfService.PowerSource.NA },
            { Microsoft.PointOfService.PowerSource.AC, UnifiedPOS.POSPower.V1_3.PowerSource.AC },
            { Microsoft.PointOfService.PowerSource.Backup, UnifiedPOS.POSPower.V1_3.PowerSource.Backup },
            { Microsoft.PointOfService.PowerSource.Battery, UnifiedPOS.POSPower.V1_3.PowerSource.Battery },
            { Microsoft.PointOfService.PowerSource.NA, UnifiedPOS.POSPower.V1_3.PowerSource.NA },

            { UnifiedPOS.POSPower.V1_3.SystemStateChangeReason.Allow, Microsoft.PointOfService.SystemStateChangeReason.Allow },
            { UnifiedPOS.POSPower.V1_3.SystemStateChangeReason.Deny, Microsoft.PointOfService.SystemStateChangeReason.Deny },
            { UnifiedPOS.POSPower.V1_3.SystemStateChangeReason.Request, Microsoft.PointOfService.SystemStateChangeReason.Request }
        };

        private static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>();

        #endregion
    }
}
