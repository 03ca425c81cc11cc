/*
 * Implements the common-property and session operations of the UnifiedPOS PointCardRW V1.3 service
 * contract on top of POS for .NET devices, with one session context per consumer ID. Nearly every
 * operation first finds the caller's session with GetSessionContext. It then reads or writes that
 * session's device through ConcretizationDevice, inside a delegate passed to the session's
 * DeviceThread.ExecuteOnWorkerThread, and carries any result out through a captured local. A
 * PosControlException is logged and turned into a FaultException<UposException>; any other
 * exception is logged and rethrown unchanged. The expected order is OpenSession, then OpenDevice,
 * then later CloseDevice and CloseSession, and OpenDevice also fills the instance fields that
 * GetDeviceControlDescription and GetDeviceControlVersion return.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Microsoft.PointOfService;
using UnifiedPOS.PointCardRW.V1_3;
using ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode;
using PowerNotification = UnifiedPOS.PointCardRW.V1_3.PowerNotification;
using PowerState = UnifiedPOS.PointCardRW.V1_3.PowerState;
using ControlState = UnifiedPOS.PointCardRW.V1_3.ControlState;
using POSPowerNotification = Microsoft.PointOfService.PowerNotification;

namespace TorteRo.PointCardRW
{
    public partial class PointCardRWServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW, IDisposable
    {
        #region PointCardRW Members

        /// <summary>
        /// Reads DeviceEnabled on the session's worker thread. The getters here share one pattern:
        /// the local starts at a default (false here) and is returned once ExecuteOnWorkerThread
        /// comes back, so the caller gets whatever the delegate stored by then.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                // GetSessionContext runs before any device access, so an unknown ConsumerID fails
                // before the worker thread is used.
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                // Convert maps the POS for .NET error code to a value that is cast to the
                // contract's ErrorCode, so a WCF client receives a typed fault. ErrorCodeExtended
                // and the message pass through as they are. Every method here that has a try block
                // ends with this same mapping.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace; exceptions of other types reach WCF
                // without conversion.
                throw;
            }
        }

        /// <summary>
        /// Writes DeviceEnabled on the worker thread. The method returns nothing, so a failure
        /// reaches the caller only as an exception.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reads FreezeEvents from the device object itself, not from any value kept in the session
        /// context.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes FreezeEvents to the device on the session's worker thread; it follows the same
        /// steps as SetDeviceEnabled.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Starts at the enum's default value. The cast below converts the POS for .NET
                // PowerNotification to the contract enum of the same name by numeric value, so the
                // two enums must keep matching values.
                PowerNotification value = new PowerNotification();
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // This is the reverse cast, contract enum to POS for .NET enum, again by
                    // numeric value.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (POSPowerNotification)PowerNotify;
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Like PowerNotify, the POS for .NET PowerState is cast by numeric value to the
                // contract's PowerState.
                PowerState value = new PowerState();
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                // The device's State becomes the contract's ControlState through a cast by numeric
                // value.
                ControlState value = new ControlState();
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (ControlState)ConcretizationDevice(sessionContext.Device).State;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports the device's CapCompareFirmwareVersion flag, read on the worker thread; the
        /// default false is what the caller sees unless the delegate has stored a value.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports the device's CapUpdateFirmware flag in the same way.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the description cached by the most recent OpenDevice in any session, not one
        /// read from this session's device. GetSessionContext is called only to reject an unknown
        /// ConsumerID. There is no try block, so its exception leaves without being logged or
        /// converted. Before any OpenDevice the field still holds its initial value.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        /// <summary>
        /// Returns the version parsed by the most recent OpenDevice in any session; it has the same
        /// lookup and the same lack of a try block as the description getter.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        /// <summary>
        /// The contract's DeviceServiceDescription comes from the device's
        /// ServiceObjectDescription.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Starts as 0.0.0 and is replaced by the device's ServiceObjectVersion inside the
                // delegate.
                Version value = new Version(0, 0, 0);
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                // Only Major, Minor and Build are copied into the contract type; Revision is
                // dropped.
                return new UposVersion { Build = value.Build, Major = value.Major, Minor = value.Minor };
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The contract's PhysicalDeviceDescription maps to the device's DeviceDescription.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The contract's PhysicalDeviceName maps to the device's DeviceName.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Records device property names for this session in its EventRequestProperties. Names are
        /// checked by reflection against the device's runtime type, case-sensitively. For example,
        /// ["Claimed", "Foo"] adds Claimed, finds no Foo, sets the list to null and throws an
        /// ArgumentException, which the generic catch logs and rethrows. An empty list leaves an
        /// empty, non-null list, and duplicate names are kept.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list clears the setting at once; the device is not consulted, so the
                // worker thread is not used.
                if (list == null)
                    sessionContext.EventRequestProperties = null;
                else
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // A fresh list replaces any earlier one. Each name must be a public
                        // property of the device; at an unknown name the list is set to null.
                        Type type = ConcretizationDevice(sessionContext.Device).GetType();
                        sessionContext.EventRequestProperties = new List<string>();
                        foreach (string propertyName in list)
                        {
                            if (type.GetProperty(propertyName) == null)
                            {
                                sessionContext.EventRequestProperties = null;
                                throw new ArgumentException("Device does not have the specified property:" + propertyName);
                            }
                            sessionContext.EventRequestProperties.Add(propertyName);
                        }
                    });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the consumer ID of a session whose device is claimed, encrypted with
        /// EncryptConsumerID, or null when none is found. It takes no ConsumerID, so it does not
        /// depend on the caller having a session.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The ID collection is fetched once, before the loop; a restart walks this same
                // collection object again.
                ICollection<string> sessionIDs = GetAllSessionIDs();
                string claimedConsumerID = null;
                bool restart;
                do
                {
                    // restart is cleared at the top of each pass and is set only by the
                    // InvalidOperationException catch below.
                    restart = false;
                    // A session can be removed by another call while this scan runs. A missing ID
                    // is skipped, and a collection changed mid-enumeration
                    // (InvalidOperationException) restarts the scan from the first ID. A session
                    // that fails so again is skipped.
                    foreach (string id in sessionIDs)
                    {
                        try
                        {
                            /// 有一个产出ID即可
                            if (claimedConsumerID != null)
                            {
                                // Once an ID is found the remaining sessions are not examined, so
                                // the first claimed session in enumeration order wins.
                                // claimedConsumerID also survives a restart.
                                break;
                            }
                            TorteRo.Common.ISessionContext sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                            {
                                // A session whose device is not claimed leaves claimedConsumerID
                                // null, and the scan moves on to the next ID.
                                if (!ConcretizationDevice(sessionContext.Device).Claimed)
                                    return;
                                claimedConsumerID = id;
                            });
                        }
                        catch (System.Collections.Generic.KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // Leaves this pass at once; the do loop then begins a new pass from
                            // the first ID.
                            restart = true;
                            break;
                        }
                        catch (PosControlException)
                        {
                        }
                    }
                } while (restart);
                // Only a found ID is encrypted. With no sessions, or none claimed, the method
                // returns null without calling EncryptConsumerID.
                return claimedConsumerID == null ? null : EncryptConsumerID(claimedConsumerID);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Creates, configures and registers the session for ConsumerID. This must come before
        /// OpenDevice and every other operation here that looks the session up.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent eventCallbacks = null;
                // With a null EndpointAddress the session gets a null callback channel and no
                // ChannelFactory is built.
                if (EndpointAddress != null)
                {
                    // The channel uses the client endpoint configuration named
                    // PointCardRWEventPort, but with the address the consumer supplied in place of
                    // the configured one.
                    ChannelFactory<UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent> channelFactory = new ChannelFactory<UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent>("PointCardRWEventPort", new EndpointAddress(EndpointAddress));
                    eventCallbacks = channelFactory.CreateChannel();
                }

                TorteRo.Common.ISessionContext sessionContext = CreateSessionContext(ConsumerID, eventCallbacks);


                // Routes the session's service events to this class's handlers. They are attached
                // before the session is registered.
                sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;

                // Finds the endpoint this call arrived on by comparing its address with the
                // channel's local address, then copies settings from that endpoint's
                // ConfigDeviceBehavior. This needs OperationContext.Current, so the method must
                // run inside a WCF operation. If no endpoint matches, or it has no such behavior,
                // the session keeps what CreateSessionContext gave it.
                foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        TorteRo.Common.ConfigDeviceBehavior cdb = endpoint.Behaviors.Find<TorteRo.Common.ConfigDeviceBehavior>();
                        if (cdb != null)
                        {
                            sessionContext.DeviceName = cdb.deviceName;
                            sessionContext.ProviderSessionTimeout = cdb.providerSessionTimeout;
                            // Positive timeouts are multiplied by 1000; for example, 5 becomes
                            // 5000. Zero and negative values pass through unchanged.
                            sessionContext.EventPollingTimeout = cdb.eventPollingTimeout > 0 ? cdb.eventPollingTimeout * 1000 : cdb.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = cdb.eventResponseTimeout > 0 ? cdb.eventResponseTimeout * 1000 : cdb.eventResponseTimeout;
                            sessionContext.CodePageConversion = cdb.codePageConversion;
                        }
                    }
                }

                // AddSession runs only after every step above has succeeded, so other operations
                // cannot look up the session before it is configured.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Opens the device for a session created by OpenSession, on that session's worker thread,
        /// using the DeviceName taken from the endpoint's ConfigDeviceBehavior.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Creates the session's device by its configured name, opens it and hooks the
                    // events DisposeDevice unhooks.
                    base.OpenDeviceInSessionContext(sessionContext, "PointCardRW", sessionContext.DeviceName);
                    // The handlers below are hooked only after Open returns; if Open throws, none
                    // of them is attached.
                    ConcretizationDevice(sessionContext.Device).Open();
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    ConcretizationDevice(sessionContext.Device).OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                    // These are instance fields shared by all sessions, so the device opened last
                    // decides what GetDeviceControlDescription and GetDeviceControlVersion return.
                    _deviceControlDescription = ConcretizationDevice(sessionContext.Device).DeviceControlDescription;
                    string deviceControlVersion = ConcretizationDevice(sessionContext.Device).DeviceControlVersion.ToString();
                    // Keeps only the leading two or three dot-separated numbers. For example, "1.14.1
                    // extra" yields "1.14.1", which gives Major 1, Minor 14 and Build 1; "1.14"
                    // gives Build 0.
                    Match match = Regex.Match(deviceControlVersion, @"([0-9]+\.[0-9]+(?:\.[0-9]+)?)(.*)");
                    // If the text has no two-part number, Groups[1] is empty and new Version
                    // throws; the generic catch then logs and rethrows that exception.
                    Version version = new Version(match.Groups[1].Value);
                    // Math.Max is needed because a Version parsed from only two parts reports
                    // Build as -1.
                    _deviceControlVersion = new UposVersion { Build = Math.Max(version.Build, 0), Major = version.Major, Minor = version.Minor };
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The session stays registered after this call; only CloseSession removes it.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // DisposeDevice closes the device and unhooks the handlers OpenDevice hooked.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Runs on the calling thread, not the session's worker thread. Resources are released
        /// before the context is removed. If CloseSessionResources throws, RemoveSessionContext is
        /// skipped and the ConsumerID stays registered.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes ClearInput to the device on the session's worker thread; the device itself
        /// decides what is discarded.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion
    }
}
