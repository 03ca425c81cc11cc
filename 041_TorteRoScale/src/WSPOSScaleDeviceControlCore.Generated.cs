/*
 * Exposes a UnifiedPOS scale as service operations. Each operation takes a consumer ID, looks up
 * that consumer's session with GetSessionContext, and runs the device access in a delegate on the
 * session's DeviceThread through ExecuteOnWorkerThread, copying any result out through a captured
 * local. Values cross between the Microsoft.PointOfService types and the UnifiedPOS.Scale.V1_3
 * contract types in two ways: enums are cast through int, and versions are rebuilt as UposVersion
 * objects. A PosControlException is logged and turned into a FaultException carrying a
 * UposException whose error code comes from the Convert table; any other exception is logged and
 * rethrown unchanged. The ZeroValid pair always fails, SetEventRequestProperties stores a
 * per-session event filter, and GetEncryptedClaimedConsumerID searches all sessions for one whose
 * device reports Claimed.
 */
namespace TorteRo.Scale {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.ServiceModel;
    using UnifiedPOS.Scale.V1_3;
    using Microsoft.PointOfService;
    using TorteRo.Common;
    public partial class ScaleServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale, IDisposable {
        
        /// <summary>
        /// Reads the device's CapPowerReporting on the session's worker thread rather than on the
        /// calling thread, and returns it as the contract enum.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID) {
            try {
                // Starts at enum value 0 so the captured local is definitely assigned; this is the
                // value returned if the delegate never assigns it.
                UnifiedPOS.Scale.V1_3.PowerReporting value = ((UnifiedPOS.Scale.V1_3.PowerReporting)(0));
                // Resolves the caller's session, which supplies both the Device and the
                // DeviceThread used below; a failure here reaches the same catch blocks as a
                // failure in the device call.
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // The two PowerReporting enums are bridged by their underlying numbers, so the
                    // result is the contract member with the same integer; for example, a library
                    // value of 2 becomes contract value 2, whatever each is named.
                    value = ((UnifiedPOS.Scale.V1_3.PowerReporting)(((int)(ConcretizationDevice(sessionContext.Device).CapPowerReporting))));
                });
                // Reading value directly after ExecuteOnWorkerThread depends on the delegate
                // having finished by the time that call returns.
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                // Passes the current method's reflection info, so the log entry names
                // GetCapPowerReporting rather than a shared helper.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Builds a typed fault: ErrorCode is the entry Convert holds for the library's
                // ErrorCode, cast to the contract enum; ErrorCodeExtended is copied as is; and the
                // exception message becomes the fault reason.
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                // Exceptions other than PosControlException are also logged, but they reach the
                // service caller unconverted.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace, which throw ex would reset.
                throw;
            }
        }
        
        /// <summary>
        /// Reads the plain bool CapStatisticsReporting; bool properties are copied directly and
        /// need no enum conversion.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID) {
            try {
                // false is both the definite-assignment seed and the result if the delegate leaves
                // it untouched.
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Same conversion as in GetCapPowerReporting; each member here that calls
                // ExecuteOnWorkerThread repeats this pair of catch blocks.
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reports the device's CapUpdateStatistics flag, read on the session's worker thread.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the device's CheckHealthText as is, so a null from the device reaches the caller
        /// as null.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID) {
            try {
                // null is kept if the delegate does not assign, which the caller cannot tell apart
                // from a null returned by the device.
                System.String value = null;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reports whether this session's device instance is Claimed; GetEncryptedClaimedConsumerID
        /// reads the same property across every session.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the current DeviceEnabled flag of the caller's device.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Writes DeviceEnabled on the worker thread; the parameter is captured by the delegate,
        /// and success shows only as the absence of an exception.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled) {
            try {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // The assignment runs inside the delegate, so an error the device raises while
                    // enabling or disabling is converted by the catch below only if it comes back
                    // out of ExecuteOnWorkerThread.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the device's FreezeEvents flag for the caller's session.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Sets FreezeEvents on the worker thread, in the same way SetDeviceEnabled sets
        /// DeviceEnabled.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents) {
            try {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns PowerNotify converted to the contract PowerNotification enum.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.PowerNotification GetPowerNotify(string ConsumerID) {
            try {
                UnifiedPOS.Scale.V1_3.PowerNotification value = ((UnifiedPOS.Scale.V1_3.PowerNotification)(0));
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // Converted by integer value, like GetCapPowerReporting, so both enums must
                    // give matching numbers to matching members.
                    value = ((UnifiedPOS.Scale.V1_3.PowerNotification)(((int)(ConcretizationDevice(sessionContext.Device).PowerNotify))));
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Applies a contract PowerNotification to the device on the worker thread.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.Scale.V1_3.PowerNotification PowerNotify) {
            try {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // Casts in the opposite direction from GetPowerNotify: the contract value's
                    // integer becomes the library's PowerNotification, so for example contract
                    // value 1 is stored as library value 1.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = ((Microsoft.PointOfService.PowerNotification)(((int)(PowerNotify))));
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the device's PowerState as the contract enum, mapped by integer value.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.PowerState GetPowerState(string ConsumerID) {
            try {
                // Seeded with contract value 0, which is returned only if the delegate never
                // assigns.
                UnifiedPOS.Scale.V1_3.PowerState value = ((UnifiedPOS.Scale.V1_3.PowerState)(0));
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ((UnifiedPOS.Scale.V1_3.PowerState)(((int)(ConcretizationDevice(sessionContext.Device).PowerState))));
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Exposes the device's State property under the contract's ControlState type.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.ControlState GetState(string ConsumerID) {
            try {
                UnifiedPOS.Scale.V1_3.ControlState value = ((UnifiedPOS.Scale.V1_3.ControlState)(0));
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // The device property is named State while the contract type is ControlState;
                    // the two are matched only by their integer values.
                    value = ((UnifiedPOS.Scale.V1_3.ControlState)(((int)(ConcretizationDevice(sessionContext.Device).State))));
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reports CapCompareFirmwareVersion from the device, read on the worker thread.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reports CapUpdateFirmware from the device, read on the worker thread.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID) {
            try {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Unlike the device-backed getters, this returns a stored field, does not use the worker
        /// thread, and has no catch blocks, so an exception from GetSessionContext reaches the
        /// caller unlogged and unconverted.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID) {
            TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            // Returns the _deviceControlDescription field as stored; the session context fetched
            // above plays no part in the result.
            return _deviceControlDescription;
        }
        
        /// <summary>
        /// Returns the stored _deviceControlVersion after a session lookup, with the same lack of
        /// logging and conversion as GetDeviceControlDescription.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID) {
            TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }
        
        /// <summary>
        /// Maps the device's ServiceObjectDescription to the contract's device service description.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID) {
            try {
                System.String value = null;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reads ServiceObjectVersion on the worker thread and copies its parts into a contract
        /// UposVersion.
        /// </summary>
        public virtual UnifiedPOS.Scale.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID) {
            try {
                // Seeded with 0.0.0 so the captured local is assigned; if the delegate never runs,
                // the caller receives version 0.0.0.
                System.Version value = new System.Version(0, 0, 0);
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    // If the device returns a null Version, the property reads below throw a
                    // NullReferenceException, which the general catch logs and rethrows.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UnifiedPOS.Scale.V1_3.UposVersion() {
                            Build = value.Build,
                            Major = value.Major,
                            Minor = value.Minor
                        };
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the device's DeviceDescription as the contract's physical device description.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID) {
            try {
                System.String value = null;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Returns the device's DeviceName as the contract's physical device name.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID) {
            try {
                System.String value = null;
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Always fails: the try body only throws, so a caller never receives a bool.
        /// </summary>
        public bool GetZeroValid(string ConsumerID)
        {
            try
            {
                // Raises a fault with error code 5, no ErrorCodeExtended and fault code "Server";
                // because it is a FaultException rather than a PosControlException, the first
                // catch skips it.
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(5)) }, "The scale does not support GetZeroValid.", new System.ServiceModel.FaultCode("Server"));
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])), ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (System.Exception ex)
            {
                // Catches the fault thrown just above, logs it and rethrows it unchanged, so every
                // call produces both a log entry and a fault.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        
        /// <summary>
        /// Always fails in the same way as GetZeroValid; the ZeroValid argument is never applied to
        /// the device.
        /// </summary>
        public void SetZeroValid(string ConsumerID, bool ZeroValid)
        {
            try
            {
                // Same error code 5 and "Server" fault code as GetZeroValid, differing only in the
                // message.
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() { ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(5)) }, "The scale does not support SetZeroValid.", new System.ServiceModel.FaultCode("Server"));
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])), ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (System.Exception ex)
            {
                // Logs and rethrows the fault from the try body, as GetZeroValid does.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        
        /// <summary>
        /// Records which property-change events this session has asked for, stored on the session
        /// context rather than on the device.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, UnifiedPOS.Scale.V1_3.PropertyNameList list) {
            try {
                TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                // A null list clears the filter by storing null, which is different from storing
                // an empty list.
                if ((list == null)) {
                    // This branch assigns on the calling thread, while the non-null branch below
                    // assigns on the worker thread.
                    sessionContext.EventRequestProperties = null;
                }
                else {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                        // Builds a fresh list on every call, so the new setting replaces any
                        // earlier list instead of adding to it.
                        List<string> _list = new List<string>();
                        // WeightChanged is the only flag inspected; when it is not true, the
                        // session is given an empty list instead of null.
                        if ((list.WeightChanged == true)) {
                            _list.Add("WeightChanged");
                        }
                        // Replaces the session's list in one assignment after it is fully built.
                        sessionContext.EventRequestProperties = _list;
                    });
                }
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Finds the session whose device reports Claimed and returns that session's consumer ID
        /// encrypted, or null if no session claims the device.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID() {
            try {
                // These are the IDs iterated below; a session can disappear or fail between being
                // listed and being looked up, which the inner catches handle.
                System.Collections.Generic.ICollection<string> sessions = this.GetAllSessionIDs();
                string claimedConsumerID = null;
                // Starts true so the while body runs at least once; each pass sets it back to
                // false, and only the InvalidOperationException handler sets it to true again.
                bool restart = true;
                while (restart) {
                    restart = false;
                    foreach (string id in sessions) {
                        try {
                            // Once an ID has been found, the remaining IDs are not checked; since
                            // restart is then false, the while loop also ends.
                            if ((claimedConsumerID != null)) {
                                break;
                            }
                            // Looks up each listed ID in turn; an ID whose session is gone
                            // surfaces as KeyNotFoundException and is skipped.
                            TorteRo.Common.ISessionContext sessionContext = this.GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate () {
                                // The first session found whose device is Claimed wins; the
                                // captured claimedConsumerID carries it out of the delegate.
                                if ((ConcretizationDevice(sessionContext.Device).Claimed == true)) {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (System.Collections.Generic.KeyNotFoundException ex) {
                            // A missing session is skipped rather than ending the search.
                            continue;
                        }
                        catch (System.InvalidOperationException ex) {
                            // An InvalidOperationException from the lookup or the worker-thread
                            // call abandons this pass and starts again from the first ID, so IDs
                            // already checked are checked again.
                            restart = true;
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException ex) {
                            // A device error in one session is skipped, so one failing device does
                            // not stop the search of the others.
                            continue;
                        }
                    }
                }
                // Example: with sessions A and B where only B's device is Claimed, A leaves the
                // local null, B sets it to B, and the encrypted form of B is returned.
                if ((claimedConsumerID != null)) {
                    // Only the claiming consumer's ID is returned, passed through
                    // EncryptConsumerID and never in plain form.
                    return this.EncryptConsumerID(claimedConsumerID);
                }
                // null means that no session's device reported Claimed, or that every session was
                // skipped by one of the inner catches.
                return null;
            }
            catch (Microsoft.PointOfService.PosControlException ex) {
                // Reached only by errors outside the per-ID try, such as those from
                // GetAllSessionIDs, from advancing the enumeration, or from EncryptConsumerID.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new System.ServiceModel.FaultException<UnifiedPOS.Scale.V1_3.UposException>(new UnifiedPOS.Scale.V1_3.UposException() {
                            ErrorCode = ((UnifiedPOS.Scale.V1_3.ErrorCode)(TorteRo.Scale.ScaleServiceProviderBehaviorCore.Convert[ex.ErrorCode])),
                            ErrorCodeExtended = ex.ErrorCodeExtended
                        }, ex.Message);
            }
            catch (System.Exception ex) {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
