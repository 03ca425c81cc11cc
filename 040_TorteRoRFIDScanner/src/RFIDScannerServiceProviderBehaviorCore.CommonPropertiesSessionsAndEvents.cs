/*
 * Turns the POS for .NET RFID scanner into a service run per session. Most public methods take a
 * ConsumerID and look up its session with GetSessionContext. They run the device work on that
 * session's DeviceThread worker. A PosControlException becomes a FaultException carrying the
 * contract's error code through Convert, and any other exception is logged and rethrown.
 * OpenSession registers a session, OpenDevice gives it a device, and CloseDevice or
 * CloseSessionResources leave it without one through DisposeDevice, after which
 * ConcretizationDevice makes every device call fail as Closed. Device events reach the session
 * handlers, which either push them on a relay thread to the consumer endpoint or park them on the
 * session until PollForUPOSEvent hands them out and SetEventResponse answers them, tied together
 * by DeviceEventArgs, DeviceEventResponse and the session's signals.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using TorteRo.Common;
using UposException = UnifiedPOS.RFIDScanner.V1_3.UposException;
using UposVersion = UnifiedPOS.RFIDScanner.V1_3.UposVersion;

namespace TorteRo.RFIDScanner
{
    /// <summary>
    /// The members of the core that its pieces lacked, in the pattern of the other cores: the common
    /// properties, the session and device life cycle (OpenDevice creates, opens and hooks the
    /// simulated device), firmware update, the events (polled with PollForUPOSEvent and answered with
    /// SetEventResponse, or pushed to the RFIDScannerEvents endpoint given to OpenSession) and the
    /// tables converting the POS for .NET enums to the contract's.
    /// </summary>
    public partial class RFIDScannerServiceProviderBehaviorCore
    {
        #region Common properties

        /// <summary>
        /// The common properties below were properties of the piece without ConsumerID; here they
        /// take the session of ConsumerID and run on its worker thread like the rest of the core.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            // The delegate writes the value, and the method reads it right after
            // ExecuteOnWorkerThread returns, so the read depends on that call having run the
            // delegate by then. The device-backed accessors below follow this same shape, so each
            // device call goes to the session's own worker thread rather than the WCF call's
            // thread.
            try
            {
                // Stays null only if the delegate never assigns it; a throwing delegate skips the
                // return altogether.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // On a session without a device, ConcretizationDevice throws Closed here, and
                    // the consumer receives a fault whose ErrorCode is Closed.
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // The device's error code is looked up in Convert and cast to the contract's enum;
                // for example, Microsoft.PointOfService.ErrorCode.NotClaimed becomes the
                // contract's NotClaimed. ErrorCodeExtended and the message pass unchanged.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Anything that is not a PosControlException, such as a FaultException already
                // built further down, is logged and rethrown with throw, keeping its type and
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// Claimed is read from this session's own device object, so it tells whether this session
        /// holds the claim, not whether any session does; GetEncryptedClaimedConsumerID walks all
        /// the sessions to answer that.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceEnabled of the session's device on its worker thread; a session with no open
        /// device faults with Closed rather than reporting false.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The new value is applied on the worker thread; if the device refuses it with a
        /// PosControlException, that code reaches the consumer as the fault's ErrorCode.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's FreezeEvents; while it is true the device holds its events instead of
        /// raising them to the session handlers further down.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Setting FreezeEvents to false lets the device raise held events, which then go through
        /// the session handlers and either the push or the polling path.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.RFIDScanner.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // default is the contract enum's zero value, returned only if the delegate did not
                // assign the value.
                UnifiedPOS.RFIDScanner.V1_3.PowerNotification value = default(UnifiedPOS.RFIDScanner.V1_3.PowerNotification);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Convert holds both directions in one table. The boxed
                    // Microsoft.PointOfService.PowerNotification.Enabled and the contract's
                    // PowerNotification.Enabled are different keys because Enum equality also
                    // compares the enum type. So this lookup yields the contract value, and the
                    // cast only unboxes it.
                    value = (UnifiedPOS.RFIDScanner.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.RFIDScanner.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The opposite direction of the same table: the contract value is the key and
                    // its entry is the POS for .NET value, so the contract's Disabled gives
                    // Microsoft.PointOfService.PowerNotification.Disabled.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.RFIDScanner.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.RFIDScanner.V1_3.PowerState value = default(UnifiedPOS.RFIDScanner.V1_3.PowerState);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Each of the five power states in the table, Unknown, Online, Off, Offline
                    // and OffOffline, maps to the contract value of the same name.
                    value = (UnifiedPOS.RFIDScanner.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// With no device the call faults with Closed before State is read. So Closed is reported
        /// here only by a device object that exists but is not open, for example one whose Open
        /// threw in OpenDevice.
        /// </summary>
        public virtual UnifiedPOS.RFIDScanner.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.RFIDScanner.V1_3.ControlState value = default(UnifiedPOS.RFIDScanner.V1_3.ControlState);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.RFIDScanner.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Tells whether the device can compare firmware versions; read straight from the device
        /// like the other capabilities.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports whether firmware can be updated; UpdateFirmware itself does not consult this
        /// value before calling the device.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The description and version of the device control are the values given to the
        /// constructor; the session lookup only checks the ConsumerID.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // With no try block here, whatever the lookup throws reaches the caller unlogged and
            // unconverted, unlike the methods that talk to the device.
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            // No device is needed, so the value is answered even before OpenDevice or after
            // CloseDevice.
            return _deviceControlVersion;
        }

        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // ServiceObjectDescription comes from the device object, so unlike
                    // GetDeviceControlDescription it needs an open device and faults with Closed
                    // otherwise.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Only Major, Minor and Build of the service object's version are passed on.
        /// </summary>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // The initial Version(0, 0, 0) is replaced by the delegate on success; it only
                // keeps the value non-null at declaration.
                Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UposVersion() { Major = value.Major, Minor = value.Minor, Build = value.Build };
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // DeviceDescription and DeviceName come from the device object itself, which
                    // may differ from the configured sessionContext.DeviceName that OpenDevice
                    // used to create it.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Faults with Closed when no device is open, like the other device-backed getters.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region Sessions and device

        /// <summary>
        /// Names the device properties whose values come with each data event (a DataContainedEvent
        /// then replaces the DataEvent); every name must be a public property of the device. A null
        /// list turns this off. This was EventsRequest of the piece without ConsumerID.
        /// </summary>
        public virtual void SetEventRequestProperties(string ConsumerID, UnifiedPOS.RFIDScanner.V1_3.PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list is handled before any device access and without the worker thread,
                // so the list can be cleared even on a session whose device is closed.
                if (list == null)
                {
                    sessionContext.EventRequestProperties = null;
                    return;
                }
                // A non-null list needs an open device: without one, ConcretizationDevice throws
                // Closed before the list is touched, so the earlier list stays as it was.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
                    // Names are checked against the device's runtime type, so public properties of
                    // a derived service object class are accepted too; Type.GetProperty matches
                    // the name exactly, including case.
                    Type type = device.GetType();
                    // The list is replaced rather than extended, and one unknown name clears it
                    // before throwing, so the session is never left with a partial list.
                    sessionContext.EventRequestProperties = new List<string>();
                    // An empty list is accepted and stored as an empty list, which still turns
                    // data events into DataContainedEvents, just with no parameters.
                    foreach (string p in list)
                    {
                        if (type.GetProperty(p) == null)
                        {
                            sessionContext.EventRequestProperties = null;
                            // ArgumentException is not a PosControlException, so the consumer gets
                            // it through the generic catch below, logged and rethrown unchanged
                            // rather than as a UposException fault.
                            throw new ArgumentException("Device does not have the specified property:" + p);
                        }
                        sessionContext.EventRequestProperties.Add(p);
                    }
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The encrypted ConsumerID of the session whose device is claimed, or null. Sessions that
        /// vanish or whose device fails while they are checked are skipped; a change of the session
        /// collection during the walk starts it again, once per session.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                string claimedConsumerID = null;
                // The ID collection is fetched once; a restart walks the same collection object
                // again rather than fetching a new one.
                ICollection<string> ids = GetAllSessionIDs();
                // Only InvalidOperationException sets restart, which is what enumerating a
                // collection that changed during the walk throws; the do loop then begins again
                // from the first ID.
                bool restart;
                do
                {
                    restart = false;
                    foreach (string id in ids)
                    {
                        // A session whose device is closed throws Closed from
                        // ConcretizationDevice; that PosControlException is caught for that ID
                        // alone, so one closed session does not end the search.
                        try
                        {
                            // An ID whose session has gone by the time of the lookup lands in the
                            // KeyNotFoundException catch and is passed over.
                            ISessionContext sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                            {
                                // Each session's device is asked on that session's own worker
                                // thread; the first one that reports Claimed stores its ID.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                            // Stops at the first claimed session found, so which one is returned
                            // follows the collection's enumeration order.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                        }
                        catch (KeyNotFoundException) { }
                        catch (InvalidOperationException)
                        {
                            restart = true;
                            break;
                        }
                        catch (PosControlException) { }
                    }
                }
                while (restart);
                // Only a found ID goes through EncryptConsumerID; with no claimed session the
                // method returns null without encrypting anything.
                return claimedConsumerID != null ? EncryptConsumerID(claimedConsumerID) : null;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Opens a session. With an EndpointAddress the events are pushed to the consumer's
        /// RFIDScannerEvents endpoint (binding from the client endpoint "RFIDScannerEventPort");
        /// without one they are polled. The device settings come from the ConfigDeviceBehavior of
        /// the endpoint the call came in on.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                // Stays null without an EndpointAddress, and that null is what marks the session
                // as polling: PollForUPOSEvent, SetEventResponse and each event handler test
                // ConsumerEventPort against null.
                UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent consumerEventPort = null;
                if (EndpointAddress != null)
                {
                    // The binding and other settings come from the client endpoint named
                    // RFIDScannerEventPort in the configuration, and only the address comes from
                    // the call. An address that is not a valid URI makes EndpointAddress throw
                    // here, before any session exists.
                    ChannelFactory<UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent> channelFactory =
                        new ChannelFactory<UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent>("RFIDScannerEventPort", new EndpointAddress(EndpointAddress));
                    // The channel is created but not opened here; WCF opens it on the first event
                    // pushed through it.
                    consumerEventPort = channelFactory.CreateChannel();
                }
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);
                // These five handlers are the ones CloseSessionResources hands back to
                // CloseSessionBase, so a handler added here must be added there too.
                sessionContext.ServiceDataEvent += new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
                sessionContext.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);
                // Reads OperationContext.Current, so OpenSession must run inside a WCF operation.
                // The settings come from the service endpoint whose address equals the local
                // address of the channel the call came in on.
                foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    // The loop does not stop at a match: if several endpoints share the address,
                    // the last one with a ConfigDeviceBehavior sets the values. With no match or
                    // no behavior, the session keeps the settings CreateSessionContext gave it.
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            // ProviderSessionTimeout is copied as configured, without the
                            // seconds-to-milliseconds scaling applied to the two timeouts below.
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Positive timeouts are configured in seconds and kept in milliseconds;
                            // zero and negative values keep their meaning.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            // For example, an eventResponseTimeout of 30 becomes 30000, while 0
                            // stays 0 and -1 stays -1; the same holds for eventPollingTimeout.
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
                // Registered only once it is set up, so no call sees a half-made session.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the session's device by its configured name, opens it and hooks the events that
        /// DisposeDevice unhooks.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The whole open runs on the session's worker thread, so creation, Open and the
                // hooking of events happen on the thread that every later device call uses.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The next line reads sessionContext.Device, which must be set by this call;
                    // if it is not, ConcretizationDevice throws Closed.
                    OpenDeviceInSessionContext(sessionContext, "RFIDScanner", sessionContext.DeviceName);
                    Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
                    // If Open throws, no handler is hooked yet and the unopened device object
                    // stays on the session; DisposeDevice later finds its State Closed and leaves
                    // it untouched.
                    device.Open();
                    // The handlers are taken from the session so that DisposeDevice can remove
                    // these same delegate instances with -=; a different instance would not unhook
                    // anything.
                    device.DataEvent += sessionContext.DeviceDataEventHandler;
                    device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // DisposeDevice returns at once when the session has no device, so CloseDevice on
                // a closed or never-opened session completes without a fault.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The firmware location is turned into a local temporary file, deleted when the device is
        /// released or closed.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // The session is looked up inside the delegate, after the firmware location has
                // been turned into a file, so an unknown ConsumerID is only reported after that
                // step.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                    {
                        // The file name is recorded before the device call, so it is on the
                        // deletion list even when UpdateFirmware throws or the device is closed.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Needs no ConsumerID and no session; it returns the stored version straight away.
        /// </summary>
        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }

        /// <summary>
        /// throwWhenExistId selects the check. True is for an ID about to be used for a new
        /// session, which must not exist yet; false is for an ID that must belong to an open
        /// session. Either way a malformed ID fails first, and each of the three faults carries
        /// Illegal with the Server fault code.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                // For instance, reusing the ID of an open session with throwWhenExistId true gives
                // Duplicated sessionID.
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else if (!IsExistSession(consumerID))
            {
                throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
            }
        }

        /// <summary>
        /// Closes the device, then unhooks the handlers OpenSession hooked and frees the session.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is closed first, so its events are frozen and drained while the session
            // handlers are still attached; only after that does CloseSessionBase remove them.
            DisposeDevice(sessionContext);
            CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent, null);
        }

        /// <summary>
        /// Closes the session's device (the piece without ConsumerID disposed it): events are frozen
        /// and running handlers waited for before Close, the device's events unhooked after it, and
        /// the session left without a device, so later calls fault with Closed. A device already gone
        /// or closed is left as it is.
        /// </summary>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // Nothing to do for a session with no device; this also means this call deletes no
            // temporary files for it.
            if (sessionContext.Device == null)
            {
                return;
            }
            Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
            // A device object that exists but never reached an open state, for example after Open
            // threw in OpenDevice, is left on the session as it is.
            if (device.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Freezing first keeps the device from starting new deliveries to the handlers,
                // which may be blocked on a push or a poll, while the wait below lets a running
                // one return before Close.
                device.FreezeEvents = true;
                WaitForEventHandlerReturned(sessionContext);
                // If Close throws, the lines after it do not run: the handlers stay hooked and the
                // session keeps the device.
                device.Close();
                device.DataEvent -= sessionContext.DeviceDataEventHandler;
                device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
                device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                // From here on, ConcretizationDevice throws Closed for this session, so every
                // device call faults with Closed until OpenDevice runs again.
                sessionContext.Device = null;
                // Temporary files, such as those recorded by UpdateFirmware, are deleted only
                // after the device is closed.
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        /// <summary>
        /// Every device call goes through this. A session without a device (never opened, or
        /// closed) gets Closed as a PosControlException, which the worker thread passes on and the
        /// caller maps to a Closed fault.
        /// </summary>
        protected virtual Microsoft.PointOfService.RFIDScanner ConcretizationDevice(PosDevice device)
        {
            if (device == null)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // A device of another type gives null from the as cast instead of an exception.
            return device as Microsoft.PointOfService.RFIDScanner;
        }

        protected virtual UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent ConcretizationConsumerEventPort(object consumerEventPort)
        {
            // Returns null for a null port or one of another type; the handlers test
            // ConsumerEventPort against null before they use it.
            return consumerEventPort as UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent;
        }

        /// <summary>
        /// Binary conversion exists only on legacy service objects: for others the getter reports 0
        /// and the setter ignores the value.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            // The device is reached without ConcretizationDevice, so a session with a non-legacy
            // service object answers 0 even when no device is open, instead of faulting with
            // Closed.
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    if (sessionContext.IsLegacySO)
                    {
                        // The enum value is passed on as its underlying number, with no table
                        // lookup.
                        value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Like the getter, not virtual. The int is cast to BinaryConversion without a range check,
        /// since C# enum casts never check, so any number reaches a legacy device; non-legacy
        /// sessions ignore it even with no device open.
        /// </summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    if (sessionContext.IsLegacySO)
                    {
                        ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Pushes one event to the consumer's RFIDScannerEvents endpoint on a thread of its own and
        /// waits for it, so the device's event thread stays blocked until the consumer has answered.
        /// A timeout or an endpoint not found is retried until the session is closed (then
        /// whenClosed runs); any other failure ends the delivery of this event.
        /// </summary>
        private void PushEvent(ISessionContext sessionContext, Action<UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent> push, Action whenClosed)
        {
            // Each pushed event gets a new thread that is started and joined at once. A session's
            // events therefore go out one at a time, in the order the device raised them, and the
            // device's event thread does not move on until this one ends.
            Thread relayEventThread = new Thread(delegate()
            {
                // The port is fetched once and reused across retries.
                UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                bool retry;
                do
                {
                    retry = false;
                    try
                    {
                        // Whatever the delegate does with the answer, such as setting
                        // ErrorResponse or calling ClearInputProperties, runs on this relay thread
                        // before Join returns.
                        push(consumerEventPort);
                    }
                    catch (Exception ex)
                    {
                        // Every exception is caught inside the thread, so none escapes to end the
                        // process. Failures other than a timeout or an unreachable endpoint, such
                        // as a fault from the consumer, end the delivery without a log entry here.
                        if (!(ex is TimeoutException || ex is EndpointNotFoundException))
                        {
                            break;
                        }
                        // IsClosed is tested only after a failed attempt, so an event for a closed
                        // session is still tried once; whenClosed lets the caller set a default,
                        // as the error handler does with Clear.
                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            if (whenClosed != null)
                            {
                                whenClosed();
                            }
                            break;
                        }
                        LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                        // Each retry waits 1000 ms after the failed call. An endpoint that stays
                        // down costs the binding's own timeout plus one second per attempt, and
                        // the device's event thread waits through all of it.
                        Thread.Sleep(1000);
                        retry = true;
                    }
                }
                while (retry);
            });
            relayEventThread.Start();
            relayEventThread.Join();
        }

        /// <summary>
        /// Polling mode: parks the event on the session for PollForUPOSEvent and blocks the device's
        /// event thread until SetEventResponse answers it (true) or EventResponseTimeout passes.
        /// </summary>
        private bool WaitForEventResponse(ISessionContext sessionContext, PosEventArgs e)
        {
            // The event is stored before DeviceEventHappened is signalled, so a poll woken by the
            // signal already finds it on the session.
            sessionContext.DeviceEventArgs = e;
            sessionContext.DeviceEventHappened.Signal();
            // A false result means no SetEventResponse came within EventResponseTimeout, as scaled
            // by OpenSession; each handler then applies its default for an unanswered event.
            return sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
        }

        /// <summary>
        /// The current values of the properties the consumer named in SetEventRequestProperties.
        /// </summary>
        private Dictionary<string, object> RequestedProperties(ISessionContext sessionContext)
        {
            // Runs on the caller's thread, not on the worker thread: the relay thread in push
            // mode, or the PollForUPOSEvent call in polling mode. The values are read when the
            // event is built, not when the device raised it.
            Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (string p in sessionContext.EventRequestProperties)
            {
                // SetEventRequestProperties checked each name, so GetProperty finds it on the
                // device type; a getter that throws makes GetValue throw, and the event is not
                // built.
                values.Add(p, device.GetType().GetProperty(p).GetValue(device, null));
            }
            return values;
        }

        /// <summary>
        /// Tags read: a DataEvent, or a DataContainedEvent with the requested properties, whose
        /// answer may clear the input properties and enable data events again.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;
            try
            {
                // The flag stays true for the whole delivery, including any wait for the consumer,
                // and the finally clears it even when delivery fails.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    PushEvent(sessionContext, delegate(UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent port)
                    {
                        // EventRequestProperties is read at delivery time, so a change made after
                        // the device raised the event decides which kind the consumer gets.
                        if (sessionContext.EventRequestProperties == null)
                        {
                            // Source is the device object's ToString text; a plain DataEvent
                            // returns nothing from the consumer.
                            port.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            return;
                        }
                        UnifiedPOS.RFIDScannerEvents.V1_3.ParameterList parameters = new UnifiedPOS.RFIDScannerEvents.V1_3.ParameterList();
                        foreach (KeyValuePair<string, object> p in RequestedProperties(sessionContext))
                        {
                            parameters.Add(p.Key, p.Value);
                        }
                        UnifiedPOS.RFIDScannerEvents.V1_3.DataContainedEventData response = port.DataContainedEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, parameters);
                        // The consumer's answer is applied at once on the relay thread:
                        // ClearInputProperties empties the input properties, and DataEventEnabled
                        // set to true lets the device raise the next data event.
                        if (response.CallClearInputProperties)
                        {
                            ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                        }
                        if (response.SetDataEventEnabled)
                        {
                            ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                        }
                    }, null);
                }
                else if (WaitForEventResponse(sessionContext, e) && sessionContext.EventRequestProperties != null)
                {
                    // In polling mode, the answer's flags matter only when a property list is set,
                    // that is, when the poll returned a DataContainedEvent; they are the values
                    // SetEventResponse stored from DataContainedEventResponse.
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
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so nothing is thrown back into the device's
                // event thread.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// The consumer's answer (Data and Obj) goes back to the device in the event's arguments.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;
            try
            {
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    PushEvent(sessionContext, delegate(UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent port)
                    {
                        // Obj travels as ARTS binary: the string is converted with the session's
                        // legacy flag and code page on the way out, and the answer is converted
                        // back.
                        UnifiedPOS.RFIDScannerEvents.V1_3.DirectIOData response = port.DirectIOEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data,
                            ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object));
                        // Writing Data and Object into the same argument object is how the
                        // consumer's answer reaches the service object that raised the event.
                        e.Data = response.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                    }, null);
                }
                else if (WaitForEventResponse(sessionContext, e))
                {
                    // SetEventResponse stored DeviceEventResponse from DirectIOEventResponse; when
                    // the event goes unanswered, the arguments go back to the device unchanged.
                    UnifiedPOS.RFIDScanner.V1_3.DirectIOData response = sessionContext.DeviceEventResponse as UnifiedPOS.RFIDScanner.V1_3.DirectIOData;
                    e.Data = response.Data;
                    e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// The consumer's ErrorResponse goes back to the device; unanswered, or with the session
        /// closed, the error is cleared.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;
            try
            {
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    PushEvent(sessionContext, delegate(UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent port)
                    {
                        // Code, locus and response go out through EventConvert, since the pushed
                        // event uses the RFIDScannerEvents contract's enums, not the RFIDScanner
                        // ones.
                        UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse response = port.ErrorEvent(
                            sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                            (UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                            (UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                            (UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // The consumer's answer comes back through the same table; for example,
                        // the events contract's Retry becomes
                        // Microsoft.PointOfService.ErrorResponse.Retry. If the push fails for
                        // another reason, ErrorResponse stays as the device set it.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                    }, delegate { e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear; });
                }
                else if (WaitForEventResponse(sessionContext, e))
                {
                    // The polled answer uses the RFIDScanner contract's enum, so Convert, not
                    // EventConvert, maps it back.
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)Convert[(UnifiedPOS.RFIDScanner.V1_3.ErrorResponse)sessionContext.DeviceEventResponse];
                }
                else
                {
                    // An error nobody answered within EventResponseTimeout is cleared; in push
                    // mode the same Clear is set when the session closes while delivery keeps
                    // timing out.
                    e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// A tag write (WriteTagData, WriteTagID, LockTag, DisableTag) has completed.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;
            try
            {
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    PushEvent(sessionContext, delegate(UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent port)
                    {
                        port.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    }, null);
                }
                else
                {
                    // The result is not used: an OutputCompleteEvent carries nothing back, so an
                    // answer only releases the device's event thread, and a timeout has the same
                    // effect later.
                    WaitForEventResponse(sessionContext, e);
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes on a status change with its Status number; as with output completion, the answer
        /// carries nothing back.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            ISessionContext sessionContext = sender as ISessionContext;
            try
            {
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    PushEvent(sessionContext, delegate(UnifiedPOS.RFIDScannerEvents.V1_3.RFIDScannerEvent port)
                    {
                        port.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    }, null);
                }
                else
                {
                    WaitForEventResponse(sessionContext, e);
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// An RFID scanner raises no TransitionEvent: OpenSession hooks no handler for it, and the
        /// event contract has no operation for it.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
        }

        /// <summary>
        /// Waits up to EventPollingTimeout for the next device event and returns it, or null when
        /// none came or a newer poll of the same session took over. Only for sessions opened without
        /// an EndpointAddress.
        /// </summary>
        public virtual UnifiedPOS.RFIDScanner.V1_3.RFIDScannerEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A push-mode session has a consumer endpoint and never parks events, so polling
                // it is refused with Illegal.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

                // A newer poll displaces a waiting one: it signals it and waits, up to
                // EventPollingTimeout, for it to end, so one caller at a time waits for events.
                bool lockTaken = false;
                try
                {
                    // The lock on the session object covers only the displacing of an earlier
                    // poll; the wait for an event further down runs outside it.
                    Monitor.Enter(sessionContext, ref lockTaken);
                    // Worked case: poll A waits with IsPollingNow true, and poll B signals
                    // OtherPollForUPOSEventCalled. A wakes with result 1, returns null and signals
                    // PreviousPollForUPOSEventEnded, and B goes on to wait for the event itself.
                    // If A does not end within EventPollingTimeout, B carries on anyway.
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(sessionContext);
                    }
                }
                sessionContext.IsPollingNow = true;

                // 0: a device event is parked on the session; 1: a newer poll took over.
                int result = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[]
                {
                    sessionContext.DeviceEventHappened,
                    sessionContext.OtherPollForUPOSEventCalled
                }, sessionContext.EventPollingTimeout);
                try
                {
                    // Any result other than 0, whether from the polling timeout or a displacement,
                    // gives the consumer null rather than a fault.
                    if (result != 0)
                    {
                        LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    // The event stays parked in DeviceEventArgs after being returned, because
                    // SetEventResponse checks the consumer's answer against it.
                    string source = sessionContext.Device.ToString();
                    UnifiedPOS.RFIDScanner.V1_3.RFIDScannerEvent polled = new UnifiedPOS.RFIDScanner.V1_3.RFIDScannerEvent();
                    // Exactly one member of the returned event is filled, chosen by the type of
                    // the parked arguments.
                    if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        DataEventArgs e = (DataEventArgs)sessionContext.DeviceEventArgs;
                        if (sessionContext.EventRequestProperties == null)
                        {
                            polled.DataEvent = new UnifiedPOS.RFIDScanner.V1_3.DataEvent() { Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status };
                        }
                        else
                        {
                            // The property values are read now, as the poll returns, so a
                            // DataContainedEvent reports the device as it is at this moment.
                            UnifiedPOS.RFIDScanner.V1_3.ParameterList parameters = new UnifiedPOS.RFIDScanner.V1_3.ParameterList();
                            foreach (KeyValuePair<string, object> p in RequestedProperties(sessionContext))
                            {
                                parameters.Add(p.Key, p.Value);
                            }
                            polled.DataContainedEvent = new UnifiedPOS.RFIDScanner.V1_3.DataContainedEvent() { Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status, Parameters = parameters };
                        }
                    }
                    else if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        DirectIOEventArgs e = (DirectIOEventArgs)sessionContext.DeviceEventArgs;
                        // Obj leaves as ARTS binary, converted with the session's legacy flag and
                        // code page, as in push mode.
                        polled.DirectIOEvent = new UnifiedPOS.RFIDScanner.V1_3.DirectIOEvent()
                        {
                            Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, EventNumber = e.EventNumber, Data = e.Data,
                            Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object)
                        };
                    }
                    else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        DeviceErrorEventArgs e = (DeviceErrorEventArgs)sessionContext.DeviceEventArgs;
                        // Code, locus and the current ErrorResponse are mapped with Convert into
                        // the RFIDScanner contract's enums.
                        polled.ErrorEvent = new UnifiedPOS.RFIDScanner.V1_3.ErrorEvent()
                        {
                            Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp,
                            ErrorCode = (UnifiedPOS.RFIDScanner.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended,
                            ErrorLocus = (UnifiedPOS.RFIDScanner.V1_3.ErrorLocus)Convert[e.ErrorLocus],
                            ErrorResponse = (UnifiedPOS.RFIDScanner.V1_3.ErrorResponse)Convert[e.ErrorResponse]
                        };
                    }
                    else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        OutputCompleteEventArgs e = (OutputCompleteEventArgs)sessionContext.DeviceEventArgs;
                        polled.OutputCompleteEvent = new UnifiedPOS.RFIDScanner.V1_3.OutputCompleteEvent() { Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, OutputID = e.OutputId };
                    }
                    else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        StatusUpdateEventArgs e = (StatusUpdateEventArgs)sessionContext.DeviceEventArgs;
                        polled.StatusUpdateEvent = new UnifiedPOS.RFIDScanner.V1_3.StatusUpdateEvent() { Source = source, EventID = e.EventId, TimeStamp = e.TimeStamp, Status = e.Status };
                    }
                    else
                    {
                        // Thrown inside the try, this Failure fault still passes through the
                        // finally and then the outer catch, which logs and rethrows it.
                        throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                    }
                    return polled;
                }
                finally
                {
                    // Runs on every exit, including null returns and exceptions, so the session is
                    // never left marked as polling.
                    sessionContext.IsPollingNow = false;
                    // Only a displaced poll releases the newer one waiting above.
                    if (result == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Exceptions are logged and rethrown as they are; no PosControlException mapping
                // happens in this method.
                throw;
            }
        }

        /// <summary>
        /// Answers the polled event: the response must be of the pending event's kind and carry its
        /// EventID, else Illegal, and the device's event thread keeps waiting. Only in polling mode.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.RFIDScanner.V1_3.RFIDScannerEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // As with polling, answering is refused on a push-mode session.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }
                // The event parked by WaitForEventResponse, or null if the device never raised one
                // on this session.
                PosEventArgs pending = sessionContext.DeviceEventArgs as PosEventArgs;
                Type kind;
                int eventID;
                // The first non-null member, checked in this order, decides the kind; a Response
                // with both DataEventResponse and ErrorEventResponse set is treated as a
                // DataEventResponse.
                if (Response.DataEventResponse != null)
                {
                    kind = typeof(DataEventArgs);
                    eventID = Response.DataEventResponse.EventID;
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // Both data answers match the same kind, since a parked DataEventArgs is
                    // polled either as a DataEvent or as a DataContainedEvent.
                    kind = typeof(DataEventArgs);
                    eventID = Response.DataContainedEventResponse.EventID;
                }
                else if (Response.DirectIOEventResponse != null)
                {
                    kind = typeof(DirectIOEventArgs);
                    eventID = Response.DirectIOEventResponse.EventID;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    kind = typeof(DeviceErrorEventArgs);
                    eventID = Response.ErrorEventResponse.EventID;
                }
                else if (Response.OutputCompleteEventResponse != null)
                {
                    kind = typeof(OutputCompleteEventArgs);
                    eventID = Response.OutputCompleteEventResponse.EventID;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    kind = typeof(StatusUpdateEventArgs);
                    eventID = Response.StatusUpdateEventResponse.EventID;
                }
                else
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // IsInstanceOfType also accepts subclasses of the expected argument type. A
                // mismatch, such as an error answer to a parked status update, fails with Illegal
                // and leaves the handler waiting.
                if (pending == null || !kind.IsInstanceOfType(pending))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                }
                // For example, with event 7 parked, an answer for event 6 is refused, and the
                // device's event thread keeps waiting until 7 is answered or EventResponseTimeout
                // ends.
                if (pending.EventId != eventID)
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                }
                // What the waiting handler reads is stored before it is released.
                if (Response.DataContainedEventResponse != null)
                {
                    // DataEventResponse, OutputCompleteEventResponse and StatusUpdateEventResponse
                    // store nothing and only release the waiting handler.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.DirectIOEventResponse != null)
                {
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                // Releases WaitForEventResponse, which then returns true to the handler of the
                // parked event.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Faults built above pass through this catch unchanged after logging.
                throw;
            }
        }

        #endregion

        #region Conversion tables

        /// <summary>
        /// Two-way map between the POS for .NET enums and the contract's (HealthCheckLevel,
        /// CompareFirmwareResult and RFIDReadOptions are cast by number and need no entry). A value
        /// with no entry throws KeyNotFoundException.
        /// </summary>
        protected static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            {Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.RFIDScanner.V1_3.PowerReporting.None},
            {UnifiedPOS.RFIDScanner.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None},
            {Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.RFIDScanner.V1_3.PowerReporting.Standard},
            {UnifiedPOS.RFIDScanner.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard},
            {Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.RFIDScanner.V1_3.PowerReporting.Advanced},
            {UnifiedPOS.RFIDScanner.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced},
            {Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.RFIDScanner.V1_3.PowerNotification.Disabled},
            {UnifiedPOS.RFIDScanner.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled},
            {Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.RFIDScanner.V1_3.PowerNotification.Enabled},
            {UnifiedPOS.RFIDScanner.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled},
            {Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.RFIDScanner.V1_3.PowerState.Unknown},
            {UnifiedPOS.RFIDScanner.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown},
            {Microsoft.PointOfService.PowerState.Online, UnifiedPOS.RFIDScanner.V1_3.PowerState.Online},
            {UnifiedPOS.RFIDScanner.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online},
            {Microsoft.PointOfService.PowerState.Off, UnifiedPOS.RFIDScanner.V1_3.PowerState.Off},
            {UnifiedPOS.RFIDScanner.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off},
            {Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.RFIDScanner.V1_3.PowerState.Offline},
            {UnifiedPOS.RFIDScanner.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline},
            {Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.RFIDScanner.V1_3.PowerState.OffOffline},
            {UnifiedPOS.RFIDScanner.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline},
            {Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.RFIDScanner.V1_3.ControlState.Closed},
            {UnifiedPOS.RFIDScanner.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed},
            {Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.RFIDScanner.V1_3.ControlState.Idle},
            {UnifiedPOS.RFIDScanner.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle},
            {Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.RFIDScanner.V1_3.ControlState.Busy},
            {UnifiedPOS.RFIDScanner.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy},
            {Microsoft.PointOfService.ControlState.Error, UnifiedPOS.RFIDScanner.V1_3.ControlState.Error},
            {UnifiedPOS.RFIDScanner.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Closed},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Claimed},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NotClaimed},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoService},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Disabled},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoHardware},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Offline},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoExist},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Exists},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Failure},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Busy},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Extended},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Deprecated},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.Input},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input},
            {Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.InputData},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData},
            {Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.Output},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output},
            {Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.Retry},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            {Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.Clear},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.ContinueInput},
            {UnifiedPOS.RFIDScanner.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {Microsoft.PointOfService.RFIDScannerWriteTagSections.None, UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.None},
            {UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.None, Microsoft.PointOfService.RFIDScannerWriteTagSections.None},
            {Microsoft.PointOfService.RFIDScannerWriteTagSections.Id, UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.ID},
            {UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.ID, Microsoft.PointOfService.RFIDScannerWriteTagSections.Id},
            {Microsoft.PointOfService.RFIDScannerWriteTagSections.UserData, UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.UserData},
            {UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.UserData, Microsoft.PointOfService.RFIDScannerWriteTagSections.UserData},
            {Microsoft.PointOfService.RFIDScannerWriteTagSections.All, UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.All},
            {UnifiedPOS.RFIDScanner.V1_3.WriteTagSections.All, Microsoft.PointOfService.RFIDScannerWriteTagSections.All},
        };

        /// <summary>
        /// The same for the enums of the RFIDScannerEvents contract, which the pushed ErrorEvent uses.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Closed},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Claimed},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NotClaimed},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoService},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Disabled},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Illegal},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoHardware},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Offline},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoExist},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Exists},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Failure},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Busy},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Extended},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Deprecated},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.Input},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input},
            {Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.InputData},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData},
            {Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.Output},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output},
            {Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.Retry},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            {Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.Clear},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.ContinueInput},
            {UnifiedPOS.RFIDScannerEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
        };

        #endregion
    }
}
