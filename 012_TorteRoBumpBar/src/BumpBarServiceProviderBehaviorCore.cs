/*
 * Exposes a Microsoft.PointOfService BumpBar to WCF clients through the UnifiedPOS bump bar
 * contract. Most operations resolve the caller's session from ConsumerID, run one property access
 * or method call on that session's device inside ExecuteOnWorkerThread, and turn a
 * PosControlException into a FaultException<UposException> whose code is mapped through the
 * Convert table. OpenSession must come before any call that takes a ConsumerID, and OpenDevice
 * must come before device access; once DisposeDevice clears the device reference, later device
 * calls fail with Closed. Device events enter through the SessionContext_Service* overrides, which
 * either push them to the client's event endpoint on a helper thread with retry, or park the event
 * args on the session for PollForUPOSEvent and block until SetEventResponse answers or
 * EventResponseTimeout passes. Convert and EventConvert translate enums both ways between the
 * library and the two contracts.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using UnifiedPOS.BumpBar.V1_3;
using System.Reflection;
using TorteRo.Common;
using System.Linq;
using CompareFirmwareResult = UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult;
using ControlState = UnifiedPOS.BumpBar.V1_3.ControlState;
using DirectIOData = UnifiedPOS.BumpBar.V1_3.DirectIOData;
using HealthCheckLevel = UnifiedPOS.BumpBar.V1_3.HealthCheckLevel;
using PowerNotification = UnifiedPOS.BumpBar.V1_3.PowerNotification;
using PowerReporting = UnifiedPOS.BumpBar.V1_3.PowerReporting;
using PowerState = UnifiedPOS.BumpBar.V1_3.PowerState;
using Statistic = UnifiedPOS.BumpBar.V1_3.Statistic;
 
namespace TorteRo.BumpBar
{
    /// <summary>
    /// WCF service for a bump bar. Each consumer session owns one BumpBar device, and all
    /// device access goes through that session's worker thread. Events reach the client either by
    /// callback, through the endpoint given to OpenSession, or through PollForUPOSEvent and
    /// SetEventResponse when no endpoint was given.
    /// </summary>
    public class BumpBarServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.BumpBar.V1_3.BumpBar, IDisposable
    {
        #region WSPOS Member Declarations

        /// <summary>
        /// Set only by the public constructor and returned unchanged by
        /// GetDeviceControlDescription, which neither touches the device nor uses the worker
        /// thread.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned as is by GetDeviceControlVersion; unlike GetDeviceServiceVersion, it is not
        /// read from the device.
        /// </summary>
        private UposVersion _deviceControlVersion;
        /// <summary>
        /// Returned by GetWSPOSVersion, which takes no ConsumerID and so answers even when no
        /// session is open.
        /// </summary>
        private UposVersion _wsposVersion;

        #endregion WSPOS Member Declarations

        #region WSPOS Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceControlDescription">deviceControlDescription</param>
        /// <param name="deviceControlVersion">deviceControlVersion</param>
        /// <param name="wsposVersion">wsposVersion</param>
        /// <param name="providerSessionTimeoutCheckPeriod"></param>
        private BumpBarServiceProviderBehaviorCore() { }
        /// <summary>
        /// Passes providerSessionTimeoutCheckPeriod to the base class and stores the three identity
        /// values for the getters that need no device. The private parameterless constructor leaves
        /// all three fields null.
        /// </summary>
        public BumpBarServiceProviderBehaviorCore(string deviceControlDescription, UposVersion deviceControlVersion, UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
        {
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

        #endregion WSPOS Constructor

        #region WSPOS Service Methods

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DataCount Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Get DataCount</returns>
        public virtual int GetDataCount(string ConsumerID)
        {
            // Pattern shared by the device wrappers below: a PosControlException from the device
            // becomes a typed WCF fault carrying the mapped UnifiedPOS error code, while any other
            // exception is logged and rethrown as it is.
            try
            {
                // The local is captured by the delegate and assigned on the worker thread; it is
                // returned only after ExecuteOnWorkerThread has come back, so 0 is returned only
                // if the delegate never assigns it.
                int value = 0;
                // Resolves the session from the client's ConsumerID; the session holds both the
                // device and the worker thread that must run calls on it.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // The property read is marshalled to the session's worker thread, so calls from
                // different WCF requests reach the device one at a time through that thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    value = ConcretizationDevice(sessionContext.Device).DataCount;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                // Logs under the wrapper method's own name, so the log shows which service
                // operation failed rather than the delegate.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Convert is keyed by boxed Enum values, and boxed enum equality includes the
                // type, so Microsoft.PointOfService.ErrorCode.Closed and the contract's
                // ErrorCode.Closed are separate keys and each looks up the other. A code missing
                // from the table makes the Dictionary indexer throw KeyNotFoundException from
                // inside this catch block.
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                // Non-POS exceptions, including a KeyNotFoundException or FaultException raised
                // while resolving the session, are logged here and passed on without mapping.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A bare throw keeps the original stack trace, which a throw ex would reset.
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DataEventEnabled Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DataEventEnabled</returns>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                // Defaults to false; DataEventEnabled is also set back to true by the data event
                // handlers when a client's DataContained response asks for it.
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Read on the worker thread like the other properties, so it reflects any
                    // re-enable done by a data event handler that ran before this request.
                    value = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set DataEventEnabled Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "DataEventEnabled" >
        /// </param>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                // Setters follow the getter pattern but return nothing; an exception from the
                // property setter reaches the same catch blocks.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // Enabling data events here is what lets the device raise the DataEvent that
                    // SessionContext_ServiceDataEvent relays or parks for polling.
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get AutoDisable Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get AutoDisable</returns>
        public virtual bool GetAutoDisable(string ConsumerID)
        {
            try
            {
                // The device's AutoDisable is returned as is; no conversion is needed because the
                // contract type is bool too.
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoDisable;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set AutoDisable Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "AutoDisable" >
        /// </param>
        public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The new value is handed straight to the device; range checks, if any, are
                    // the device's.
                    ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get AsyncMode Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get AsyncMode</returns>
        public virtual bool GetAsyncMode(string ConsumerID)
        {
            try
            {
                // AsyncMode is read from the device without conversion.
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AsyncMode;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set AsyncMode Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "AsyncMode" >
        /// </param>
        public virtual void SetAsyncMode(string ConsumerID, bool AsyncMode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // Changing AsyncMode alters how the device runs later output calls; this
                    // wrapper only passes the flag to the worker thread.
                    ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get AutoToneDuration Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get AutoToneDuration</returns>
        public virtual int GetAutoToneDuration(string ConsumerID)
        {
            try
            {
                // AutoToneDuration is an int on both sides, so the value is passed through without
                // casting.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoToneDuration;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set AutoToneDuration Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "AutoToneDuration" >
        /// </param>
        public virtual void SetAutoToneDuration(string ConsumerID, int AutoToneDuration)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The duration is not range checked here; any rejection by the device surfaces
                    // as a PosControlException and then a fault.
                    ConcretizationDevice(sessionContext.Device).AutoToneDuration = AutoToneDuration;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get AutoToneFrequency Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get AutoToneFrequency</returns>
        public virtual int GetAutoToneFrequency(string ConsumerID)
        {
            try
            {
                // AutoToneFrequency is passed through unchanged as an int.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).AutoToneFrequency;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set AutoToneFrequency Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "AutoToneFrequency" >
        /// </param>
        public virtual void SetAutoToneFrequency(string ConsumerID, int AutoToneFrequency)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // As with the duration, the device alone decides whether the frequency is
                    // acceptable.
                    ConcretizationDevice(sessionContext.Device).AutoToneFrequency = AutoToneFrequency;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get BumpBarDataCount Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get BumpBarDataCount</returns>
        public virtual int GetBumpBarDataCount(string ConsumerID)
        {
            try
            {
                // BumpBarDataCount is read as an int from the device and returned unchanged.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).BumpBarDataCount;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapTone Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapTone</returns>
        public virtual bool GetCapTone(string ConsumerID)
        {
            try
            {
                // CapTone is a capability flag read from the device; clients can check it before
                // calling BumpBarSound or setting the auto tone values.
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTone;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CurrentUnitID Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CurrentUnitID</returns>
        public virtual int GetCurrentUnitID(string ConsumerID)
        {
            try
            {
                // Starts at 0, which as a unit mask names no unit, until the worker thread assigns
                // the device's value.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Unit IDs are the UnifiedPOS unit bits (unit 1 is 1, unit 2 is 2, unit 3 is 4 ...),
                    // so DeviceUnits and the contract's int are cast into each other.
                    value = (int)ConcretizationDevice(sessionContext.Device).CurrentUnitId;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set CurrentUnitID Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "CurrentUnitID" >
        /// </param>
        public virtual void SetCurrentUnitID(string ConsumerID, int CurrentUnitID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The contract's int is cast straight to DeviceUnits; for example 3 selects
                    // units 1 and 2 together, and no check is made that exactly one bit is set.
                    ConcretizationDevice(sessionContext.Device).CurrentUnitId = (Microsoft.PointOfService.DeviceUnits)CurrentUnitID;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get ErrorString Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get ErrorString</returns>
        public virtual string GetErrorString(string ConsumerID)
        {
            try
            {
                // Null until the worker thread reads ErrorString from the device.
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ErrorString;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get ErrorUnits Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get ErrorUnits</returns>
        public virtual int GetErrorUnits(string ConsumerID)
        {
            try
            {
                // ErrorUnits is a DeviceUnits mask; the cast keeps its bits, so units 1 and 3 in
                // error come back as 5.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).ErrorUnits;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get EventString Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get EventString</returns>
        public virtual string GetEventString(string ConsumerID)
        {
            try
            {
                // Null until the device's EventString is read on the worker thread.
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).EventString;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get EventUnitID Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get EventUnitID</returns>
        public virtual int GetEventUnitID(string ConsumerID)
        {
            try
            {
                // EventUnitId is returned as its DeviceUnits bit value, cast to int.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).EventUnitId;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get EventUnits Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get EventUnits</returns>
        public virtual int GetEventUnits(string ConsumerID)
        {
            try
            {
                // EventUnits may hold several unit bits; the int cast keeps the whole mask.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).EventUnits;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get Keys Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get Keys</returns>
        public virtual int GetKeys(string ConsumerID)
        {
            try
            {
                // Keys is read from the device as an int and returned unchanged.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).Keys;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get OutputID Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get OutputID</returns>
        public virtual int GetOutputID(string ConsumerID)
        {
            try
            {
                // OutputId is the same identifier that OutputCompleteEvent later carries in its
                // OutputID field.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).OutputId;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get Timeout Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get Timeout</returns>
        public virtual int GetTimeout(string ConsumerID)
        {
            try
            {
                // Timeout is read from the device as an int and returned unchanged.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).Timeout;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set Timeout Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Timeout" >
        /// </param>
        public virtual void SetTimeout(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The value goes to the device property unchanged; no unit conversion is done
                    // here.
                    ConcretizationDevice(sessionContext.Device).Timeout = Timeout;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get UnitsOnline Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get UnitsOnline</returns>
        public virtual int GetUnitsOnline(string ConsumerID)
        {
            try
            {
                // UnitsOnline is a DeviceUnits mask, so 7 means units 1, 2 and 3 are online.
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)ConcretizationDevice(sessionContext.Device).UnitsOnline;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapPowerReporting Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapPowerReporting</returns>
        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                // The zero default stands only until the worker thread assigns the converted
                // value.
                PowerReporting value = (PowerReporting)0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The library's PowerReporting value is looked up in Convert and the resulting
                    // boxed contract enum is unboxed by the cast; a value absent from the table
                    // throws KeyNotFoundException.
                    value = (PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapStatisticsReporting Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapStatisticsReporting</returns>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // CapStatisticsReporting tells clients whether RetrieveStatistics and
                    // ResetStatistics can be used.
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapUpdateStatistics Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapUpdateStatistics</returns>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // CapUpdateStatistics tells clients whether UpdateStatistics can be used.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CheckHealthText Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CheckHealthText</returns>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // CheckHealthText holds the text of the last CheckHealth run on this device.
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get Claimed Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get Claimed</returns>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Claimed is also what GetEncryptedClaimedConsumerID reads when it searches
                    // the sessions for a claim holder.
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DeviceEnabled Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DeviceEnabled</returns>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DeviceEnabled is read from the device without conversion.
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set DeviceEnabled Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "DeviceEnabled" >
        /// </param>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // Enabling the device is the step after Claim that lets it deliver input and
                    // events.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get FreezeEvents Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get FreezeEvents</returns>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // FreezeEvents is read from the device; Release and DisposeDevice set it to
                    // true for a time, so a read during those calls can see true.
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set FreezeEvents Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "FreezeEvents" >
        /// </param>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // While FreezeEvents is true the device holds back events, so the
                    // SessionContext_Service* handlers are not entered.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get PowerNotify Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get PowerNotify</returns>
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Zero default, replaced with the converted device value on the worker thread.
                PowerNotification value = (PowerNotification)0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Library PowerNotification is mapped to the contract enum by Convert,
                    // Disabled to Disabled and Enabled to Enabled.
                    value = (PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set PowerNotify Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "PowerNotify" >
        /// </param>
        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate {
                    // The reverse lookup: the contract value is the key and the library value
                    // comes out, so the same table serves both directions.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get PowerState Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get PowerState</returns>
        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Zero default, replaced with the converted PowerState.
                PowerState value = (PowerState)0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // PowerState maps member by member, for example
                    // Microsoft.PointOfService.PowerState.OffOffline becomes the contract's
                    // OffOffline.
                    value = (PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get State Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get State</returns>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                // Zero default, replaced with the converted ControlState.
                ControlState value = (ControlState)0;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // State maps by name, so Idle, Busy, Error and Closed come back under the
                    // contract's ControlState.
                    value = (ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapCompareFirmwareVersion Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapCompareFirmwareVersion</returns>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Clients can check this before calling CompareFirmwareVersion.
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get CapUpdateFirmware Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get CapUpdateFirmware</returns>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Clients can check this before calling UpdateFirmware.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DeviceControlDescription Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DeviceControlDescription</returns>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {

            // The session is resolved first, so an unknown ConsumerID is handled as in the other
            // operations, and the description is then taken from the constructor value instead of
            // the device.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DeviceControlVersion Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DeviceControlVersion</returns>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {

            // The version likewise comes from the constructor argument, not from the device.
            ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DeviceServiceDescription Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DeviceServiceDescription</returns>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The service description comes from the device's ServiceObjectDescription,
                    // unlike the control description above.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get DeviceServiceVersion Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get DeviceServiceVersion</returns>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Starting from Version(0, 0, 0) makes Build 0 rather than the -1 a two-part
                // Version would give, in case the delegate never assigns it.
                System.Version result = new System.Version(0, 0, 0);
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate{
                    // ServiceObjectVersion is a System.Version; only its Major, Minor and Build
                    // parts reach the contract.
                    result = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UnifiedPOS.BumpBar.V1_3.UposVersion()
                {
                    Build = result.Build,
                    Major = result.Major,
                    Minor = result.Minor
                };
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get PhysicalDeviceDescription Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get PhysicalDeviceDescription</returns>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DeviceDescription is returned as the physical device description.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get PhysicalDeviceName Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get PhysicalDeviceName</returns>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DeviceName is returned as the physical device name; OpenDevice opened the
                    // device under the session's configured DeviceName.
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set  SetEventRequestProperties Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name="list">Get SetEventRequestProperties</param>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            // The names chosen here decide how data events are delivered: with a list, the data
            // event handler and PollForUPOSEvent send a DataContainedEvent carrying these
            // properties' values; with null, a plain DataEvent.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // A null list switches back to plain data events and needs no device, so it is
                // handled off the worker thread.
                if (list == null)
                {
                    // Clearing the list here also stops SetEventResponse's DataContained flags
                    // from being applied in polling mode.
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    // Property lookup needs the device's runtime type, so it runs on the worker
                    // thread like other device access.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
                        // GetType returns the runtime type of the device, so properties added by a
                        // derived service object type can be named as well as BumpBar's own.
                        Type t = d.GetType();
                        // The session's list is replaced before validation; names are added one by
                        // one as they pass.
                        sessionContext.EventRequestProperties = new List<string>();
                        foreach (string p in list)
                        {
                            // GetProperty matches public instance or static properties by exact,
                            // case-sensitive name, so "datacount" fails where "DataCount" passes.
                            PropertyInfo pi = t.GetProperty(p);
                            if (pi == null)
                            {
                                // One bad name cancels the whole request: for ["DataCount", "Foo"]
                                // DataCount is added first, then Foo is missing, the list is set
                                // to null and nothing stays selected.
                                sessionContext.EventRequestProperties = null;
                                throw new ArgumentException("Device does not have the specified property:" + p);
                            }
                            else
                            {
                                // Names that pass are stored as given; the handlers later read
                                // them with GetProperty(p).GetValue at the time of each event.
                                sessionContext.EventRequestProperties.Add(p);
                            }
                        }
                    });
                }
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                // The ArgumentException raised for an unknown property name is not a
                // PosControlException, so it comes here and reaches the client unmapped.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar & Base Specific] : Allow to get all claimed sessionID on provider
        /// Common GetEncryptedClaimedConsumerID Method
        /// </summary>
        /// <returns>Encrypted claimed sessionID</returns>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // Stays null unless some session's device reports Claimed; the first such session
                // found ends the search.
                string claimedConsumerID = null;
                // The IDs are fetched once; sessions closed while the scan runs are skipped
                // through the catch clauses below.
                ICollection<string> sessionIDs = GetAllSessionIDs();
                bool restart;
                // The do-while reruns the whole scan from the first ID whenever the body sets
                // restart.
                do
                {
                    restart = false;
                    foreach (string id in sessionIDs)
                    {
                        try
                        {
                            // Once a claimed session is found, later IDs, including those reached
                            // again after a restart, are not queried.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                            // A session removed since the IDs were fetched raises
                            // KeyNotFoundException here, which is caught and skipped.
                            ISessionContext sessionContext = this.GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                // A session whose device is null makes ConcretizationDevice throw
                                // Closed as a PosControlException, which is also skipped, so only
                                // opened devices can match.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException) { }
                        catch (InvalidOperationException)//if iterate on sessionIDs & session is removed by close
                        {
                            // Breaking out of the foreach with restart set makes the do-while
                            // start over with the same ID collection.
                            restart = true;
                            break;
                        }
                        catch (PosControlException) { }
                    }
                }
                while (restart);
                // Only the claimed session's ID is encrypted and returned; EncryptConsumerID comes
                // from the base class.
                if (claimedConsumerID != null)
                {
                    return EncryptConsumerID(claimedConsumerID);
                }
                // Null tells the caller that no session currently holds the claim.
                return null;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Open Session Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name="EndpointAddress">low speed callback
        /// The POS control will set the EndpointAddress by loading wsdl.
        /// But, POS Application also can set the EndpointAddress.
        /// Both are available.This EndpointAddress always have a higher priority.
        /// </param>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // Builds the per-client session: the event delivery mode, the five device event
            // handlers, and the device name and timeouts taken from the endpoint the call came in
            // on.
            try
            {
                // Stays null when no EndpointAddress is given, which puts the session in polling
                // mode: the handlers then park events for PollForUPOSEvent instead of calling the
                // client.
                UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = null;
                if (EndpointAddress != null)
                {
                    // "BumpBarEventPort" must name a client endpoint configuration for the
                    // event contract; the address given by the caller overrides the configured
                    // one.
                    ChannelFactory<UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent> channelFactory = new ChannelFactory<UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent>("BumpBarEventPort", new EndpointAddress(EndpointAddress));
                    // The channel is created here but opened by WCF on first use, so a wrong
                    // address only shows up when the first event is sent, as the
                    // EndpointNotFoundException the handlers retry on.
                    consumerEventPort = channelFactory.CreateChannel();
                }
                // The event port, possibly null, is stored on the session; PollForUPOSEvent and
                // SetEventResponse refuse to run when it is not null.
                ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, consumerEventPort);
                // These session events are raised by the session's device event handlers; the same
                // five handlers are removed again in CloseSessionResources.
                sessionContext.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);
                // The endpoint that received this OpenSession call is searched for in the host's
                // description, so each endpoint can carry its own ConfigDeviceBehavior with a
                // different device and timeouts.
                foreach (System.ServiceModel.Description.ServiceEndpoint se in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Matching on the channel's local address picks out the endpoint the current
                    // request arrived at.
                    if (se.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // Without this behavior on the endpoint, the session keeps the values
                        // CreateSessionContext gave it, including its DeviceName.
                        ConfigDeviceBehavior cd = se.Behaviors.Find<ConfigDeviceBehavior>();
                        if (cd != null)
                        {
                            sessionContext.DeviceName = cd.deviceName;
                            // ProviderSessionTimeout is copied as configured, without the seconds
                            // to milliseconds scaling applied to the two event timeouts below.
                            sessionContext.ProviderSessionTimeout = cd.providerSessionTimeout;
                            // Positive values are taken as seconds and scaled to milliseconds: a
                            // configured 30 becomes 30000. Zero and negative values pass through
                            // unchanged, so a configured -1 stays -1 for the waits in
                            // PollForUPOSEvent.
                            sessionContext.EventPollingTimeout = cd.eventPollingTimeout > 0 ? cd.eventPollingTimeout * 1000 : cd.eventPollingTimeout;
                            // Same scaling for the time an event handler waits for
                            // SetEventResponse: a configured 5 becomes 5000 ms, while 0 or a
                            // negative value is kept as is.
                            sessionContext.EventResponseTimeout = cd.eventResponseTimeout > 0 ? cd.eventResponseTimeout * 1000 : cd.eventResponseTimeout;
                            sessionContext.CodePageConversion = cd.codePageConversion;
                        }
                    }
                }
                // The session is registered only after its handlers and settings are in place, so
                // no other call can find it half built.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Open Device Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void OpenDevice(string ConsumerID)
        {
            // The whole open sequence runs inside one worker-thread delegate, so no other request
            // for this session can touch the device midway.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Creates the session's device, opens it and hooks its events to the session's
                // handlers, which DisposeDevice unhooks.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Creates the session's device from the "BumpBar" category and the configured
                    // DeviceName; this must come first because ConcretizationDevice throws Closed
                    // while the device is null.
                    base.OpenDeviceInSessionContext(sessionContext, "BumpBar", sessionContext.DeviceName);
                    // Open must precede the event hookup below so that the handlers are attached
                    // to an opened device.
                    ConcretizationDevice(sessionContext.Device).Open();
                    // The handlers are the session's own delegates, which raise the Service*
                    // events that OpenSession subscribed to.
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    ConcretizationDevice(sessionContext.Device).OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Open CloseDevice Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                 // Closing runs on the worker thread so it cannot overlap a device call from
                 // another request for this session.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DisposeDevice returns early if the device is already null, so a second
                    // CloseDevice does not fail.
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Close Session Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // An unknown ID fails here, before any resources are released.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // Releases the device and detaches the handlers before the session is removed, so
                // no late event finds a session that is half gone.
                CloseSessionResources(sessionContext);
                // Removal comes last; after it, further calls with this ConsumerID fail at the
                // session lookup.
                base.RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common ClearInput Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ClearInput on the device discards buffered input; it is passed through with
                    // no extra handling.
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common ClearInputProperties Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ClearInputProperties is also called by the data event handlers when the
                    // client's DataContained response sets CallClearInputProperties.
                    ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common ClearOutput Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void ClearOutput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ClearOutput is passed straight through to the device.
                    ConcretizationDevice(sessionContext.Device).ClearOutput();
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// BumpBarSound Method: sounds the tone on the given units
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name="Units"></param>
        /// <param name="Frequency"></param>
        /// <param name="Duration"></param>
        /// <param name="NumberOfCycles"></param>
        /// <param name="InterSoundWait"></param>
        public virtual void BumpBarSound(string ConsumerID, int Units, int Frequency, int Duration, int NumberOfCycles, int InterSoundWait)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Units is cast to DeviceUnits bit for bit, so 5 sounds units 1 and 3
                    // together; the tone values go to the device unchanged.
                    ConcretizationDevice(sessionContext.Device).BumpBarSound((Microsoft.PointOfService.DeviceUnits)Units, Frequency, Duration, NumberOfCycles, InterSoundWait);
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// SetKeyTranslation Method: maps a scan code of the given units to a logical key
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name="Units"></param>
        /// <param name="ScanCode"></param>
        /// <param name="LogicalKey"></param>
        public virtual void SetKeyTranslation(string ConsumerID, int Units, int ScanCode, int LogicalKey)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The unit mask is cast to DeviceUnits like in BumpBarSound; ScanCode and
                    // LogicalKey are passed unchanged.
                    ConcretizationDevice(sessionContext.Device).SetKeyTranslation((Microsoft.PointOfService.DeviceUnits)Units, ScanCode, LogicalKey);
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common CheckHealth Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// Level parameter
        /// </param>
        public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The contract's HealthCheckLevel is mapped to the library value through
                    // Convert before the device runs the check.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Claim Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// timeout parameter
        /// </param>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Timeout goes to the device's Claim unchanged; a claim held by another client
                    // surfaces as a PosControlException and then a fault.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common DirectIO Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// command parameter
        /// </param>
        /// <param name = "Parameter" >
        /// data parameter
        /// </param>
        /// <param name = "Parameter" >
        /// obj parameter
        /// </param>
        public virtual DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Keeps the default struct value unless the device call returns, and is read after
                // the worker call to build the reply.
                Microsoft.PointOfService.DirectIOData result = default(Microsoft.PointOfService.DirectIOData);
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Obj is cast directly to string, so a non-string object raises
                    // InvalidCastException, which reaches the general catch and is rethrown.
                    string sArg = (string)Obj;
                    // The wire form of Obj is turned into the string the device expects; how
                    // depends on whether the service object is a legacy one and on the session's
                    // CodePageConversion.
                    string sBinArg = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, sArg);
                    // Command and Data are passed unchanged; only the object argument is
                    // converted.
                    result = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, sBinArg);
                });
                // The reply reverses the conversion of the request: the device's returned string
                // is turned back into the wire form with the same legacy flag and code page.
                return new DirectIOData()
                {
                    Data = result.Data
                    ,
                    Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Object)
                };

            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Release Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The current FreezeEvents is saved so the finally block can restore it, for
                    // example false before, true during Release, false again after.
                    bool savedFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    // Freezing stops new events from entering the handlers while the claim is
                    // being given up.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    try
                    {
                        // Waits for a handler that is already running, for example one blocked
                        // waiting for SetEventResponse, to return before the device is released.
                        WaitForEventHandlerReturned(sessionContext);
                        ConcretizationDevice(sessionContext.Device).Release();
                        // DeleteAsyncTemporaryFiles comes from the base class and runs only when
                        // Release did not throw.
                        DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        // Runs even when Release throws, so the device never stays frozen by this
                        // call.
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = savedFreezeEvents;
                    }
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common ResetStatistics Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// StatisticsBuffer parameter
        /// </param>
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Each statistic's Name is collected and its Value ignored; the count of names
                    // picks the library overload.
                    Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device); 
                    List<string> statisticNames = new List<string>();
                    // Only names are collected; Statistic values play no part in a reset.
                    foreach (Statistic statistic in StatisticsBuffer) statisticNames.Add(statistic.Name);
                    // With zero names, the no-argument ResetStatistics is called; with one name,
                    // the three category names below are checked first; with two or more, every
                    // name is reset by name.
                    switch (statisticNames.Count)
                    {
                        case 0: d.ResetStatistics(); break;
                        case 1:
                            var name = statisticNames[0];
                            switch (name)
                            {
                                // An empty name stands for all statistics, so [""] calls
                                // ResetStatistics(StatisticCategories.All).
                                case "": d.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All); break;
                                // "M_" selects the manufacturer category, so ["M_"] resets only
                                // the manufacturer statistics.
                                case "M_": d.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer); break;
                                // "U_" selects the UnifiedPOS-defined category.
                                case "U_": d.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos); break;
                                // Any other single name resets that one statistic, for example
                                // ["HoursPoweredCount"] calls ResetStatistic("HoursPoweredCount").
                                default: d.ResetStatistic(name); break;
                            }
                            break;
                        // With two or more names, the category strings get no special meaning:
                        // ["M_", "U_"] is passed on as two names.
                        default: d.ResetStatistics(statisticNames.ToArray()); break;
                    }
                    
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common RetrieveStatistics Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// StatisticsBuffer parameter
        /// </param>
        public virtual String  RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // Null until the worker thread stores the statistics XML returned by the device.
                String res = null;
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
                    List<string> statisticNames = new List<string>();
                    foreach (Statistic statistic in StatisticsBuffer) statisticNames.Add(statistic.Name);
                    switch (statisticNames.Count)
                    {
                        // An empty list retrieves with the no-argument overload.
                        case 0: res = d.RetrieveStatistics(); break;
                        case 1:
                            var name = statisticNames[0];
                            switch (name)
                            {
                                // A single "" asks for all categories, the same mapping as in
                                // ResetStatistics.
                                case "": res = d.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All); break;
                                case "M_": res = d.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer); break;
                                case "U_": res = d.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos); break;
                                // A single other name uses RetrieveStatistic for that one
                                // statistic.
                                default: res = d.RetrieveStatistic(name); break;
                            }
                            break;
                        // Two or more names go through the array overload, and the device builds
                        // one result for all of them.
                        default: res = d.RetrieveStatistics(statisticNames.ToArray()); break;
                    }
                });
                // The device's string is returned without change.
                return res;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common UpdateStatistics Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// StatisticsBuffer parameter
        /// </param>
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Each contract Statistic becomes a library Statistic with the same Name and
                    // Value before the overload is chosen.
                    Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
                    // Unlike reset and retrieve, values matter here, so the pairs are rebuilt as
                    // library Statistic objects.
                    foreach (Statistic statistic in StatisticsBuffer) statistics.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                    switch (statistics.Count)
                    {
                        // An empty list is still sent to the device, as an empty array through the
                        // array overload.
                        case 0: d.UpdateStatistics(statistics.ToArray()); break;
                        case 1:
                            var statistic = statistics[0];
                            switch (statistic.Name)
                            {
                                // A single statistic named "" applies its Value to all statistics.
                                case "": d.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value); break;
                                case "M_": d.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value); break;
                                case "U_": d.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value); break;
                                // A single ordinary name updates only that statistic with its
                                // Value.
                                default: d.UpdateStatistic(statistic.Name,statistic.Value); break;
                            }
                            break;
                        // Two or more statistics are passed together through the array overload,
                        // names and values unchanged.
                        default: d.UpdateStatistics(statistics.ToArray());  break;
                    }
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common CompareFirmwareVersion Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// FirmwareFileName parameter
        /// </param>
        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Stays Unknown if the helper never runs the callback.
                var result = CompareFirmwareResult.Unknown;
                // UriToTempFileHelper receives FirmwareFileName and hands the callback a local
                // temporary file name; the device compares against that file, not the name the
                // client sent.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName)
                {
                    // The session is resolved inside the callback, so an unknown ConsumerID is
                    // reported only once the helper reaches the callback.
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // The temporary file is added to TempFileNamesForDeleteWhenCloseDevice
                        // before the comparison, so it is recorded even when
                        // CompareFirmwareVersion throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The library result, for example Newer, is mapped to the contract's Newer
                        // through Convert.
                        result = (UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
                });
                // The value written on the worker thread is returned after both the helper and the
                // worker call have finished.
                return result;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common UpdateFirmware Method
        /// </summary>
        /// <param name="ConsumerID">Session ID which should be received by OpenSession() </param>
        /// <param name = "Parameter" >
        /// FirmwareFileName parameter
        /// </param>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Called with false where CompareFirmwareVersion passes true; the callback again
                // receives a local temporary file name.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // Recorded before the update starts, so the file is on the session's list
                        // even if UpdateFirmware fails.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The device is given the local temporary file name, not the name the
                        // client sent.
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion WSPOS Service Methods

        #region UposCommon Interface Methods

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get WSPOSVersion Method
        /// </summary>
        /// <returns>Get WSPOSVersion</returns>
        public virtual UposVersion GetWSPOSVersion()
        {
            // Returned without any session lookup, so it works for any caller.
            return _wsposVersion;
        }

        #endregion UposCommon Interface Methods

        #region ServiceEvent

        /// <summary>
        /// Relays a data event from the session's device either to the client's event endpoint or
        /// to a pending PollForUPOSEvent, and the device thread that raised it stays blocked until
        /// that is done.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            try
            {
                // The sender is the session context that raised the event, which is why the
                // OpenSession subscriptions can share one handler for all sessions.
                ISessionContext sessionContext = sender as ISessionContext;
                // Marks a handler as running for this session; the finally block clears it
                // whatever happens.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // A non-null port means OpenSession got an EndpointAddress, so the event is pushed
                // to the client; otherwise it waits to be polled.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // The client call runs on a fresh thread; Join below keeps this handler
                    // waiting until the thread ends.
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // Set by the catch block when a retryable network error happened, and
                        // reset at the top of each pass.
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            try
                            {
                                // A selected property list turns the event into a
                                // DataContainedEvent carrying the current property values.
                                if (sessionContext.EventRequestProperties != null)
                                {
                                    Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
                                    Type t = d.GetType();
                                    UnifiedPOS.BumpBarEvents.V1_3.ParameterList ps = new UnifiedPOS.BumpBarEvents.V1_3.ParameterList();
                                    foreach (string p in sessionContext.EventRequestProperties)
                                    {
                                        // GetProperty is not null-checked because
                                        // SetEventRequestProperties accepted only names the
                                        // device's runtime type has.
                                        object v = t.GetProperty(p).GetValue(d, null);
                                        ps.Add(p, v);
                                    }
                                    // The client answers within the call, and its flags are
                                    // applied at once on the thread making the call.
                                    UnifiedPOS.BumpBarEvents.V1_3.DataContainedEventData response = consumerEventPort.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, ps);
                                    // The client can ask for the input properties to be cleared as
                                    // part of handling this event.
                                    if (response.CallClearInputProperties)
                                    {
                                        d.ClearInputProperties();
                                    }
                                    // The client can ask for DataEventEnabled to be set to true
                                    // again right away; only true is ever set here.
                                    if (response.SetDataEventEnabled)
                                    {
                                        d.DataEventEnabled = true;
                                    }
                                }
                                else
                                {
                                    // Without selected properties, a plain DataEvent is sent and
                                    // nothing is read from the reply.
                                    consumerEventPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only TimeoutException and EndpointNotFoundException are retried;
                                // any other error ends the attempt, and the event is not
                                // delivered.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    // Once the session is closed, retrying stops so the handler
                                    // and the device thread are freed.
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // One second between attempts; a client that stays
                                        // unreachable keeps the handler retrying until the session
                                        // is closed.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // Other exceptions end the loop here without being logged.
                                    break;
                                }
                            }
                        } 
                        while (TimeoutOccuredAndRetried);
                    }; 
                    Thread thr = new Thread(ts);
                    thr.Start();
                    // Waiting on the thread keeps event delivery one at a time per device, so the
                    // next event cannot overtake this one.
                    thr.Join();
                }
                else
                {
                    // In polling mode the args are parked on the session for PollForUPOSEvent,
                    // which reads them after the signal below.
                    sessionContext.DeviceEventArgs = e;
                    // Wakes a PollForUPOSEvent waiting on DeviceEventHappened, or lets the next
                    // one return at once.
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits up to EventResponseTimeout for SetEventResponse; if the time runs out,
                    // no response flags are applied.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The flags only matter when a property list is in place, since only then
                        // was the event sent as a DataContainedEvent.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // CallClearInputProperties was stored by SetEventResponse from the
                            // client's DataContainedEventResponse.
                            if (sessionContext.CallClearInputProperties)
                            {
                                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }
                            if (sessionContext.SetDataEventEnabled)
                            {
                                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }     
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // An ObjectDisposedException, for example from a session wait handle during close,
                // is logged and not passed back to the device.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                // Any other failure is logged and dropped, so the device's event thread never sees
                // an exception from this handler.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // The sender is cast again because the try block's local is out of scope here.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Relays a DirectIO event and writes the client's Data and Obj back into the event args,
        /// so the device sees the client's answer.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            try
                            {
                                // The event's Object is cast to string and converted to the wire
                                // form, the reverse of what the DirectIO operation does with its
                                // request.
                                string sArg = (string)e.Object;
                                string sBinArg = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, sArg);
                                UnifiedPOS.BumpBarEvents.V1_3.DirectIOData response = consumerEventPort.DirectIOEvent(
                                sessionContext.ConsumerID
                                , sessionContext.Device.ToString()
                                , e.EventId
                            , e.TimeStamp
                            , e.EventNumber
                            , e.Data
                            , sBinArg);
                                // The client's reply replaces the event's Data and Object, which
                                // is how the device receives the answer.
                                e.Data = response.Data;
                                // The reply's Obj is turned back from the wire form into the
                                // device's string.
                                e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (TimeoutOccuredAndRetried);
                    }; 
                    Thread thr = new Thread(ts);
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    // Parked args are turned into a DirectIOEvent by PollForUPOSEvent.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // If no response arrives in time, e.Data and e.Object keep the device's
                    // original values.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // SetEventResponse stored the client's DirectIOData in DeviceEventResponse
                        // after matching it against these args and their EventID.
                        UnifiedPOS.BumpBar.V1_3.DirectIOData data = sessionContext.DeviceEventResponse as UnifiedPOS.BumpBar.V1_3.DirectIOData;
                        e.Data = data.Data;
                        // Converted with the session's legacy flag and code page, the same as on
                        // the callback path.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)data.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Relays an error event and writes the client's chosen ErrorResponse back into the event
        /// args, defaulting to Clear when no answer can be had.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            try
                            {
                                // The enum arguments go through EventConvert because the event
                                // contract has its own ErrorCode, ErrorLocus and ErrorResponse
                                // types.
                                UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse response = consumerEventPort.ErrorEvent(
                                sessionContext.ConsumerID
                                , sessionContext.Device.ToString()
                                , e.EventId
                                , e.TimeStamp
                                , (UnifiedPOS.BumpBarEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode]
                                , e.ErrorCodeExtended
                                , (UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus]
                                , (UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]
                            );
                                // The client's ErrorResponse is written back into the args, so the
                                // device acts on the client's choice.
                                e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // When the session is closed, Clear is set before giving
                                        // up so the device is not left with a response nobody
                                        // chose.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // On other errors the loop ends and e.ErrorResponse keeps the
                                    // value the device set.
                                    break;
                                }
                            }
                        }
                        while (TimeoutOccuredAndRetried);
                    };
                    Thread thr = new Thread(ts);
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    // The args are parked for PollForUPOSEvent, which reports the device's current
                    // ErrorResponse to the client.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // In polling mode the response arrives in the service contract's
                        // ErrorResponse type, which Convert maps.
                        UnifiedPOS.BumpBar.V1_3.ErrorResponse er = (UnifiedPOS.BumpBar.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        // Convert, not EventConvert, is used because the polled response uses the
                        // service contract's ErrorResponse.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)Convert[er];
                    }
                    else
                    {
                        // If the client does not answer within EventResponseTimeout, the error is
                        // cleared.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Relays an output-complete event; there is nothing to write back, so the client reply is
        /// not used.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            try
                            {
                                // The OutputId lets the client match this event with the OutputId
                                // it read after starting the asynchronous output.
                                consumerEventPort.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (TimeoutOccuredAndRetried);
                    };
                    Thread thr = new Thread(ts);
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The wait result is ignored: whether the client answers or time runs out,
                    // there is nothing to apply to the device.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Relays a status update; like output complete, nothing from the client goes back to the
        /// device.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            try
                            {
                                // Status is passed as the device's int value, unchanged.
                                consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (TimeoutOccuredAndRetried);
                    };
                    Thread thr = new Thread(ts);
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits for SetEventResponse or the timeout only to keep events in step with
                    // polling; the result is not used.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Overrides the base handler for transition events; OpenSession attaches no handler of
        /// this kind for the bump bar.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart ts = delegate()
                    {
                        UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool TimeoutOccuredAndRetried = false;
                        do
                        {
                            TimeoutOccuredAndRetried = false;
                            // A bump bar raises no TransitionEvent and the event contract has no
                            // operation for it: the try block is empty and the loop runs once.
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    TimeoutOccuredAndRetried = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (TimeoutOccuredAndRetried);
                    };
                    Thread thr = new Thread(ts);
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    // Args parked here would reach PollForUPOSEvent, which has no branch for
                    // TransitionEventArgs and would answer with the Invalid Device Event type
                    // fault.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Long poll for polling-mode sessions: returns the parked event in contract form, or null
        /// when the wait times out or a newer poll takes over.
        /// </summary>
        public virtual UnifiedPOS.BumpBar.V1_3.BumpBarEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Polling is refused when the session has a callback endpoint, since then events
                // never get parked.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() 
                    { 
                        ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal,
                         ErrorCodeExtended = 0
                    }, "bi-direction mode.", new FaultCode("Server"));
                }

                // Only one poll may wait at a time; the lock serialises the takeover of an earlier
                // poll.
                bool lockTaken = false;
                try
                {
                    // The session object itself is the lock, so the hand-over below is not run by
                    // two new polls at once.
                    Monitor.Enter(sessionContext, ref lockTaken);
                    // Another poll is still waiting on this session and must be made to return
                    // first.
                    if (sessionContext.IsPollingNow)
                    {
                        // Wakes the earlier poll on its second wait handle, making its WaitForAny
                        // return index 1.
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // The earlier poll signals back from its finally block; the lock is held
                        // during this wait, so a third poll blocks at Monitor.Enter until it ends.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(sessionContext);
                }
                // Marks this call as the waiting poll, which a later poll will detect and preempt.
                sessionContext.IsPollingNow = true;
                
                // Index 0 is a device event and index 1 is preemption by a newer poll; the order
                // here defines the case values of the switch below.
                var waits = new IEventWait[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
                // Waits up to EventPollingTimeout (converted to milliseconds in OpenSession) for
                // either handle.
                var waitResultIndex = sessionContext.DeviceEventHappened.WaitForAny(waits, sessionContext.EventPollingTimeout);
                try
                {
                    // Only index 0 delivers an event; every other result, timeout included,
                    // returns null.
                    switch (waitResultIndex)
                    {
                        case 0:
                            {
                                // The parked args are tested by runtime type; each branch builds
                                // the matching member of the contract's BumpBarEvent and leaves
                                // the others null.
                                if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                                {
                                    Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                                    UnifiedPOS.BumpBar.V1_3.BumpBarEvent ke = new UnifiedPOS.BumpBar.V1_3.BumpBarEvent();
                                    ke.DirectIOEvent = new UnifiedPOS.BumpBar.V1_3.DirectIOEvent();
                                    ke.DirectIOEvent.Source = sessionContext.Device.ToString(); 
                                    ke.DirectIOEvent.EventID = e.EventId;
                                    ke.DirectIOEvent.TimeStamp = e.TimeStamp;
                                    ke.DirectIOEvent.EventNumber = e.EventNumber;
                                    ke.DirectIOEvent.Data = e.Data;
                                    // The event's Object is converted to the wire form with the
                                    // session's legacy flag and code page, the same as on the
                                    // callback path.
                                    ke.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                                    return ke;
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                                {
                                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                                    UnifiedPOS.BumpBar.V1_3.BumpBarEvent ke = new UnifiedPOS.BumpBar.V1_3.BumpBarEvent();
                                    // As on the callback path, a selected property list turns the
                                    // data event into a DataContainedEvent.
                                    if (sessionContext.EventRequestProperties == null)
                                    {
                                        ke.DataEvent = new UnifiedPOS.BumpBar.V1_3.DataEvent();
                                        ke.DataEvent.Source = sessionContext.Device.ToString(); 
                                        ke.DataEvent.EventID = e.EventId;
                                        ke.DataEvent.TimeStamp = e.TimeStamp;
                                        ke.DataEvent.Status = e.Status;
                                    }
                                    else
                                    {
                                        // The property values are read now, when the poll returns,
                                        // not when the event was raised.
                                        Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
                                        Type t = d.GetType();
                                        UnifiedPOS.BumpBar.V1_3.ParameterList ps = new UnifiedPOS.BumpBar.V1_3.ParameterList();
                                        foreach (string p in sessionContext.EventRequestProperties)
                                        {
                                            // The names were checked by SetEventRequestProperties,
                                            // so GetProperty finds each of them on the same
                                            // device.
                                            object v = t.GetProperty(p).GetValue(d, null);
                                            ps.Add(p, v);
                                        }
                                        ke.DataContainedEvent = new UnifiedPOS.BumpBar.V1_3.DataContainedEvent();
                                        ke.DataContainedEvent.Source = sessionContext.Device.ToString(); 
                                        ke.DataContainedEvent.EventID = e.EventId;
                                        ke.DataContainedEvent.TimeStamp = e.TimeStamp;
                                        ke.DataContainedEvent.Status = e.Status;
                                        ke.DataContainedEvent.Parameters = ps;
                                    }
                                    return ke;
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                                {
                                    Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                                    UnifiedPOS.BumpBar.V1_3.BumpBarEvent ke = new UnifiedPOS.BumpBar.V1_3.BumpBarEvent();
                                    ke.ErrorEvent = new UnifiedPOS.BumpBar.V1_3.ErrorEvent();
                                    ke.ErrorEvent.Source = sessionContext.Device.ToString(); 
                                    ke.ErrorEvent.EventID = e.EventId;
                                    ke.ErrorEvent.TimeStamp = e.TimeStamp;
                                    // The device's codes are mapped with Convert into the service
                                    // contract's ErrorCode, ErrorLocus and ErrorResponse.
                                    ke.ErrorEvent.ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[e.ErrorCode];
                                    ke.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                                    ke.ErrorEvent.ErrorLocus = (UnifiedPOS.BumpBar.V1_3.ErrorLocus)Convert[e.ErrorLocus];
                                    // The reported ErrorResponse is the device's current choice;
                                    // the client's answer comes back through SetEventResponse.
                                    ke.ErrorEvent.ErrorResponse = (UnifiedPOS.BumpBar.V1_3.ErrorResponse)Convert[e.ErrorResponse];
                                    return ke;
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                                {
                                    Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                                    UnifiedPOS.BumpBar.V1_3.BumpBarEvent ke = new UnifiedPOS.BumpBar.V1_3.BumpBarEvent();
                                    ke.OutputCompleteEvent = new UnifiedPOS.BumpBar.V1_3.OutputCompleteEvent();
                                    ke.OutputCompleteEvent.Source = sessionContext.Device.ToString();
                                    ke.OutputCompleteEvent.EventID = e.EventId;
                                    ke.OutputCompleteEvent.TimeStamp = e.TimeStamp;
                                    ke.OutputCompleteEvent.OutputID = e.OutputId;
                                    return ke;
                                }
                                else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                                {
                                    Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                                    UnifiedPOS.BumpBar.V1_3.BumpBarEvent ke = new UnifiedPOS.BumpBar.V1_3.BumpBarEvent();
                                    ke.StatusUpdateEvent = new UnifiedPOS.BumpBar.V1_3.StatusUpdateEvent();
                                    ke.StatusUpdateEvent.Source = sessionContext.Device.ToString(); 
                                    ke.StatusUpdateEvent.EventID = e.EventId;
                                    ke.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                                    ke.StatusUpdateEvent.Status = e.Status;
                                    return ke;
                                }
                                // Parked args of any other type, for example a
                                // TransitionEventArgs, end as a Failure fault.
                                throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                            }
                        default:
                            {
                                // Covers both timeout and preemption; the caller learns only that
                                // no event arrived.
                                LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                                return null;
                            }
                    }
                }
                finally
                {
                    // Cleared before any takeover signal, so a poll let through by the signal sees
                    // no poll running.
                    sessionContext.IsPollingNow = false;
                    // Only a preempted poll signals back; a poll that timed out or got an event
                    // has no successor waiting on it.
                    if (waitResultIndex == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Answers the event most recently parked by a handler in polling mode; the response's type
        /// and EventID must match the parked args, or a fault is thrown and the handler goes on
        /// waiting.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.BumpBar.V1_3.BumpBarEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // As with PollForUPOSEvent, responses are refused when the session relays events
                // by callback.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() 
                    { 
                        ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal,
                         ErrorCodeExtended = 0
                    }, "bi-direction mode.", new FaultCode("Server"));
                }

                // The first non-null response member decides the branch, so a response with
                // several members set is handled as the first one in this order.
                if (Response.DirectIOEventResponse != null)
                {
                    // The as-cast gives null when the parked event is of another kind, which is
                    // reported as Invalid Operation.
                    Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.DirectIOEventResponse.EventID != e.EventId)
                    {
                        // A stale answer is rejected: with parked EventId 7 and a response for
                        // EventID 8 the call faults, nothing is signalled, and the handler waits
                        // on until EventResponseTimeout.
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // The DirectIO handler reads this object back and writes its Data and Obj into
                    // the device's event args.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    // A plain data response is only checked; it carries nothing for the handler to
                    // apply.
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.DataEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // A DataContained response also answers a DataEventArgs, since both kinds come
                    // from the device's data event.
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.DataContainedEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // The handler applies these two flags only while a property list is selected.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    // Error responses must match a parked DeviceErrorEventArgs.
                    Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.ErrorEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // The contract's ErrorResponse is stored boxed; the error handler unboxes it
                    // and maps it with Convert.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.OutputCompleteEventResponse != null)
                {
                    // Output-complete responses are only validated; there is nothing to send back
                    // to the device.
                    Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.OutputCompleteEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // Status-update responses are only validated as well.
                    Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    else if (Response.StatusUpdateEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // A response with no member set is rejected before anything is signalled.
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // Signals only after validation succeeded, releasing the handler blocked in
                // SetEventResponseCalled.Wait.
                sessionContext.SetEventResponseCalled.Signal();    
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion ServiceEvent

        #region Constructor
        // None
        #endregion Constructor

        #region Destructor

        /// <summary>
        /// [BumpBar Specific]
        /// IDisposable Members
        /// </summary>
        public override void Dispose()
        {
            // Adds nothing to the base disposal; kept as the bump bar's IDisposable entry point.
            base.Dispose();
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Original Base Member "Validate" replaced
        /// </summary>      
        /// <param name="consumerID">Comsumer ID</param>
        /// <param name="throwWhenExistId">throw when exist consumer ID</param>
        /// <returns></returns>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // The format check comes first, so a malformed ID is reported as invalid even if it is
            // also unknown.
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            // True when a session is being created, where an ID already in use is an error.
            if (throwWhenExistId)
            {
                // Opening a second session with the same ID faults with Duplicated sessionID.
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                // For an existing session, an unknown ID faults with Not Active sessionID.
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// Frees one session's device and detaches the five handlers that OpenSession attached.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // Called here on the calling thread, while CloseDevice runs DisposeDevice on the
            // worker thread.
            DisposeDevice(sessionContext);
            // The handlers added in OpenSession are passed for removal.
            base.CloseSessionBase(sessionContext,
                new System.EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent),
                new System.EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent),
                new System.EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent),
                new System.EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent),
                new System.EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent),
                null);
        }

        /// <summary>
        /// Closes the device, detaches its events and clears the reference; a null device or one
        /// already in the Closed state is left as it is.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // Returns early when nothing was opened or the device was already disposed, so
            // repeated closes do nothing.
            if (sessionContext.Device == null)
            {
                return;
            }
            Microsoft.PointOfService.BumpBar d = ConcretizationDevice(sessionContext.Device);
            // A device already in the Closed state is skipped, and its reference is left in place.
            if (d.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Freezing first keeps new events out of the handlers during shutdown.
                d.FreezeEvents = true;
                // A handler may be blocked waiting for a client response; closing only after it
                // returns avoids closing under a running handler.
                WaitForEventHandlerReturned(sessionContext);
                // Close comes before the handlers are detached, so anything raised during Close
                // still finds a handler.
                d.Close();
                d.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                d.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                d.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
                d.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                d.DataEvent -= sessionContext.DeviceDataEventHandler;
                // With the reference cleared, later device calls on this session fail in
                // ConcretizationDevice with Closed.
                sessionContext.Device = null;
                // DeleteAsyncTemporaryFiles comes from the base class and runs only on this path,
                // after the device is closed.
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        /// <summary>
        /// Every device call goes through this. A null device, meaning it was never opened or has
        /// been disposed, throws Closed as a PosControlException, which the worker thread passes on
        /// and the caller maps to a Closed fault. A device of another type yields null, because of
        /// the as-cast.
        /// </summary>
        protected virtual Microsoft.PointOfService.BumpBar ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            if (device == null)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The as-cast gives null for a device of another type; the null check above covers
            // only a missing device.
            Microsoft.PointOfService.BumpBar d = device as Microsoft.PointOfService.BumpBar;
            return d;
        }

        /// <summary>
        /// The stored port is kept as object; this cast gives null for anything that is not the
        /// event contract's client.
        /// </summary>
        protected virtual UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent ConcretizationConsumerEventPort(System.Object deviceEvent)
        {
            UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent d = deviceEvent as UnifiedPOS.BumpBarEvents.V1_3.BumpBarEvent;
            return d;
        }

        #endregion Destructor

        #region Binary Conversion

        /// <summary>
        /// [BumpBar Specific]
        /// Common Get BinaryConversion Method
        /// </summary>
        /// <param name="consumerID">Session ID which should be received by OpenSession() </param>
        /// <returns>Common Get BinaryConversion</returns>
        public int GetBinaryConversion(string consumerID)
        {
            // BinaryConversion exists only for legacy service objects; for other devices 0 is
            // reported.
            try
            {
                int value = 0;
                ISessionContext sessionContext = this.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // IsLegacySO decides whether the device can be treated as an
                    // ILegacyControlObject.
                    if (sessionContext.IsLegacySO)
                    {
                        // The legacy control object's BinaryConversion enum is returned as its int
                        // value.
                        value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        // Non-legacy devices report 0 without touching the device.
                        value = 0;
                    }
                });
                return value;
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// [BumpBar Specific]
        /// Common Set BinaryConversion Method
        /// </summary>
        /// <param name="consumerID">Session ID which should be received by OpenSession() </param>
        /// <param name="binaryConversion">binary conversion mode</param>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            // Mirrors the getter: only legacy service objects take the setting.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // For non-legacy devices the value is dropped without an error, and
                    // GetBinaryConversion still returns 0.
                    if (sessionContext.IsLegacySO)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException()
                {
                    ErrorCode = (UnifiedPOS.BumpBar.V1_3.ErrorCode)Convert[ex.ErrorCode]
                    , ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion Binary Conversion

        #region WSPOS constants conversion table

        /// <summary>
        /// conversion tables for values constants defined both in extended constants of WSPOS and base constants of UnifiedPOS.
        /// </summary>
        protected static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
			{Microsoft.PointOfService.PowerReporting.Advanced,UnifiedPOS.BumpBar.V1_3.PowerReporting.Advanced}
			, {Microsoft.PointOfService.PowerReporting.Standard ,UnifiedPOS.BumpBar.V1_3.PowerReporting.Standard }
			, { Microsoft.PointOfService.PowerReporting.None ,UnifiedPOS.BumpBar.V1_3.PowerReporting.None}
			, {UnifiedPOS.BumpBar.V1_3.PowerReporting.Advanced ,Microsoft.PointOfService.PowerReporting.Advanced}
			, {UnifiedPOS.BumpBar.V1_3.PowerReporting.Standard ,Microsoft.PointOfService.PowerReporting.Standard}
			, {UnifiedPOS.BumpBar.V1_3.PowerReporting.None ,Microsoft.PointOfService.PowerReporting.None}
			, {Microsoft.PointOfService.PowerNotification.Disabled ,UnifiedPOS.BumpBar.V1_3.PowerNotification.Disabled}
			, { Microsoft.PointOfService.PowerNotification.Enabled ,UnifiedPOS.BumpBar.V1_3.PowerNotification.Enabled}
			, { UnifiedPOS.BumpBar.V1_3.PowerNotification.Disabled ,Microsoft.PointOfService.PowerNotification.Disabled}
			, { UnifiedPOS.BumpBar.V1_3.PowerNotification.Enabled ,Microsoft.PointOfService.PowerNotification.Enabled}
			, {Microsoft.PointOfService.PowerState.Unknown ,UnifiedPOS.BumpBar.V1_3.PowerState.Unknown}
			, {Microsoft.PointOfService.PowerState.Offline ,UnifiedPOS.BumpBar.V1_3.PowerState.Offline}
			, {Microsoft.PointOfService.PowerState.OffOffline ,UnifiedPOS.BumpBar.V1_3.PowerState.OffOffline}
			, {Microsoft.PointOfService.PowerState.Off ,UnifiedPOS.BumpBar.V1_3.PowerState.Off}
			, {Microsoft.PointOfService.PowerState.Online ,UnifiedPOS.BumpBar.V1_3.PowerState.Online}
			, {UnifiedPOS.BumpBar.V1_3.PowerState.Unknown ,Microsoft.PointOfService.PowerState.Unknown}
			, {UnifiedPOS.BumpBar.V1_3.PowerState.Offline ,Microsoft.PointOfService.PowerState.Offline}
			, {UnifiedPOS.BumpBar.V1_3.PowerState.OffOffline ,Microsoft.PointOfService.PowerState.OffOffline}
			, {UnifiedPOS.BumpBar.V1_3.PowerState.Off ,Microsoft.PointOfService.PowerState.Off}
			, {UnifiedPOS.BumpBar.V1_3.PowerState.Online ,Microsoft.PointOfService.PowerState.Online}
			, {Microsoft.PointOfService.ControlState.Busy ,UnifiedPOS.BumpBar.V1_3.ControlState.Busy}
			, {Microsoft.PointOfService.ControlState.Closed ,UnifiedPOS.BumpBar.V1_3.ControlState.Closed}
			, {Microsoft.PointOfService.ControlState.Error ,UnifiedPOS.BumpBar.V1_3.ControlState.Error}
			, {Microsoft.PointOfService.ControlState.Idle ,UnifiedPOS.BumpBar.V1_3.ControlState.Idle}
			, {UnifiedPOS.BumpBar.V1_3.ControlState.Busy ,Microsoft.PointOfService.ControlState.Busy}
			, {UnifiedPOS.BumpBar.V1_3.ControlState.Closed ,Microsoft.PointOfService.ControlState.Closed}
			, {UnifiedPOS.BumpBar.V1_3.ControlState.Error ,Microsoft.PointOfService.ControlState.Error}
			, {UnifiedPOS.BumpBar.V1_3.ControlState.Idle ,Microsoft.PointOfService.ControlState.Idle}
			, {Microsoft.PointOfService.HealthCheckLevel.External ,UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.External}
			, {Microsoft.PointOfService.HealthCheckLevel.Internal ,UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.Internal}
			, {Microsoft.PointOfService.HealthCheckLevel.Interactive ,UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.Interactive}
			, {UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.External ,Microsoft.PointOfService.HealthCheckLevel.External}
			, {UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.Internal ,Microsoft.PointOfService.HealthCheckLevel.Internal}
			, {UnifiedPOS.BumpBar.V1_3.HealthCheckLevel.Interactive ,Microsoft.PointOfService.HealthCheckLevel.Interactive}
			, {Microsoft.PointOfService.CompareFirmwareResult.Different ,UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Different}
			, {Microsoft.PointOfService.CompareFirmwareResult.Newer ,UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Newer}
			, {Microsoft.PointOfService.CompareFirmwareResult.Older ,UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Older}
			, {Microsoft.PointOfService.CompareFirmwareResult.Same ,UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Same}
			, {Microsoft.PointOfService.CompareFirmwareResult.Unknown ,UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Unknown}
			, {UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Different ,Microsoft.PointOfService.CompareFirmwareResult.Different}
			, {UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Newer ,Microsoft.PointOfService.CompareFirmwareResult.Newer}
			, {UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Older ,Microsoft.PointOfService.CompareFirmwareResult.Older}
			, {UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Same ,Microsoft.PointOfService.CompareFirmwareResult.Same}
			, {UnifiedPOS.BumpBar.V1_3.CompareFirmwareResult.Unknown ,Microsoft.PointOfService.CompareFirmwareResult.Unknown}
			, {Microsoft.PointOfService.ErrorCode.Busy ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Busy}
			, {Microsoft.PointOfService.ErrorCode.Claimed ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Claimed}
			, {Microsoft.PointOfService.ErrorCode.Closed ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Closed}
			, {Microsoft.PointOfService.ErrorCode.Deprecated ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Deprecated}
			, {Microsoft.PointOfService.ErrorCode.Disabled ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Disabled}
			, {Microsoft.PointOfService.ErrorCode.Exists ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Exists}
			, {Microsoft.PointOfService.ErrorCode.Extended ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Extended}
			, {Microsoft.PointOfService.ErrorCode.Failure ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Failure}
			, {Microsoft.PointOfService.ErrorCode.Illegal ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal}
			, {Microsoft.PointOfService.ErrorCode.NoExist ,UnifiedPOS.BumpBar.V1_3.ErrorCode.NoExist}
			, {Microsoft.PointOfService.ErrorCode.NoHardware ,UnifiedPOS.BumpBar.V1_3.ErrorCode.NoHardware}
			, {Microsoft.PointOfService.ErrorCode.NoService ,UnifiedPOS.BumpBar.V1_3.ErrorCode.NoService}
			, {Microsoft.PointOfService.ErrorCode.NotClaimed ,UnifiedPOS.BumpBar.V1_3.ErrorCode.NotClaimed}
			, {Microsoft.PointOfService.ErrorCode.Offline ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Offline}
			, {Microsoft.PointOfService.ErrorCode.Timeout ,UnifiedPOS.BumpBar.V1_3.ErrorCode.Timeout}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Busy ,Microsoft.PointOfService.ErrorCode.Busy}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Claimed ,Microsoft.PointOfService.ErrorCode.Claimed}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Closed ,Microsoft.PointOfService.ErrorCode.Closed}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Deprecated ,Microsoft.PointOfService.ErrorCode.Deprecated}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Disabled ,Microsoft.PointOfService.ErrorCode.Disabled}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Exists ,Microsoft.PointOfService.ErrorCode.Exists}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Extended ,Microsoft.PointOfService.ErrorCode.Extended}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Failure ,Microsoft.PointOfService.ErrorCode.Failure}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Illegal ,Microsoft.PointOfService.ErrorCode.Illegal}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.NoExist ,Microsoft.PointOfService.ErrorCode.NoExist}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.NoHardware ,Microsoft.PointOfService.ErrorCode.NoHardware}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.NoService ,Microsoft.PointOfService.ErrorCode.NoService}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.NotClaimed ,Microsoft.PointOfService.ErrorCode.NotClaimed}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Offline ,Microsoft.PointOfService.ErrorCode.Offline}
			, {UnifiedPOS.BumpBar.V1_3.ErrorCode.Timeout ,Microsoft.PointOfService.ErrorCode.Timeout}
			, {Microsoft.PointOfService.ErrorLocus.Input ,UnifiedPOS.BumpBar.V1_3.ErrorLocus.Input}
			, {Microsoft.PointOfService.ErrorLocus.InputData ,UnifiedPOS.BumpBar.V1_3.ErrorLocus.InputData}
			, {Microsoft.PointOfService.ErrorLocus.Output ,UnifiedPOS.BumpBar.V1_3.ErrorLocus.Output}
			, {UnifiedPOS.BumpBar.V1_3.ErrorLocus.Input ,Microsoft.PointOfService.ErrorLocus.Input}
			, {UnifiedPOS.BumpBar.V1_3.ErrorLocus.InputData ,Microsoft.PointOfService.ErrorLocus.InputData}
			, {UnifiedPOS.BumpBar.V1_3.ErrorLocus.Output ,Microsoft.PointOfService.ErrorLocus.Output}
			, {Microsoft.PointOfService.ErrorResponse.Clear ,UnifiedPOS.BumpBar.V1_3.ErrorResponse.Clear}
			, {Microsoft.PointOfService.ErrorResponse.ContinueInput ,UnifiedPOS.BumpBar.V1_3.ErrorResponse.ContinueInput}
			, {Microsoft.PointOfService.ErrorResponse.Retry ,UnifiedPOS.BumpBar.V1_3.ErrorResponse.Retry}
			, {UnifiedPOS.BumpBar.V1_3.ErrorResponse.Clear ,Microsoft.PointOfService.ErrorResponse.Clear}
			, {UnifiedPOS.BumpBar.V1_3.ErrorResponse.ContinueInput ,Microsoft.PointOfService.ErrorResponse.ContinueInput}
			, {UnifiedPOS.BumpBar.V1_3.ErrorResponse.Retry ,Microsoft.PointOfService.ErrorResponse.Retry}
        };
        
        /// <summary>
        /// Kept separate from Convert because the event contract defines its own ErrorCode,
        /// ErrorLocus and ErrorResponse types, used by the callbacks of the ErrorEvent relay.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
			{Microsoft.PointOfService.ErrorCode.Busy ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Busy}
			, {Microsoft.PointOfService.ErrorCode.Claimed ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Claimed}
			, {Microsoft.PointOfService.ErrorCode.Closed ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Closed}
			, {Microsoft.PointOfService.ErrorCode.Deprecated ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Deprecated}
			, {Microsoft.PointOfService.ErrorCode.Disabled ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Disabled}
			, {Microsoft.PointOfService.ErrorCode.Exists ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Exists}
			, {Microsoft.PointOfService.ErrorCode.Extended ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Extended}
			, {Microsoft.PointOfService.ErrorCode.Failure ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Failure}
			, {Microsoft.PointOfService.ErrorCode.Illegal ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Illegal}
			, {Microsoft.PointOfService.ErrorCode.NoExist ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoExist}
			, {Microsoft.PointOfService.ErrorCode.NoHardware ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoHardware}
			, {Microsoft.PointOfService.ErrorCode.NoService ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoService}
			, {Microsoft.PointOfService.ErrorCode.NotClaimed ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NotClaimed}
			, {Microsoft.PointOfService.ErrorCode.Offline ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Offline}
			, {Microsoft.PointOfService.ErrorCode.Timeout ,UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Timeout}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Busy ,Microsoft.PointOfService.ErrorCode.Busy}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Claimed ,Microsoft.PointOfService.ErrorCode.Claimed}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Closed ,Microsoft.PointOfService.ErrorCode.Closed}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Deprecated ,Microsoft.PointOfService.ErrorCode.Deprecated}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Disabled ,Microsoft.PointOfService.ErrorCode.Disabled}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Exists ,Microsoft.PointOfService.ErrorCode.Exists}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Extended ,Microsoft.PointOfService.ErrorCode.Extended}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Failure ,Microsoft.PointOfService.ErrorCode.Failure}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Illegal ,Microsoft.PointOfService.ErrorCode.Illegal}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoExist ,Microsoft.PointOfService.ErrorCode.NoExist}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoHardware ,Microsoft.PointOfService.ErrorCode.NoHardware}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NoService ,Microsoft.PointOfService.ErrorCode.NoService}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.NotClaimed ,Microsoft.PointOfService.ErrorCode.NotClaimed}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Offline ,Microsoft.PointOfService.ErrorCode.Offline}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorCode.Timeout ,Microsoft.PointOfService.ErrorCode.Timeout}
			, {Microsoft.PointOfService.ErrorLocus.Input ,UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.Input}
			, {Microsoft.PointOfService.ErrorLocus.InputData ,UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.InputData}
			, {Microsoft.PointOfService.ErrorLocus.Output ,UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.Output}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.Input ,Microsoft.PointOfService.ErrorLocus.Input}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.InputData ,Microsoft.PointOfService.ErrorLocus.InputData}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorLocus.Output ,Microsoft.PointOfService.ErrorLocus.Output}
			, {Microsoft.PointOfService.ErrorResponse.Clear ,UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.Clear}
			, {Microsoft.PointOfService.ErrorResponse.ContinueInput ,UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.ContinueInput}
			, {Microsoft.PointOfService.ErrorResponse.Retry ,UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.Retry}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.Clear ,Microsoft.PointOfService.ErrorResponse.Clear}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.ContinueInput ,Microsoft.PointOfService.ErrorResponse.ContinueInput}
			, {UnifiedPOS.BumpBarEvents.V1_3.ErrorResponse.Retry ,Microsoft.PointOfService.ErrorResponse.Retry}
        };

        #endregion WSPOS constants conversion table
        /// <summary>
        /// Explicit implementation of the contract's GenerateConsumerID, handing out IDs from the
        /// base class without creating a session.
        /// </summary>
        string UnifiedPOS.BumpBar.V1_3.BumpBar.GenerateConsumerID()
        {
            return base.GenerateConsumerID();
        }
    }
}
