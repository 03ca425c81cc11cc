/*
 * Exposes a CAT device through the UnifiedPOS CAT V1_3 service contract by forwarding each call to
 * a POS for .NET Cat device. Most operations take a ConsumerID, look up the session context
 * registered for it, and run the matching device call on that session's device thread. Results
 * come back through a local captured by the delegate, with enums cast by numeric value between the
 * contract types and the POS for .NET types. A session is first created by OpenSession, which
 * attaches an event sink and per-endpoint settings. Only then can OpenDevice open the device, and
 * CloseDevice and CloseSession later release the device and the session. In the wrapped
 * operations, a PosControlException is logged and turned into a typed fault carrying mapped error
 * codes, and any other exception is logged and rethrown.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using UnifiedPOS;
using UnifiedPOS.CAT;
using TorteRo.Common;
using Microsoft.PointOfService;
using UnifiedPOS.CATEvents.V1_3;

namespace TorteRo.CAT
{
    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CAT.V1_3.CAT
    {
        //////////////////////////////////////////////////////////////////////
        #region Device Control

        /// <summary>
        /// Return power notification status.<br/>
        /// If the device is opened, return the combined state of the device.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual UnifiedPOS.CAT.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            // The try covers the session lookup as well as the device call, so a failing
            // GetSessionContext is logged and mapped the same way a device error is.
            try
            {
                // Starts as the zero member of the contract enum. The delegate overwrites it with
                // the device's PowerNotify, and the local is read only after ExecuteOnWorkerThread
                // returns.
                UnifiedPOS.CAT.V1_3.PowerNotification value = (UnifiedPOS.CAT.V1_3.PowerNotification)0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device property is read through the session's DeviceThread, not on the
                // calling service thread. This is the same thread that OpenDevice used to create
                // and open the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // ConcretizationDevice gives the session's device typed as Cat. The cast
                        // to the contract enum is by numeric value, so both enums must number
                        // their members alike.
                        value = (UnifiedPOS.CAT.V1_3.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                // Passing the current method's reflection info makes the log entry name this
                // operation.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // The POS for .NET error code is used as an index into Convert, and the result is
                // cast to the contract's ErrorCode. The extended code and message pass through
                // unchanged. FaultException<UposException> lets a WCF client catch the error
                // detail as a typed fault.
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Any other exception, including lookup failures that are not PosControlException,
                // is logged and then rethrown with a bare throw, which keeps its original stack
                // trace.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Enable or disable POS for .NET initiated device power off notification.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        /// <param name="PowerNotify">
        /// Specifies to enable or disable POS for .NET initiated device power off notification.
        /// </param>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.CAT.V1_3.PowerNotification PowerNotify)
        {

            // Follows the same lookup, device thread and error-mapping pattern as the getters, but
            // writes instead of reads.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The contract value is cast by number to
                        // Microsoft.PointOfService.PowerNotification before it is assigned. A
                        // PosControlException thrown by the setter becomes a typed fault below.
                        ConcretizationDevice(sessionContext.Device).PowerNotify
                        = (Microsoft.PointOfService.PowerNotification)PowerNotify;
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Return the device power status.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual UnifiedPOS.CAT.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Zero-valued contract PowerState, replaced by the device's value inside the
                // delegate.
                UnifiedPOS.CAT.V1_3.PowerState value = (UnifiedPOS.CAT.V1_3.PowerState)0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Same numeric cast as in GetPowerNotify, here from the POS for .NET
                        // PowerState to the contract's PowerState.
                        value = (UnifiedPOS.CAT.V1_3.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Return the state of the device.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual UnifiedPOS.CAT.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                // Zero-valued ControlState, replaced by the device's State once the delegate has
                // run.
                UnifiedPOS.CAT.V1_3.ControlState value = (UnifiedPOS.CAT.V1_3.ControlState)0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The device's State is cast by number to the contract's ControlState.
                        value = (UnifiedPOS.CAT.V1_3.ControlState)ConcretizationDevice(sessionContext.Device).State;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Whether CompareFirmVersion method can be used.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                // Defaults to false and is replaced by the device's capability flag.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The capability is reported by the device itself, so it is available only
                        // once OpenDevice has set the session's device.
                        value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Whether UpdateFirmware method can be used.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                // Defaults to false and is replaced by the device's CapUpdateFirmware inside the
                // delegate.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////////
        #region Common Device Control

        /// <summary>
        /// Device driver description.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // The returned context is discarded. The lookup is made only so that an unknown
            // ConsumerID fails here as it does elsewhere. With no try block, such a failure is
            // neither logged nor mapped to a typed fault.
            GetSessionContext(ConsumerID);
            // Comes from a provider field, not from the device. No device thread is used, and the
            // session's device does not have to be open.
            return _deviceControlDescription;
        }

        /// <summary>
        /// Device driver version.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual UnifiedPOS.CAT.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // Same lookup-only check as GetDeviceControlDescription, again without logging or
            // fault mapping.
            GetSessionContext(ConsumerID);
            // Returns the provider's stored version as is. No Version conversion is needed, unlike
            // GetDeviceServiceVersion.
            return _deviceControlVersion;
        }

        /// <summary>
        /// Device implementation description.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                // Stays null unless the delegate assigns the device's ServiceObjectDescription.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Device implementation version.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual UnifiedPOS.CAT.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Placeholder 0.0.0, which the delegate replaces with the device's
                // ServiceObjectVersion.
                Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                    });
                return new UnifiedPOS.CAT.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Device description.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                // Null until the delegate reads DeviceDescription from the session's device.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }

        }

        /// <summary>
        /// Device name.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession"/>.</param>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                // Null until the delegate reads DeviceName from the device. This is the device's
                // own name, distinct from the DeviceName that OpenSession stores in the session
                // context.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        value = ConcretizationDevice(sessionContext.Device).DeviceName;
                    });
                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }

        }
        #endregion

        //////////////////////////////////////////////////////////////////////
        #region Public Methods

        /// <summary>
        /// Obtain a session ID encrypted by the POS server that has claimed the device.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // Stays null until a session whose device reports Claimed is found. When none is
                // found, the method returns null.
                string claimedConsumerID = null;
                // The IDs are fetched once, and each retry enumerates this same collection object
                // again.
                ICollection<string> sessionIDCollection = GetAllSessionIDs();
                // Starts true so the scan runs at least once. Each pass clears it and sets it
                // again only on an InvalidOperationException.
                bool retry = true;
                while (retry)
                {
                    retry = false;
                    // Failures are handled per ID inside the loop. A KeyNotFoundException or a
                    // PosControlException skips to the next ID. An InvalidOperationException,
                    // whether from enumerating the collection or from the calls inside, sets retry
                    // and ends the pass, so the scan restarts from the first ID.
                    foreach (string sessionID in sessionIDCollection)
                        try
                        {
                            // Once a claimed session is known, this break leaves the foreach
                            // rather than just the try, so later IDs are not checked.
                            if (claimedConsumerID != null)
                                break;
                            // Each candidate is checked on its own session's DeviceThread, because
                            // each session owns its device and that device's thread.
                            ISessionContext sessionContext = GetSessionContext(sessionID);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                                delegate()
                                {
                                    // The first session in enumeration order whose device reports
                                    // Claimed wins. The assignment happens inside the delegate,
                                    // and the next iteration sees it.
                                    if (ConcretizationDevice(sessionContext.Device).Claimed)
                                    {
                                        claimedConsumerID = sessionID;
                                    }
                                });
                        }
                        catch (KeyNotFoundException)
                        { }
                        catch (InvalidOperationException)
                        { retry = true; break; }
                        catch (PosControlException)
                        { }
                }
                // Only the matching ID is passed through EncryptConsumerID. The plain ID is never
                // returned to the caller.
                if (claimedConsumerID != null)
                    return EncryptConsumerID(claimedConsumerID);
                else
                    return null;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Create and initialize a session.
        /// </summary>
        public virtual void OpenSession(string ConsumerID
                                       , string EndpointAddress)
        {
            try
            {
                // Create an event sink
                CATEvent eventSink = null;
                // With a null EndpointAddress, eventSink stays null and the session context is
                // created without a callback channel.
                if (EndpointAddress != null)
                {
                    // "CATEventPort" selects an endpoint configuration in the application's
                    // configuration, which supplies the binding and contract. The caller's
                    // EndpointAddress gives the remote address.
                    ChannelFactory<CATEvent> channelFactory
                        = new ChannelFactory<CATEvent>("CATEventPort"
                            , new EndpointAddress(EndpointAddress));
                    // Only the channel is kept, as the session's event sink. The factory itself is
                    // not stored.
                    eventSink = channelFactory.CreateChannel();
                }
                // Create a session context.
                ISessionContext sessionContext
                    = CreateSessionContext(ConsumerID, eventSink);

                // Attach event handler to the session.
                sessionContext.ServiceDirectIOEvent
                    += new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
                // Together with the DirectIO handler above, the session's service events are wired
                // to this provider's SessionContext_ handlers before the session is registered.
                sessionContext.ServiceDataEvent
                    += new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent
                    += new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent
                    += new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent
                    += new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

                // Finds the endpoint this call arrived on by comparing each host endpoint's
                // address with the channel's local address. OperationContext.Current is set only
                // inside a WCF operation, so OpenSession must be invoked through the service.
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // If that endpoint has no ConfigDeviceBehavior, the session keeps whatever
                        // values CreateSessionContext gave it.
                        ConfigDeviceBehavior configDeviceBehavior
                            = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            // This DeviceName is what OpenDevice later passes when creating the
                            // device. The endpoint setting therefore decides which configured
                            // device a session opens.
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            // Copied as configured, with no scaling, unlike the two event timeouts
                            // below.
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Positive values are multiplied by 1000. For example, a configured 30
                            // becomes 30000. Zero and negative values are kept unchanged, so a
                            // configured -1 stays -1.
                            sessionContext.EventPollingTimeout = (configDeviceBehavior.eventPollingTimeout > 0)
                                ? configDeviceBehavior.eventPollingTimeout * 1000
                                : configDeviceBehavior.eventPollingTimeout;
                            // Same rule as EventPollingTimeout: 5 becomes 5000, while 0 or a
                            // negative value passes through as is.
                            sessionContext.EventResponseTimeout = (configDeviceBehavior.eventResponseTimeout > 0)
                                ? configDeviceBehavior.eventResponseTimeout * 1000
                                : configDeviceBehavior.eventResponseTimeout;
                            // Copied unchanged from the endpoint behavior onto the session.
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;

                        }
                    }
                }
                // Registration is the last step. If channel creation, handler wiring or the
                // endpoint scan throws, no session exists under this ConsumerID.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Open the device associated with the session.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession(string,string)"/>.</param>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // Open runs on the session's device thread, so later calls on this session use the
                // same thread as the open. The device is created by its configured name, opened,
                // and its events are hooked to the session (DisposeDevice unhooks them).
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Passes the device type "Cat" and the DeviceName set in OpenSession. The
                        // next line reads sessionContext.Device, so this call has to come first.
                        base.OpenDeviceInSessionContext(sessionContext, "Cat", sessionContext.DeviceName);
                        Cat device = ConcretizationDevice(sessionContext.Device);
                        // Open runs before any event is hooked. If Open throws, no handlers are
                        // attached, and the exception leaves the delegate to be mapped below.
                        device.Open();
                        // The handlers come from the session context, so events raised by this
                        // device reach this session's handlers. Four device events are hooked
                        // here: DirectIO, Error, OutputComplete and StatusUpdate.
                        device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                        device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                        device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                        device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Close the device which is opened for the session.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession(string,string)"/>.</param>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Disposal runs on the same device thread that opened the device.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The session stays registered after this call, so its ConsumerID remains
                        // valid until CloseSession.
                        DisposeDevice(sessionContext);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// To end a session.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession(string,string)"/>.</param>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {

                // Unlike the device calls, CloseSessionResources runs on the calling thread, not
                // through DeviceThread.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                CloseSessionResources(sessionContext);
                // Removal comes after the resources are released. If CloseSessionResources throws,
                // this line is skipped and the context stays registered under this ConsumerID.
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Logged and rethrown unchanged, like the other non-POS exceptions.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);

                throw;
            }
        }

        /// <summary>
        /// Cancel the output request that currently is being processed by the device.
        /// </summary>
        /// <param name="ConsumerID">The value of ConsumerID that was received from <see cref="OpenSession(string,string)"/>.</param>
        public virtual void ClearOutput(string ConsumerID)
        {
            try
            {
                // The lookup must succeed before anything reaches the device. An unknown
                // ConsumerID never gets as far as ClearOutput.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The cancel request goes through the same device thread as the output
                        // calls it is meant to cancel.
                        ConcretizationDevice(sessionContext.Device).ClearOutput();
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// This method retrieves the daily log in the specified sales sequence.
        /// </summary>
        public virtual void AccessDailyLog(string ConsumerID
                                          , int SequenceNumber
                                          , UnifiedPOS.CAT.V1_3.CATLogs Type
                                          , int Timeout)
        {
            try
            {
                // SequenceNumber, Type and Timeout go to the device unchanged; only Type is cast
                // by numeric value to the POS for .NET CatLogs enum.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Runs on the session's device thread. Any PosControlException from the
                        // device becomes a typed fault with the mapped error code.
                        ConcretizationDevice(sessionContext.Device).AccessDailyLog(SequenceNumber
                                                                    , (CatLogs)Type
                                                                    , Timeout);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// This method performs completion processes in the specified sales sequence.
        /// </summary>
        public virtual void AuthorizeCompletion(string ConsumerID
                                               , int SequenceNumber
                                               , decimal Amount
                                               , decimal TaxOthers
                                               , int Timeout)
        {
            try
            {
                // The same session lookup and device-thread dispatch is shared by all four
                // Authorize methods. They differ only in which device method is called.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // SequenceNumber, Amount, TaxOthers and Timeout reach the device
                        // unchanged. No rounding or range check is applied to the decimal amounts
                        // here.
                        ConcretizationDevice(sessionContext.Device).AuthorizeCompletion(SequenceNumber
                                                                         , Amount
                                                                         , TaxOthers
                                                                         , Timeout);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// This method performs pre-sales processes in the specified sales sequence.
        /// </summary>
        public virtual void AuthorizePreSales(string ConsumerID
                                             , int SequenceNumber
                                             , decimal Amount
                                             , decimal TaxOthers
                                             , int Timeout)
        {
            try
            {
                // Resolves the session first, so an unknown ConsumerID fails before any pre-sales
                // request reaches the device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The pre-sales arguments are forwarded in the same order as in
                        // AuthorizeCompletion. A device error becomes a typed fault below.
                        ConcretizationDevice(sessionContext.Device).AuthorizePreSales(SequenceNumber
                                                                       , Amount
                                                                       , TaxOthers
                                                                       , Timeout);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// This method performs refund processes in the specified sales sequence.
        /// </summary>
        public virtual void AuthorizeRefund(string ConsumerID
                                           , int SequenceNumber
                                           , decimal Amount
                                           , decimal TaxOthers
                                           , int Timeout)
        {
            try
            {
                // Refunds use the same session and device-thread path as the other Authorize
                // calls.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Amount and TaxOthers are passed as given. Any check on their values is
                        // left to the device's AuthorizeRefund.
                        ConcretizationDevice(sessionContext.Device).AuthorizeRefund(SequenceNumber
                                                                     , Amount
                                                                     , TaxOthers
                                                                     , Timeout);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// This method performs sales processes in the specified sales sequence.
        /// </summary>
        public virtual void AuthorizeSales(string ConsumerID
                                          , int SequenceNumber
                                          , decimal Amount
                                          , decimal TaxOthers
                                          , int Timeout)
        {
            try
            {
                // Resolves the session whose device will run the sale. The device must already be
                // open through OpenDevice, because the delegate reads the session's device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The sales call runs on the session's device thread with the caller's
                        // arguments unchanged. A PosControlException from it is logged and
                        // returned as a typed UposException fault.
                        ConcretizationDevice(sessionContext.Device).AuthorizeSales(SequenceNumber
                                                                    , Amount
                                                                    , TaxOthers
                                                                    , Timeout);
                    });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.CAT.V1_3.UposException>(new UnifiedPOS.CAT.V1_3.UposException() { ErrorCode = (UnifiedPOS.CAT.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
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
