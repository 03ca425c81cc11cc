/*
 * Serves a belt device to remote WCF consumers by forwarding each Belt contract call, keyed by
 * ConsumerID, to the Microsoft.PointOfService Belt held in that consumer's session context. The
 * expected order is OpenSession, OpenDevice, property and method calls, then CloseDevice and
 * CloseSession. Most device access runs as a delegate on the session's DeviceThread, and results
 * come back through captured locals. Enum values cross between the two enum families through one
 * Convert table. Device events reach the consumer over a callback channel opened in OpenSession
 * or, without one, through PollForUPOSEvent and SetEventResponse, which meet the event handlers at
 * the session's wait handles.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.Belt.V1_3;
using TorteRo.Common;

namespace TorteRo.Belt
{
    /// <summary>
    /// Each contract method takes a ConsumerID, resolves that consumer's session and acts only on
    /// that session's device. The only fields this class adds are the three values fixed at
    /// construction and the static tables. Most members are virtual, so a subclass can replace
    /// single calls and still keep the shared fault mapping.
    /// </summary>
    public class BeltServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Belt.V1_3.Belt 
    {
        #region Constructor
        /// <summary>
        /// One table maps both ways. Keys are boxed enums, and boxed enums of different types never
        /// compare equal, so Microsoft.PointOfService.ControlState.Idle and
        /// UnifiedPOS.Belt.V1_3.ControlState.Idle are separate keys that point at each other. A
        /// lookup returns a boxed Enum that the caller casts:
        /// Convert[Microsoft.PointOfService.BeltMotionStatus.Stopped], cast to the UnifiedPOS
        /// BeltMotionStatus, gives Stopped. BeltAICDirection and BeltRICDirection both map to
        /// BeltDirection, but BeltDirection maps back only to BeltAICDirection, because a key holds
        /// one value. Adding a key twice makes the static initializer throw.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            // PowerReporting
            { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.Belt.V1_3.PowerReporting.Standard }, 
            { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.Belt.V1_3.PowerReporting.None }, 
            { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.Belt.V1_3.PowerReporting.Advanced }, 
            { UnifiedPOS.Belt.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard }, 
            { UnifiedPOS.Belt.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None }, 
            { UnifiedPOS.Belt.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced }, 
            
            // PowerNotify
            { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.Belt.V1_3.PowerNotification.Enabled }, 
            { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.Belt.V1_3.PowerNotification.Disabled }, 
            { UnifiedPOS.Belt.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled }, 
            { UnifiedPOS.Belt.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled }, 
            
            // PowerState
            { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.Belt.V1_3.PowerState.Off }, 
            { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.Belt.V1_3.PowerState.Offline }, 
            { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.Belt.V1_3.PowerState.OffOffline }, 
            { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.Belt.V1_3.PowerState.Online }, 
            { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.Belt.V1_3.PowerState.Unknown }, 
            { UnifiedPOS.Belt.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off }, 
            { UnifiedPOS.Belt.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline }, 
            { UnifiedPOS.Belt.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline }, 
            { UnifiedPOS.Belt.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online }, 
            { UnifiedPOS.Belt.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown }, 
            
            // ControlState
            { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.Belt.V1_3.ControlState.Busy }, 
            { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.Belt.V1_3.ControlState.Closed }, 
            { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.Belt.V1_3.ControlState.Error }, 
            { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.Belt.V1_3.ControlState.Idle }, 
            { UnifiedPOS.Belt.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy }, 
            { UnifiedPOS.Belt.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed }, 
            { UnifiedPOS.Belt.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error }, 
            { UnifiedPOS.Belt.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle }, 
            
            // HealthCheckLevel
            { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.Belt.V1_3.HealthCheckLevel.External }, 
            { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.Belt.V1_3.HealthCheckLevel.Interactive }, 
            { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.Belt.V1_3.HealthCheckLevel.Internal }, 
            { UnifiedPOS.Belt.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External }, 
            { UnifiedPOS.Belt.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive }, 
            { UnifiedPOS.Belt.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal }, 
            
            // CompareFirmResult
            { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Different }, 
            { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Newer }, 
            { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Older }, 
            { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Same }, 
            { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Unknown }, 
            { UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different }, 
            { UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer }, 
            { UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older }, 
            { UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same }, 
            { UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown }, 
            
            // ErrorCode
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.Belt.V1_3.ErrorCode.Busy }, 
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.Belt.V1_3.ErrorCode.Claimed }, 
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.Belt.V1_3.ErrorCode.Closed }, 
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.Belt.V1_3.ErrorCode.Deprecated }, 
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.Belt.V1_3.ErrorCode.Disabled }, 
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.Belt.V1_3.ErrorCode.Exists }, 
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.Belt.V1_3.ErrorCode.Extended }, 
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.Belt.V1_3.ErrorCode.Failure }, 
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, 
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.Belt.V1_3.ErrorCode.NoExist }, 
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.Belt.V1_3.ErrorCode.NoHardware }, 
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.Belt.V1_3.ErrorCode.NoService }, 
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.Belt.V1_3.ErrorCode.NotClaimed }, 
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.Belt.V1_3.ErrorCode.Offline }, 
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.Belt.V1_3.ErrorCode.Timeout }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline }, 
            { UnifiedPOS.Belt.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout }, 
            
            // BeltDirection for AdjustItemCount and ResetItemCount
            { Microsoft.PointOfService.BeltDirection.Forward, UnifiedPOS.Belt.V1_3.BeltAICDirection.Forward }, 
            { Microsoft.PointOfService.BeltDirection.Backward, UnifiedPOS.Belt.V1_3.BeltAICDirection.Backward }, 
            { UnifiedPOS.Belt.V1_3.BeltAICDirection.Forward, Microsoft.PointOfService.BeltDirection.Forward }, 
            { UnifiedPOS.Belt.V1_3.BeltAICDirection.Backward, Microsoft.PointOfService.BeltDirection.Backward }, 
            { UnifiedPOS.Belt.V1_3.BeltRICDirection.Forward, Microsoft.PointOfService.BeltDirection.Forward }, 
            { UnifiedPOS.Belt.V1_3.BeltRICDirection.Backward, Microsoft.PointOfService.BeltDirection.Backward }, 
            
            // MotionStatus
            { Microsoft.PointOfService.BeltMotionStatus.Backward, UnifiedPOS.Belt.V1_3.BeltMotionStatus.Backward }, 
            { Microsoft.PointOfService.BeltMotionStatus.Emergency, UnifiedPOS.Belt.V1_3.BeltMotionStatus.Emergency }, 
            { Microsoft.PointOfService.BeltMotionStatus.Forward, UnifiedPOS.Belt.V1_3.BeltMotionStatus.Forward }, 
            { Microsoft.PointOfService.BeltMotionStatus.MotorFault, UnifiedPOS.Belt.V1_3.BeltMotionStatus.MotorFault }, 
            { Microsoft.PointOfService.BeltMotionStatus.Stopped, UnifiedPOS.Belt.V1_3.BeltMotionStatus.Stopped }, 
            { UnifiedPOS.Belt.V1_3.BeltMotionStatus.Backward, Microsoft.PointOfService.BeltMotionStatus.Backward }, 
            { UnifiedPOS.Belt.V1_3.BeltMotionStatus.Emergency, Microsoft.PointOfService.BeltMotionStatus.Emergency }, 
            { UnifiedPOS.Belt.V1_3.BeltMotionStatus.Forward, Microsoft.PointOfService.BeltMotionStatus.Forward }, 
            { UnifiedPOS.Belt.V1_3.BeltMotionStatus.MotorFault, Microsoft.PointOfService.BeltMotionStatus.MotorFault }, 
            { UnifiedPOS.Belt.V1_3.BeltMotionStatus.Stopped, Microsoft.PointOfService.BeltMotionStatus.Stopped }, 
        };
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
        };

        /// <summary>
        /// Set once by the public constructor and returned unchanged by
        /// GetDeviceControlDescription. The device is never asked for this value.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned as is by GetDeviceControlVersion. GetDeviceServiceVersion, by contrast, reads
        /// its version from the device.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Returned by GetWSPOSVersion, which takes no ConsumerID and does no session check.
        /// </summary>
        private UposVersion _wsposVersion;

        /// <summary>
        /// Private, so no code outside this class can build an instance without the three values
        /// and the timeout check period. The three fields stay null when this constructor runs.
        /// </summary>
        private BeltServiceProviderBehaviorCore()
        : base()
        {
        }

        /// <summary>
        /// Only stores its arguments and hands the check period to the base. No session, channel or
        /// device exists until OpenSession and OpenDevice run for a consumer.
        /// </summary>
        public BeltServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }
        #endregion // Constructor

        #region Methods
        #region UnifiedPOS methods
        #region Properties
        /// <summary>
        /// Reads the device's AutoStopBackward flag. Like every property getter below, it resolves
        /// the session for ConsumerID, runs the read inside a delegate on the session's
        /// DeviceThread, and returns the captured local once ExecuteOnWorkerThread has returned.
        /// The closure captures value by reference, so the assignment made inside the delegate is
        /// the value returned. The starting false only satisfies definite assignment.
        /// </summary>
        public virtual bool GetAutoStopBackward(string ConsumerID)
        {
            // Exceptions thrown directly by GetSessionContext are not PosControlExceptions. They
            // pass through the general catch and reach the caller as they are.
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                // The device is accessed through the session's DeviceThread, not the WCF request
                // thread. Exceptions from the delegate reach the two catch clauses of this method.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ConcretizationDevice throws a Closed PosControlException when the session
                    // has no device, for example before OpenDevice or after CloseDevice.
                    value = ConcretizationDevice(sessionContext.Device).AutoStopBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // Maps the library error code through Convert; for example, ErrorCode.Claimed
                // becomes UnifiedPOS ErrorCode.Claimed. ErrorCodeExtended is copied without
                // mapping, and the exception message becomes the fault reason. The original
                // exception is logged first because the fault carries neither its type nor its
                // stack trace.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace. Anything that is not a
                // PosControlException leaves unwrapped, after the same logging.
                throw;
            }
        }
        /// <summary>
        /// Writes AutoStopBackward on the device thread. Nothing here checks CapAutoStopBackward
        /// first, so the device decides whether to refuse an unsupported setting. A refusal arrives
        /// as a PosControlException and is mapped to a fault as in the getters.
        /// </summary>
        public virtual void SetAutoStopBackward(string ConsumerID, bool AutoStopBackward)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // AutoStopBackward here is the parameter captured by the delegate, not a
                    // property of this class.
                    ConcretizationDevice(sessionContext.Device).AutoStopBackward = AutoStopBackward;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's AutoStopBackwardDelayTime unchanged. No unit or range conversion
        /// happens on this side.
        /// </summary>
        public virtual int GetAutoStopBackwardDelayTime(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoStopBackwardDelayTime;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes the integer to the device as given. A negative or out-of-range value reaches the
        /// device, which decides whether to throw.
        /// </summary>
        public virtual void SetAutoStopBackwardDelayTime(string ConsumerID, int AutoStopBackwardDelayTime)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).AutoStopBackwardDelayTime = AutoStopBackwardDelayTime;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Read-only in this class, which has no SetAutoStopBackwardItemCount.
        /// </summary>
        public virtual int GetAutoStopBackwardItemCount(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoStopBackwardItemCount;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forward-direction twin of GetAutoStopBackward, with the same path through the device
        /// thread and the same fault mapping.
        /// </summary>
        public virtual bool GetAutoStopForward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoStopForward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Sets the device's AutoStopForward. As with the backward setter, no capability check
        /// comes before the write.
        /// </summary>
        public virtual void SetAutoStopForward(string ConsumerID, bool AutoStopForward)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).AutoStopForward = AutoStopForward;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns AutoStopForwardDelayTime as the device reports it. The delegate overwrites the
        /// placeholder 0.
        /// </summary>
        public virtual int GetAutoStopForwardDelayTime(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoStopForwardDelayTime;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The int reaches the device unchanged, and the device does any validation of the delay.
        /// </summary>
        public virtual void SetAutoStopForwardDelayTime(string ConsumerID, int AutoStopForwardDelayTime)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).AutoStopForwardDelayTime = AutoStopForwardDelayTime;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads AutoStopForwardItemCount. Like the backward count, it has no setter in this class.
        /// </summary>
        public virtual int GetAutoStopForwardItemCount(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoStopForwardItemCount;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Capability flags such as this one are read from the device on every call, not cached.
        /// Each call therefore needs an open device and makes one worker-thread hop.
        /// </summary>
        public virtual bool GetCapAutoStopBackward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAutoStopBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether the device supports the backward item count, which
        /// GetAutoStopBackwardItemCount reads.
        /// </summary>
        public virtual bool GetCapAutoStopBackwardItemCount(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAutoStopBackwardItemCount;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapAutoStopForward through the same worker-thread path. With no device open, the
        /// Closed code from ConcretizationDevice comes back as a Closed fault.
        /// </summary>
        public virtual bool GetCapAutoStopForward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAutoStopForward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forward counterpart of GetCapAutoStopBackwardItemCount.
        /// </summary>
        public virtual bool GetCapAutoStopForwardItemCount(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapAutoStopForwardItemCount;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapLightBarrierBackward from the device. The matching live state comes from
        /// GetLightBarrierBackwardInterrupted.
        /// </summary>
        public virtual bool GetCapLightBarrierBackward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapLightBarrierBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapLightBarrierForward. GetLightBarrierForwardInterrupted gives the current state.
        /// </summary>
        public virtual bool GetCapLightBarrierForward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapLightBarrierForward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapMoveBackward. MoveBackward below sends its command without consulting this
        /// flag.
        /// </summary>
        public virtual bool GetCapMoveBackward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapMoveBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapSecurityFlapBackward. The flap state itself comes from
        /// GetSecurityFlapBackwardOpened.
        /// </summary>
        public virtual bool GetCapSecurityFlapBackward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSecurityFlapBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forward counterpart of GetCapSecurityFlapBackward.
        /// </summary>
        public virtual bool GetCapSecurityFlapForward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSecurityFlapForward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapSpeedStepsBackward count as an int. MoveBackward passes its
        /// Speed argument to the device without comparing it with this value.
        /// </summary>
        public virtual int GetCapSpeedStepsBackward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSpeedStepsBackward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns CapSpeedStepsForward. MoveForward likewise does not compare its Speed with this
        /// value.
        /// </summary>
        public virtual int GetCapSpeedStepsForward(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                int value = 0;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSpeedStepsForward;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads LightBarrierBackwardInterrupted live from the device, so two calls can return
        /// different values.
        /// </summary>
        public virtual bool GetLightBarrierBackwardInterrupted(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).LightBarrierBackwardInterrupted;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads LightBarrierForwardInterrupted live from the device on each call.
        /// </summary>
        public virtual bool GetLightBarrierForwardInterrupted(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).LightBarrierForwardInterrupted;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Converts the device's motion status through Convert; for example, a device MotorFault
        /// comes back as UnifiedPOS BeltMotionStatus.MotorFault. The starting Forward is only a
        /// placeholder, and the method returns whatever the delegate stored.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.BeltMotionStatus GetMotionStatus(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                UnifiedPOS.Belt.V1_3.BeltMotionStatus value = UnifiedPOS.Belt.V1_3.BeltMotionStatus.Forward;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The boxed Microsoft.PointOfService value is the key. The boxed UnifiedPOS
                    // value it maps to is cast back to the contract enum.
                    value = (UnifiedPOS.Belt.V1_3.BeltMotionStatus)Convert[ConcretizationDevice(sessionContext.Device).MotionStatus];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads SecurityFlapBackwardOpened live from the device.
        /// </summary>
        public virtual bool GetSecurityFlapBackwardOpened(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).SecurityFlapBackwardOpened;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads SecurityFlapForwardOpened live, through the same worker-thread path.
        /// </summary>
        public virtual bool GetSecurityFlapForwardOpened(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).SecurityFlapForwardOpened;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps CapPowerReporting through Convert; for example, device Advanced comes back as
        /// UnifiedPOS PowerReporting.Advanced. The delegate overwrites the starting None.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                UnifiedPOS.Belt.V1_3.PowerReporting value = UnifiedPOS.Belt.V1_3.PowerReporting.None;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.Belt.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapStatisticsReporting. RetrieveStatistics and ResetStatistics below do not check
        /// it, so the device decides whether to refuse.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapUpdateStatistics. UpdateStatistics below does not check it.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CheckHealthText as is, including null.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether this session's own device object holds the claim.
        /// GetEncryptedClaimedConsumerID reads the same property across all sessions to find the
        /// claiming consumer.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceEnabled on the worker thread. The device must be open, or the caller gets a
        /// Closed fault.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Sets DeviceEnabled on the worker thread. Any PosControlException the device raises is
        /// mapped to the matching fault.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads FreezeEvents. Release and DisposeDevice also set this property to true while they
        /// run.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Sets FreezeEvents as the consumer asks. Release reads this value first and puts it back
        /// when it finishes, so the consumer's setting survives a Release.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps the device's PowerNotify through Convert; for example, Enabled becomes UnifiedPOS
        /// PowerNotification.Enabled.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                UnifiedPOS.Belt.V1_3.PowerNotification value = UnifiedPOS.Belt.V1_3.PowerNotification.Disabled;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.Belt.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Uses the reverse half of Convert. The UnifiedPOS PowerNotification is the key, and the
        /// looked-up Microsoft.PointOfService value is cast before assignment.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.Belt.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps PowerState through Convert. All five states, OffOffline included, have entries in
        /// both directions.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                UnifiedPOS.Belt.V1_3.PowerState value = UnifiedPOS.Belt.V1_3.PowerState.Unknown;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.Belt.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// With no device open, ConcretizationDevice throws, so the caller gets a Closed fault
        /// rather than the value ControlState.Closed. The starting Closed is never returned on that
        /// path.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                UnifiedPOS.Belt.V1_3.ControlState value = UnifiedPOS.Belt.V1_3.ControlState.Closed;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.Belt.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapCompareFirmwareVersion. CompareFirmwareVersion below does not check it.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads CapUpdateFirmware. UpdateFirmware below does not check it.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Calls GetSessionContext only to validate ConsumerID, discards the result, then returns
        /// the constructor's value. There is no try block, so exceptions here are neither logged
        /// nor mapped.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // Prepare work
            GetSessionContext(ConsumerID);
            return this._deviceControlDescription;
        }
        /// <summary>
        /// Same shape as GetDeviceControlDescription: a session check, then the version fixed at
        /// construction.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // Prepare work
            GetSessionContext(ConsumerID);
            return this._deviceControlVersion;
        }
        /// <summary>
        /// Returns the device's ServiceObjectDescription, which describes the service object, not
        /// this provider.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                Version value = new Version(0, 0, 0);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                // Built after the worker call returns. The device's version replaces the starting
                // 0.0.0.
                return new UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's own DeviceDescription.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's own DeviceName. OpenDevice used sessionContext.DeviceName, taken
        /// from configuration, for the lookup.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Scans every session on this host, not one consumer's. Returns EncryptConsumerID of the
        /// first session whose device reports Claimed, or null when none does. Sessions that vanish
        /// or have no device are skipped. An InvalidOperationException restarts the scan from the
        /// first session.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // Retreive SessionIDs that this host has.
                var sessionIDs = GetAllSessionIDs();

                // Search Claimed Device
                string claimedConsumerID = null;
                // Set when the scan must start over. The do-while ends once a pass finishes, or is
                // cut short by a find, without setting it.
                bool retry;
                do
                {
                    retry = false;
                    foreach (var id in sessionIDs)
                    {
                        // Each session has its own try, so a failure on one session does not end
                        // the scan.
                        try
                        {
                            // Prepare work.
                            ISessionContext sessionContext = GetSessionContext(id);

                            // Device control.
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                            {
                                // Assigns claimedConsumerID inside the delegate. The check below
                                // reads it after the worker thread returns.
                                if (ConcretizationDevice(sessionContext.Device).Claimed == true)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                            // If Device Claimed, then get out of loop.
                            if (claimedConsumerID != null)
                            {
                                // Leaves the foreach with retry still false, so the do-while exits
                                // too.
                                break;
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // Search again from the first session.
                            retry = true;
                            // Restarts from the first ID of the same sessionIDs collection, so
                            // sessions already checked are checked again.
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                        }
                    }
                } while (retry);

                // if found
                if (claimedConsumerID != null)
                {
                    // Anonymizing
                    return EncryptConsumerID(claimedConsumerID);
                }
                // Reached when no session's device reported Claimed.
                return null;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // Errors from outside the per-session try, such as from GetAllSessionIDs or
                // EncryptConsumerID, are handled here.
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// Creates and registers a consumer's session. A non-null EndpointAddress selects callback
        /// mode, where the handlers push events to that address. Null selects polling mode, where
        /// the consumer fetches events with PollForUPOSEvent. No device is opened here; OpenDevice
        /// does that.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                // Check event callback specified.
                UnifiedPOS.BeltEvents.V1_3.BeltEvent consumerEventPort = null;
                // ConsumerEventPort stays null in polling mode. Every event handler and both event
                // port methods branch on this null.
                if (EndpointAddress != null)
                {
                    // Binding and contract settings come from the client endpoint configured under
                    // the name BeltEventPort. Only the address is taken from the consumer.
                    var factory = new ChannelFactory<UnifiedPOS.BeltEvents.V1_3.BeltEvent>("BeltEventPort", new EndpointAddress(EndpointAddress));
                    // CreateChannel returns a proxy without contacting the consumer. A wrong
                    // address therefore surfaces only when an event is delivered, as the
                    // EndpointNotFoundException that the handlers retry on.
                    consumerEventPort = factory.CreateChannel();
                }
                // Create session context. 
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);

                // Add event handler
                sessionContext.ServiceDirectIOEvent += new EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
                // These subscriptions connect the session's events to the handler overrides below.
                // CloseSessionResources passes the same methods to CloseSessionBase.
                sessionContext.ServiceDataEvent += new EventHandler<Microsoft.PointOfService.DataEventArgs>(SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

                // Get configuration parameters
                foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Only the endpoint this request arrived on supplies the settings, so two
                    // endpoints of one host can name different devices.
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // With no ConfigDeviceBehavior on the endpoint, the context keeps the
                        // values CreateSessionContext gave it.
                        ConfigDeviceBehavior config = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if ((config != null))
                        { 
                            sessionContext.DeviceName = config.deviceName;
                            sessionContext.ProviderSessionTimeout = config.providerSessionTimeout;
                            // Configured in seconds and stored in milliseconds, so 30 becomes
                            // 30000. Zero and negative values are copied without scaling: 0 stays
                            // 0 and -1 stays -1.
                            sessionContext.EventPollingTimeout = (config.eventPollingTimeout > 0) ? (config.eventPollingTimeout * 1000) : config.eventPollingTimeout;
                            // Same scaling as the polling timeout. This value bounds how long a
                            // polling-mode event handler waits for SetEventResponse.
                            sessionContext.EventResponseTimeout = (config.eventResponseTimeout > 0) ? (config.eventResponseTimeout * 1000) : config.eventResponseTimeout;
                            // Read later by the ARTS binary conversions in DirectIO and on the
                            // DirectIO event paths. AddSession runs only after all these settings
                            // are in place.
                            sessionContext.CodePageConversion = config.codePageConversion;
                        }
                    }
                }
                // Add sessionContext
                AddSession(ConsumerID, sessionContext);
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Opens the configured device for an existing session, entirely on the worker thread. The
        /// base looks the device up and stores it on the session, then Open runs. Only after that
        /// are the device's DirectIO and StatusUpdate events hooked to the session's handlers.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Worker thread execute
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Device control.
                    // Looks the device up by the type "Belt" and the configured name. The instance
                    // is stored on the session before Open. If Open throws, the session still
                    // holds an instance that is not open.
                    base.OpenDeviceInSessionContext(sessionContext, "Belt", sessionContext.DeviceName);
                    // Open comes before the event hooks, so a failed Open leaves no handler
                    // attached to the instance.
                    ConcretizationDevice(sessionContext.Device).Open();

                    // Register event callback
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    // DisposeDevice removes exactly these two subscriptions.
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Closes this session's device but keeps the session, so OpenDevice can run again. With no
        /// device set, DisposeDevice returns at once, so a second call does nothing.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Worker thread execute
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DisposeDevice runs on the worker thread here. When CloseSession calls it
                    // through CloseSessionResources, it runs on the request thread instead.
                    DisposeDevice(sessionContext);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Ends the session: device and base resources are released first, then the context is
        /// removed. CloseSessionResources runs here on the request thread, not through DeviceThread
        /// as in CloseDevice.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Close session resource
                CloseSessionResources(sessionContext);

                // Remove SessionContext
                RemoveSessionContext(ConsumerID);
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Converts BeltAICDirection to BeltDirection through Convert and passes Count unchanged.
        /// For example, Backward with 3 becomes AdjustItemCount(BeltDirection.Backward, 3).
        /// </summary>
        public virtual void AdjustItemCount(string ConsumerID, UnifiedPOS.Belt.V1_3.BeltAICDirection Direction, int Count)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Convert[Direction] uses the BeltAICDirection key, and the cast unboxes the
                    // BeltDirection it maps to.
                    ConcretizationDevice(sessionContext.Device).AdjustItemCount((Microsoft.PointOfService.BeltDirection)Convert[Direction], Count);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes Speed to the device unchanged. Neither CapMoveBackward nor CapSpeedStepsBackward
        /// is consulted.
        /// </summary>
        public virtual void MoveBackward(string ConsumerID, int Speed)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).MoveBackward(Speed);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes Speed to MoveForward unchanged, without comparing it with CapSpeedStepsForward.
        /// </summary>
        public virtual void MoveForward(string ConsumerID, int Speed)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).MoveForward(Speed);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Forwards ResetBelt to the device on the worker thread.
        /// </summary>
        public virtual void ResetBelt(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ResetBelt();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// BeltRICDirection has its own Convert entries to BeltDirection, so both contract
        /// direction types reach the same library enum.
        /// </summary>
        public virtual void ResetItemCount(string ConsumerID, UnifiedPOS.Belt.V1_3.BeltRICDirection Direction)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ResetItemCount((Microsoft.PointOfService.BeltDirection)Convert[Direction]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Forwards StopBelt to the device on the worker thread. A device failure comes back as the
        /// mapped fault.
        /// </summary>
        public virtual void StopBelt(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).StopBelt();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// The UnifiedPOS level is the key into Convert; for example, Interactive becomes
        /// HealthCheckLevel.Interactive. The resulting text is read afterwards with
        /// GetCheckHealthText.
        /// </summary>
        public virtual void CheckHealth(string ConsumerID, UnifiedPOS.Belt.V1_3.HealthCheckLevel Level)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Passes Timeout to the device unchanged, so the device defines its meaning, including any
        /// special value.
        /// </summary>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Round-trips DirectIO through the ARTS binary conversions. The consumer's Obj is
        /// converted to a string before the device call. The device's returned Object is converted
        /// back for the reply. Both conversions use the session's IsLegacySO and
        /// CodePageConversion. Data passes through in both directions without conversion.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Obj must be a string or null. Any other type throws InvalidCastException,
                    // which is rethrown without mapping to a UPOS fault.
                    String Obj1 = (string)Obj;
                    string Obj2 = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Obj1);
                    // The device receives the converted string, not the consumer's Obj.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, Obj2);
                });
                // The reply is built after the worker call, from the DirectIOData the device
                // returned. Its Object must also be a string or null.
                return new UnifiedPOS.Belt.V1_3.DirectIOData() { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Releases the claim without letting device events run mid-release. Events are frozen and
        /// running handlers awaited first. The consumer's FreezeEvents value is put back
        /// afterwards.
        /// </summary>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Saved before freezing so that the finally below can restore it.
                    bool freezeEventsValue = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    // Blocks until any event handler for this session has returned, so no handler
                    // is running while Release proceeds.
                    WaitForEventHandlerReturned(sessionContext);
                    try
                    {
                        // Release and the temp-file cleanup run only after events are frozen and
                        // handlers have returned.
                        ConcretizationDevice(sessionContext.Device).Release();

                        // When Release called, delete asyncMode response file.
                        DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        // Restores the value read at the start, not a fixed false, also when
                        // Release throws.
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEventsValue;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Collects the statistic names and picks a library overload by how many there are. No
        /// names resets all statistics. One name is either a category or a single statistic. Two or
        /// more go as a name array. For example, ["U_"] resets the Upos category, while ["U_",
        /// "M_"] is passed as two plain names. A null StatisticsBuffer makes the foreach throw
        /// NullReferenceException, which is rethrown unmapped.
        /// </summary>
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    Microsoft.PointOfService.Belt device = ConcretizationDevice(sessionContext.Device);
                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.Belt.V1_3.Statistic x in StatisticsBuffer)
                    {
                        names.Add(x.Name);
                    }
                    // Dispatches by count, so the category names are recognised only when they
                    // arrive alone.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer resets every statistic through the parameterless
                            // overload.
                            device.ResetStatistics();
                            break;
                        case 1:
                            // Three literal names select StatisticCategories All, Manufacturer or
                            // Upos. Any other single name resets that one statistic.
                            switch (names[0])
                            {
                                case "": device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All); break;
                                case "M_": device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer); break;
                                case "U_": device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos); break;
                                default: device.ResetStatistic(names[0]); break;
                            }
                            break;
                        default:
                            // Two or more names are passed through as given, duplicates included.
                            device.ResetStatistics(names.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Uses the same name-count dispatch as ResetStatistics but returns the device's result
        /// string; for example, a single "M_" retrieves the Manufacturer category. A null
        /// StatisticsBuffer throws NullReferenceException unmapped, as in ResetStatistics.
        /// </summary>
        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    Microsoft.PointOfService.Belt device = ConcretizationDevice(sessionContext.Device);
                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.Belt.V1_3.Statistic x in StatisticsBuffer)
                    {
                        names.Add(x.Name);
                    }
                    // Zero names calls the parameterless RetrieveStatistics, one name may be a
                    // category, and more go as an array.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer retrieves everything through the parameterless
                            // overload.
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            switch (names[0])
                            {
                                case "": res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All); break;
                                case "M_": res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer); break;
                                case "U_": res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos); break;
                                default: res = device.RetrieveStatistic(names[0]); break;
                            }
                            break;
                        default:
                            res = device.RetrieveStatistics(names.ToArray());
                            break;
                    }
                });
                // Returned after the worker thread finishes, carrying the string captured by the
                // delegate.
                return res;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Turns each contract Statistic into a library Statistic with the same name and value,
        /// then dispatches by count. Unlike reset and retrieve, an empty buffer calls
        /// UpdateStatistics with an empty array rather than a parameterless overload.
        /// </summary>
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Device control
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    Microsoft.PointOfService.Belt device = ConcretizationDevice(sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
                    foreach (UnifiedPOS.Belt.V1_3.Statistic x in StatisticsBuffer)
                    {
                        // Name and Value are copied as they are. No category translation happens
                        // until the dispatch below.
                        statistics.Add(new Microsoft.PointOfService.Statistic(x.Name, x.Value));
                    }
                    switch (statistics.Count)
                    {
                        case 0:
                            // An empty buffer still reaches the device, as an empty array.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                        case 1:
                            // A lone entry whose name is one of the three category literals
                            // updates the whole category with its value. For example, ("U_", v)
                            // calls UpdateStatistics(StatisticCategories.Upos, v).
                            Microsoft.PointOfService.Statistic s = statistics[0];
                            switch (s.Name)
                            {
                                case "": device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, s.Value); break;
                                case "M_": device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, s.Value); break;
                                case "U_": device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, s.Value); break;
                                default: device.UpdateStatistic(s.Name, s.Value); break;
                            }
                            break;
                        default:
                            // Two or more pairs go through together as one array.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// FirmwareFileName is treated as a URI, which UriToTempFileHelper turns into a local
        /// temporary file whose name the delegate receives. The session is resolved inside that
        /// delegate, so session errors surface only after the helper has run. The result crosses
        /// two nested delegates through the captured result variable.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Convert URI to temp file.
                UnifiedPOS.Belt.V1_3.CompareFirmwareResult result = UnifiedPOS.Belt.V1_3.CompareFirmwareResult.Unknown;

                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName,
                    true,
                    delegate(string tempFileName)
                    {
                        // Prepare work
                        ISessionContext sessionContext = GetSessionContext(ConsumerID);

                        // Device control
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                        {
                            // Recorded before the comparison runs, so the temp file is listed for
                            // deletion even if the device throws.
                            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                            // Maps the library result through Convert; for example, Newer becomes
                            // UnifiedPOS CompareFirmwareResult.Newer.
                            result = (UnifiedPOS.Belt.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                        });
                    });
                // Read after both delegates have returned. The starting Unknown is only a
                // placeholder.
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Same URI-to-temp-file path as CompareFirmwareVersion, but passes false as the helper's
        /// second argument and returns no result.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Convert URI to temp file.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName,
                    false,
                    delegate(string tempFileName)
                    {
                        // Prepare work
                        ISessionContext sessionContext = GetSessionContext(ConsumerID);

                        // Device control
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                        {
                            // Registered before UpdateFirmware runs, so the file is listed for
                            // deletion whether the update succeeds or throws.
                            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                            ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                        });
                    });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion // Methods

        #region WSPOS methods
        /// <summary>
        /// Needs no session; any caller gets the version fixed at construction.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.UposVersion GetWSPOSVersion()
        {
            return this._wsposVersion;
        }
        #endregion // WSPOS methods
        #endregion // UnifiedPOS methods

        #region Utilities
        /// <summary>
        /// Handles a device data event for one session. In polling mode it stores the event args,
        /// wakes a waiting PollForUPOSEvent, and waits up to EventResponseTimeout for
        /// SetEventResponse, ignoring the wait result. Every exception from the try block is logged
        /// and swallowed, so nothing propagates back to the event source.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // If call from PollForUPOSEvent loop
            try
            {
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                // sender must be an ISessionContext. The flag stays true until the finally below
                // clears it.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread thread = new Thread(
                        delegate()
                        {
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                }
                                catch (Exception exception)
                                {
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        }
                        );
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    // Stored before the Signal, so the woken poller finds the args in place.
                    sessionContext.DeviceEventArgs = e;
                    // Signal wakes the PollForUPOSEvent waiting on index 0 of its event array.
                    sessionContext.DeviceEventHappened.Signal();
                    // Blocks this event thread until SetEventResponse signals or the timeout
                    // passes.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exception)
            {
                // Logged only, like the general catch below. Neither catch rethrows.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                // Read again from sender because the try-block local is out of scope here. The
                // flag is cleared on every path.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Delivers a DirectIO event and writes the consumer's reply back into e, so the device
        /// sees the updated Data and Object after the handler returns. Callback mode calls the
        /// consumer on a new thread and joins it. Polling mode hands the event to PollForUPOSEvent
        /// and waits for SetEventResponse.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {            
            // If call from PollForUPOSEvent loop
            try
            {
                Thread thread;
                UnifiedPOS.Belt.V1_3.DirectIOData data;
                ThreadStart method = null;
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (method == null)
                    {
                        method = delegate()
                        {
                            // ConcretizationConsumerEventPort casts with as, so the port must
                            // implement the BeltEvent callback contract.
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                    // Reset at the top of each attempt, so only a timeout in this
                                    // attempt causes another one.
                                    retry = false;
                                    // -----
                                    // Convert binary conversion here 
                                    // -----
                                    String Obj1 = (string)e.Object;
                                    // Outbound conversion of the event object. The reply is
                                    // converted back the other way below.
                                    String Obj2 = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Obj1);
                                    // Synchronous call to the consumer, with the device's string
                                    // form as the source. The return value is the consumer's
                                    // reply.
                                    UnifiedPOS.BeltEvents.V1_3.DirectIOData eventData = eventSink.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, Obj2);
                                    // Overwrites the device's event args with the consumer's
                                    // reply.
                                    e.Data = eventData.Data;
                                    e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)eventData.Obj);
                                }
                                catch (Exception exception)
                                {
                                    // Only timeouts and an unreachable endpoint are retried. Any
                                    // other exception ends the loop and leaves e as the device
                                    // sent it.
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        // Once the session is closed, the loop ends instead of
                                        // sleeping and trying again.
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            // Waits one second between attempts. While the session
                                            // stays open, an unreachable consumer is retried
                                            // without limit.
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        };
                    }

                    thread = new Thread(method);
                    // Join makes the handler synchronous: the device's event call does not return
                    // until delivery has finished or given up.
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    // Published before signalling, so PollForUPOSEvent reads these args when it
                    // wakes.
                    sessionContext.DeviceEventArgs = e;
                    // Signalled only after DeviceEventArgs is set, so the poller sees this
                    // DirectIO event.
                    sessionContext.DeviceEventHappened.Signal();
                    // True when SetEventResponse signalled within EventResponseTimeout. On
                    // timeout, e is left as the device sent it.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // No timeout.
                        data = sessionContext.DeviceEventResponse as UnifiedPOS.Belt.V1_3.DirectIOData;
                        // SetEventResponse stored this response after its EventID matched this
                        // event, so its data is copied into e.
                        e.Data = data.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)data.Obj);
                    }
                }
            }
            catch (ObjectDisposedException exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a device error event. In polling mode, if SetEventResponse does not arrive
        /// within EventResponseTimeout, ErrorResponse is set to Clear. A timely response leaves e
        /// as it is.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {      
            // If call from PollForUPOSEvent loop
            try
            {
                Thread thread;
                ThreadStart method = null;
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (method == null)
                    {
                        method = delegate()
                        {
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                }
                                catch (Exception exception)
                                {
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        };
                    }

                    thread = new Thread(method);
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    // Wakes the PollForUPOSEvent that is waiting on DeviceEventHappened.
                    sessionContext.DeviceEventHappened.Signal();
                    // A true result means SetEventResponse accepted a reply in time, and e keeps
                    // the device's own ErrorResponse.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // No timeout.
                    }
                    else
                    {
                        // On timeout, the device receives ErrorResponse.Clear.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Handles an output-complete event. In polling mode it publishes the args, wakes the
        /// poller, and waits for SetEventResponse up to EventResponseTimeout, ignoring whether the
        /// wait timed out.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {           
            // If call from PollForUPOSEvent loop
            try
            {
                Thread thread;
                ThreadStart method = null;
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (method == null)
                    {
                        method = delegate()
                        {
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                }
                                catch (Exception exception)
                                {
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        };
                    }

                    thread = new Thread(method);
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Forwards a status update. Callback mode sends it to the consumer on a joined thread,
        /// with the same retry rules as DirectIO. Polling mode publishes it for PollForUPOSEvent,
        /// and SetEventResponse only checks the reply for a matching EventID. Nothing is copied
        /// back into e.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {            
            // If call from PollForUPOSEvent loop
            try
            {
                Thread thread;
                ThreadStart method = null;
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (method == null)
                    {
                        method = delegate()
                        {
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                    retry = false;
                                    // Nothing from this call is written back to e.
                                    eventSink.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                }
                                catch (Exception exception)
                                {
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            // Same one-second pause as the DirectIO handler, with
                                            // unlimited retries while the session stays open.
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        };
                    }

                    thread = new Thread(method);
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The wait's outcome is ignored, and the handler returns either way.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a transition event with the same two-mode pattern. In polling mode the args are
        /// published for PollForUPOSEvent, and the handler waits up to EventResponseTimeout.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {         
            // If call from PollForUPOSEvent loop
            try
            {
                Thread thread;
                ThreadStart method = null;
                // Get session context
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (method == null)
                    {
                        method = delegate()
                        {
                            UnifiedPOS.BeltEvents.V1_3.BeltEvent eventSink = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            bool retry = false;
                            do
                            {
                                try
                                {
                                }
                                catch (Exception exception)
                                {
                                    if ((exception is TimeoutException) || (exception is EndpointNotFoundException))
                                    {
                                        retry = true;
                                        if (sessionContext.IsClosed)
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                            break;
                                        }
                                        else
                                        {
                                            LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            } while (retry);
                        };
                    }

                    thread = new Thread(method);
                    thread.Start();
                    // Wait.
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        #endregion // Utilities

        #region Event Port methods.
        /// <summary>
        /// Long poll for polling mode. Blocks until the session's event handler signals an event,
        /// another poll for the same session supersedes this one, or EventPollingTimeout passes;
        /// only the first case returns an event. A session with a callback channel gets an Illegal
        /// fault. Exceptions, faults included, are logged and rethrown unchanged, and
        /// PosControlExceptions are not mapped here.
        /// </summary>
        public virtual UnifiedPOS.Belt.V1_3.BeltEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                // Prepare work
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                if (sessionContext.ConsumerEventPort != null)
                {
                    // The event port methods serve polling mode only. A consumer with a callback
                    // channel gets an Illegal fault.
                    throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // [Memo]Problems during this protection:
                // When PollForUPOSEvent is called during the event is now occurring, then the error to be occurring part because of reasons of code execution order.
                // Although this will cause a full-blown problem in the rare occurrence, the event is handled when such cross does not happen.
                bool lockTaken = false;
                try
                {
                    // The lock on the context serialises the takeover step. A third concurrent
                    // poll waits here until the second has finished waiting for the first.
                    Monitor.Enter(sessionContext, ref lockTaken);
                    // Takeover example: poll A is waiting when poll B arrives. B signals
                    // OtherPollForUPOSEventCalled, and A wakes with result 1, returns null and
                    // signals PreviousPollForUPOSEventEnded. B then starts its own wait. B waits
                    // at most EventPollingTimeout for that handover.
                    if (sessionContext.IsPollingNow == true)
                    {
                        // Notify otherPollForUPOSEventCalled
                        sessionContext.OtherPollForUPOSEventCalled.Signal();

                        // Waiting for termination when being handed event
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                finally
                {
                    // Released in finally, so an exception while waiting cannot leave the context
                    // locked.
                    if (lockTaken) Monitor.Exit(sessionContext);
                }

                // Waiting for Event check
                sessionContext.IsPollingNow = true;
                // Index order matters: the result is compared with 0 for an event and with 1 for a
                // superseding poll.
                IEventWait[] events = new IEventWait[2] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
                // Called on the DeviceEventHappened handle, but waits on both entries of events
                // for at most EventPollingTimeout.
                int result = sessionContext.DeviceEventHappened.WaitForAny(events, sessionContext.EventPollingTimeout);

                try
                {
                    // If Timeout or other signals
                    if (result != 0)
                    {
                        // Any result other than 0 returns null, so a timeout and a takeover look
                        // the same to this consumer.
                        LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }

                    // Since there is an event, event information will be returned client
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        // Builds the DirectIO event from the stored args. Source is the device's
                        // string form, and Obj goes through the outbound ARTS conversion.
                        Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                        UnifiedPOS.Belt.V1_3.BeltEvent value = new UnifiedPOS.Belt.V1_3.BeltEvent();
                        value.DirectIOEvent = new UnifiedPOS.Belt.V1_3.DirectIOEvent();
                        value.DirectIOEvent.Source = sessionContext.Device.ToString();
                        value.DirectIOEvent.EventID = e.EventId;
                        value.DirectIOEvent.TimeStamp = e.TimeStamp;
                        value.DirectIOEvent.EventNumber = e.EventNumber;
                        value.DirectIOEvent.Data = e.Data;
                        // -----
                        // Convert binary conversion here in PollForUPOSEvent(WCF plus polling model)
                        // -----
                        value.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                        // Returned with only DirectIOEvent set. SetEventResponse accepts a
                        // DirectIOEventResponse for it only if the EventID matches.
                        return value;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        UnifiedPOS.Belt.V1_3.BeltEvent value = new UnifiedPOS.Belt.V1_3.BeltEvent();
                        return value;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                        UnifiedPOS.Belt.V1_3.BeltEvent value = new UnifiedPOS.Belt.V1_3.BeltEvent();
                        return value;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                        UnifiedPOS.Belt.V1_3.BeltEvent value = new UnifiedPOS.Belt.V1_3.BeltEvent();
                        return value;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        // Copies EventId, TimeStamp and Status of the stored status update into
                        // the contract event.
                        Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                        UnifiedPOS.Belt.V1_3.BeltEvent value = new UnifiedPOS.Belt.V1_3.BeltEvent();
                        value.StatusUpdateEvent = new UnifiedPOS.Belt.V1_3.StatusUpdateEvent();
                        value.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        value.StatusUpdateEvent.EventID = e.EventId;
                        value.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                        value.StatusUpdateEvent.Status = e.Status;
                        return value;
                    }
                    else
                    {
                        // Any other args type becomes a Failure fault. The finally still clears
                        // IsPollingNow.
                        throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                    }
                }
                finally
                {
                    // Runs on every exit, returns included. When this poll was superseded (result
                    // 1), it signals PreviousPollForUPOSEventEnded so that the waiting poll can go
                    // on.
                    sessionContext.IsPollingNow = false;
                    // If aborted by other PollForUPOSEvent call
                    if (result == 1)
                    {
                        // Notify the waiting call
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception exception)
            {
                // Faults built above pass through as they are; this catch only logs.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }
        /// <summary>
        /// Completes a polled event. Checks that the response matches, in type and EventID, the
        /// event most recently stored by a handler. Stores DirectIO reply data, then signals
        /// SetEventResponseCalled so that the handler returns. Response must not be null. Each
        /// mismatch is an Illegal fault and leaves the handler waiting until its own timeout.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.Belt.V1_3.BeltEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }
                // The DirectIO response is checked first, so a response carrying both parts is
                // treated as DirectIO.
                if (Response.DirectIOEventResponse != null)
                {
                    Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // For example, a stored event with EventId 7 accepts EventID 7. EventID 8 gets
                    // the Invalid EventID fault, and nothing is signalled.
                    if (Response.DirectIOEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Stored before the signal below, so the handler finds it when its wait
                    // returns true.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // A status update reply is checked but carries no data to store.
                    Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // With neither response part set, the result is an Illegal fault and no
                    // signal.
                    throw new FaultException<UposException>(new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // Reached only when a check passed. Releases the handler's SetEventResponseCalled
                // wait.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception exception)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }
        #endregion // Event Port methods.
        
        #region StandardMethods(Security) of ServiceProvider

        // [Remarks] Using FaultException<T> class instead of ServiceController(FaultException) for implementing WSPOS semantics.

        public override void Dispose()
        {
            // Adds nothing of its own; all disposal is done by the base.
            base.Dispose();
        }

        /// <summary>
        /// Checks a consumer ID in two modes, and each failure is an Illegal fault. With
        /// throwWhenExistId true, an ID that already has a session is rejected as duplicated. With
        /// false, an ID without a session is rejected as not active. An ID that fails
        /// IsValidSessionID is rejected in both modes.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // Check sessionID
            if (IsValidSessionID(consumerID) == false)
            {
                // Raised directly rather than through Convert, so the code is always Illegal.
                throw new FaultException<UposException>(
                    new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId == true)
            {
                // Duplicate check: an ID that already holds a session fails.
                if (IsExistSession(consumerID) == true)
                {
                    throw new FaultException<UposException>(
                        new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                // Existence check: an ID with no session fails.
                if (IsExistSession(consumerID) == false)
                {
                    throw new FaultException<UposException>(
                        new UposException { ErrorCode = UnifiedPOS.Belt.V1_3.ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }
        /// <summary>
        /// Disposes the device first, then lets the base tear down the session with the same
        /// handler methods OpenSession subscribed. The final argument is null.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            DisposeDevice(sessionContext);
            CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, null);
        }
        /// <summary>
        /// Closes the session's device if it is still open. With no device, it returns. With a
        /// device already in the Closed state, it also returns, leaving the Device reference and
        /// the async temporary files in place.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // There is nothing to close here, for example when CloseSession runs before
            // OpenDevice.
            if (sessionContext.Device == null)
            {
                return;
            }

            Microsoft.PointOfService.Belt concretizationDevice = ConcretizationDevice(sessionContext.Device);

            // An instance that was never opened, or was already closed, is skipped here.
            if (concretizationDevice.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Events are frozen first and running handlers awaited, so no event handler is
                // mid-call when Close runs.
                concretizationDevice.FreezeEvents = true;
                WaitForEventHandlerReturned(sessionContext);
                concretizationDevice.Close();
                concretizationDevice.DirectIOEvent -= new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
                concretizationDevice.StatusUpdateEvent -= new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
                // Cleared so that later calls see no device, and ConcretizationDevice reports
                // Closed.
                sessionContext.Device = null;
                // Runs after the device is closed and detached from the session.
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        /// <summary>
        /// A null device means the session has not opened one, and it is reported as Closed: as a
        /// PosControlException, which the device thread passes on and the callers map to the
        /// Closed fault. A device of another type comes back null through "as".
        /// </summary>
        protected virtual Microsoft.PointOfService.Belt ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            if (device == null)
            {
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            return device as Microsoft.PointOfService.Belt;
        }
        /// <summary>
        /// Casts the stored port with as, so an object of another type yields null.
        /// </summary>
        protected virtual UnifiedPOS.BeltEvents.V1_3.BeltEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            return deviceEvent as UnifiedPOS.BeltEvents.V1_3.BeltEvent;
        }
        #endregion // StandardMethods(Security) of ServiceProvider

        /// <summary>
        /// Reads BinaryConversion only for a legacy service object, which must then implement
        /// ILegacyControlObject. Other sessions get 0. The device is cast directly, without
        /// ConcretizationDevice, so no Closed check applies on this path.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                int value = 0;
                // The legacy check and the cast both run on the worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    if (sessionContext.IsLegacySO)
                    {
                        // Returns the BinaryConversion enum value as its integer.
                        value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        // Non-legacy service objects report 0.
                        value = 0;
                    }
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        
        /// <summary>
        /// Sets BinaryConversion for a legacy service object from a plain int. A C# enum cast
        /// accepts any int, so the value is not range-checked here. For non-legacy sessions the
        /// call returns without effect.
        /// </summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Ignored without a fault when the service object is not legacy.
                    if (sessionContext.IsLegacySO)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new System.ServiceModel.FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Belt.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion // Methods
    }
}
