/*
 * Serves the PINPad contract operations for one consumer at a time, keyed by ConsumerID. Most
 * methods look up the session context, pass a delegate to that session's
 * DeviceThread.ExecuteOnWorkerThread that reads or calls the concrete PinPad device and writes
 * into a captured local, and then return that local. A PosControlException reaching a handler is
 * logged and turned into a FaultException<UposException>; any other exception is logged and
 * rethrown. The calls follow an order: OpenSession creates and registers the context, OpenDevice
 * creates and opens its device, CloseDevice disposes the device, and CloseSession releases the
 * session's resources and unregisters it. GetEncryptedClaimedConsumerID takes no ConsumerID and
 * scans every session for the one whose device is claimed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using System.ServiceModel;

using Microsoft.PointOfService;

using UnifiedPOS.PINPad.V1_3;
using UnifiedPOS.PINPadEvents.V1_3;

using TorteRo.Common;

using ControlState = UnifiedPOS.PINPad.V1_3.ControlState;
using ErrorCode = UnifiedPOS.PINPad.V1_3.ErrorCode;
using PowerNotification = UnifiedPOS.PINPad.V1_3.PowerNotification;
using PowerState = UnifiedPOS.PINPad.V1_3.PowerState;
using PINPadEvent = UnifiedPOS.PINPadEvents.V1_3.PINPadEvent;
using UposException = UnifiedPOS.PINPad.V1_3.UposException;
using UposVersion = UnifiedPOS.PINPad.V1_3.UposVersion;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad, IDisposable
    {
        // *** PROPERTIES RELEVANT REGARDLESS OF LOCAL OR REMOTE DEVICE ***

        // Method properties
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                // Starts at enum value 0, so 0 is returned if the delegate never assigns it.
                PowerNotification value = 0;
                // Fails for a ConsumerID with no registered session, before any device access is
                // queued.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Device members are touched only inside a delegate run on the session's own
                // worker thread, and the result comes back through the captured local read after
                // ExecuteOnWorkerThread returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Convert maps the POS for .NET enum value to the contract enum.
                            // ConcretizationDevice reports a session without a device as Closed.
                            value =
                                (PowerNotification)
                                Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                // Logs the exception under the current method's name before it is translated.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                // Convert maps the POS for .NET error code to the contract ErrorCode,
                // ErrorCodeExtended is copied unchanged, and the exception message becomes the
                // fault reason.
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Writes through to the device, so the new setting changes the device state shared by this
        /// session.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Convert maps the contract enum to the POS for .NET PowerNotification
                            // before the assignment; it is the same indexer the getters use for
                            // the other direction.
                            ConcretizationDevice(sessionContext.Device).PowerNotify =
                                (Microsoft.PointOfService.PowerNotification)
                                Convert[PowerNotify];
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Defaults to enum value 0, like the other enum getters.
                PowerState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Convert maps the device's PowerState into the contract enum.
                            value =
                                (PowerState)
                                Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                // Same translation as in the other handlers: the Convert-mapped code, the extended
                // code and the message go into the fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                // Starts at enum value 0 and is replaced by the mapped device State.
                ControlState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Convert maps the device's ControlState into the contract value.
                            value =
                                (ControlState)
                                Convert[ConcretizationDevice(sessionContext.Device).State];
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                // Starts as false and is returned unchanged if the delegate does not assign it.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // A bool passes through directly, so no Convert mapping is needed.
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    CapCompareFirmwareVersion;
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                // Starts as false and is returned unchanged if the delegate does not assign it.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Read straight from the device capability, with no mapping.
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    CapUpdateFirmware;
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns a value held by this class rather than by the device, so no worker-thread call
        /// is made.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // Called only to check that ConsumerID names a session; its result is discarded. With
            // no try/catch here, a lookup failure propagates without logging.
            GetSessionContext(ConsumerID);

            return _deviceControlDescription;
        }

        /// <summary>
        /// Like GetDeviceControlDescription, it checks the session and then returns a field without
        /// touching the device.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);

            return _deviceControlVersion;
        }

        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                // Stays null unless the delegate assigns it.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Reads the service object's description, not the physical device's.
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    ServiceObjectDescription;
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Starts as 0.0.0 and is replaced by the device's ServiceObjectVersion.
                System.Version value = new System.Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    ServiceObjectVersion;
                        });
                // Only Major, Minor and Build are copied, and Revision is dropped: a service
                // version 1.13.2 becomes Major 1, Minor 13, Build 2.
                return new UposVersion()
                           {
                               Build = value.Build,
                               Major = value.Major,
                               Minor = value.Minor
                           };
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                // Stays null unless the delegate assigns it.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Reads the physical device's description, as distinct from the
                            // service object description.
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    DeviceDescription;
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                // Stays null unless the delegate assigns it.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Returns the device's own DeviceName property, not the configured
                            // name stored in the session context.
                            value =
                                ConcretizationDevice(sessionContext.Device).
                                    DeviceName;
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Stores the names of the device properties to be reported with events for this session
        /// only. Unlike the other members here, it is not virtual.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list clears the setting directly on the session context, without queuing
                // any work on the device thread.
                if (list == null)
                {
                    // Null means no event request properties are set for the session.
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(
                        delegate()
                            {
                                // Uses the runtime type of the concrete device, so properties of a
                                // derived device class are also accepted.
                                Type devType = ConcretizationDevice(sessionContext.Device).GetType();
                                // Each name must be a public property of the device (checked
                                // case-sensitively). An unknown name clears the list to null and
                                // is refused; an empty list stays an empty list.
                                IList<string> propertyList = new List<string>();
                                foreach (string prop in list)
                                {
                                    // Type.GetProperty throws ArgumentNullException for a null
                                    // name, so a null entry in the list fails before any
                                    // name-specific check.
                                    if (devType.GetProperty(prop) == null)
                                    {
                                        // The stored list is cleared before the throw. For
                                        // example, the list ["DeviceName", "Bogus"] leaves
                                        // EventRequestProperties null, not holding "DeviceName".
                                        sessionContext.EventRequestProperties = null;
                                        throw new ArgumentException(
                                            "Device does not have the specified property:" + prop);
                                    }
                                    // Names are copied into a new list, so later changes to the
                                    // caller's list do not affect the session.
                                    propertyList.Add(prop);
                                }
                                // Assigned only after every name has passed, so a valid list
                                // replaces the previous one as a whole.
                                sessionContext.EventRequestProperties =
                                    propertyList;
                            });
                }
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        // *** PROPERTIES RELEVANT ONLY FOR LOCAL DEVICE ***

        public virtual string GetEncryptedClaimedConsumerID()
        {
            // Returns the encrypted ID of the first session found whose device reports Claimed, or
            // null if none does.
            try
            {
                // get all session IDs - iterating over all of them to find the claimed one
                ICollection<string> allSessionIDs = GetAllSessionIDs();

                // Stays null until a claimed device is found, and so also ends the search.
                string claimedConsumerID = null;
                // Starts true so that the while loop runs at least once.
                bool restart = true;
                while (restart)
                {
                    // Cleared at the start of each pass. Only the InvalidOperationException
                    // handler sets it again, at most once per session.
                    restart = false;
                    // A restart enumerates the same allSessionIDs object again; the IDs are not
                    // fetched anew.
                    foreach (string id in allSessionIDs)
                    {
                        try
                        {
                            // Once an ID is found, the foreach ends, and because restart is still
                            // false, the while loop ends too. A found ID carried into a restarted
                            // pass also ends it on the first element.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                            // A session closed after the IDs were collected fails here and is
                            // skipped by the KeyNotFoundException handler.
                            ISessionContext sessionContext = GetSessionContext(id);
                            // Claimed is read on each session's own worker thread, one session at
                            // a time.
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                                delegate()
                                    {
                                        // The first claimed device in enumeration order wins;
                                        // later sessions are not checked.
                                        if (ConcretizationDevice(sessionContext.Device).Claimed) 
                                        {
                                            claimedConsumerID = id;
                                        }
                                    });
                        }
                        catch (KeyNotFoundException) { } // ignore KeyNotFoundException - it can happen if a session gets just closed after we got all open session IDs
                        catch (InvalidOperationException) { restart = true; break; } // start over on InvalidOperationException - the open sessions may have changed while iterating over the list
                        catch (PosControlException) { } // ignore PosControlExceptions while iterating
                    }
                }

                // The caller receives only EncryptConsumerID's result, never the raw ID. An empty
                // collection or no claimed device yields null.
                return claimedConsumerID != null ? EncryptConsumerID(claimedConsumerID) : null;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        // Methods
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // Creates and registers a session but opens no device; OpenDevice does that for the
            // same ConsumerID.
            try
            {
                // With no EndpointAddress, the session is created without an event callback
                // channel.
                PINPadEvent client = null;
                if (EndpointAddress != null)
                {
                    // The "PINPadEventPort" endpoint configuration supplies the binding and
                    // contract settings, and the caller's address overrides the configured
                    // address.
                    ChannelFactory<PINPadEvent> eventPort = new ChannelFactory<PINPadEvent>("PINPadEventPort", new EndpointAddress(EndpointAddress));
                    client = eventPort.CreateChannel();
                }

                // The context is built here but registered only at AddSession at the end, so a
                // failure in the steps between leaves it unregistered.
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, client);

                // Register for session-specific events
                sessionContext.ServiceDirectIOEvent +=
                    SessionContext_ServiceDirectIOEvent;
                // Each session context raises its own service events, and all of them are routed
                // to this class's handlers.
                sessionContext.ServiceDataEvent +=
                    SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent +=
                    SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent +=
                    SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent +=
                    SessionContext_ServiceStatusUpdateEvent;

                // Set device behavior from config
                foreach (var endpoint in
                    OperationContext.Current.Host.Description.Endpoints)
                {
                    // Must run inside a WCF operation, since OperationContext.Current is read. The
                    // configuration applied is the ConfigDeviceBehavior of the host endpoint whose
                    // address equals the local address the current request came in on.
                    if (
                        endpoint.Address.Equals(
                            OperationContext.Current.Channel.LocalAddress))
                    {
                        // If no endpoint matches or the matching one has no ConfigDeviceBehavior,
                        // the context keeps its default DeviceName and timeouts.
                        ConfigDeviceBehavior configDeviceBehavior =
                            endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            // This configured name is the name OpenDevice uses to create the
                            // device.
                            sessionContext.DeviceName =
                                configDeviceBehavior.deviceName;
                            // Stored as configured, with no scaling, unlike the two timeouts
                            // below.
                            sessionContext.ProviderSessionTimeout =
                                configDeviceBehavior.providerSessionTimeout;                            
                            // Positive values are multiplied by 1000, so 5 becomes 5000. Zero and
                            // negative values are kept as they are, so -1 stays -1.
                            sessionContext.EventPollingTimeout =
                                configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            // Scaled the same way: 3 becomes 3000, and 0 stays 0.
                            sessionContext.EventResponseTimeout =
                                configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            // Copied from the configuration without change.
                            sessionContext.CodePageConversion =
                                configDeviceBehavior.codePageConversion;
                        }
                    }
                }

                // Create device
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                // Other exceptions, including a failure to create the callback channel, are logged
                // and rethrown unchanged.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Must follow OpenSession, whose endpoint configuration sets the DeviceName used here.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // Creates the session's device by its configured name, opens it and hooks the events
                // DisposeDevice unhooks. OpenSession must have run for this ConsumerID first, or
                // the lookup throws.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Creation, opening and event hookup all run on the session's worker thread, the
                // same thread later used for every device access.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Creates the device in the session context under the "PinPad"
                            // category and the session's configured DeviceName. It must come
                            // first, because ConcretizationDevice reads sessionContext.Device.
                            base.OpenDeviceInSessionContext(sessionContext, "PinPad", sessionContext.DeviceName);
                            PinPad device = ConcretizationDevice(sessionContext.Device);
                            // Opened before the handlers are attached. Events reach the session
                            // only after these subscriptions.
                            device.Open();
                            // The handlers belong to the session context, so each session's device
                            // events go to its own context.
                            device.DataEvent += sessionContext.DeviceDataEventHandler;
                            device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                            device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                            device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Queues device disposal on the worker thread that also opened the device.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                // Only the device is closed and unhooked; the session stays registered under
                // ConsumerID until CloseSession.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Runs inside the delegate so that the device is unhooked and disposed
                            // on its own thread.
                            DisposeDevice(sessionContext);
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Ends a session for good; after it, lookups by this ConsumerID no longer find it.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // Unlike the device methods, it makes no worker-thread call at this level.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resources are released before the context is unregistered. If this call throws,
                // RemoveSessionContext is skipped and the session stays registered.
                CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the device's ClearInput on the session's worker thread.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Acts on this session's device only.
                            ConcretizationDevice(sessionContext.Device).ClearInput();
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards to the device's ClearInputProperties on the session's worker thread.
        /// </summary>
        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Acts on this session's device only.
                            ConcretizationDevice(sessionContext.Device).
                                ClearInputProperties();
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Validates PINPadSystem before the session is looked up, then starts the EFT transaction
        /// on the device.
        /// </summary>
        public virtual void BeginEFTTransaction(string ConsumerID, string PINPadSystem, int TransactionHost)
        {
            try
            {
                // The name is uppercased before the lookup, so a lowercase or mixed-case value
                // matches its uppercase key. A null PINPadSystem throws here, and the general
                // handler logs and rethrows it.
                string PINPadSystemKey = PINPadSystem.ToUpper();
                // An unknown system is refused before any session lookup or device work.
                if (!PINPadSystemConvert.ContainsKey(PINPadSystemKey))
                {
                    // Uses Convert to map the POS for .NET Illegal code to the contract code, with
                    // no extended code.
                    UposException uposException = new UposException()
                    {
                        ErrorCode = (ErrorCode)Convert[Microsoft.PointOfService.ErrorCode.Illegal],
                        ErrorCodeExtended = 0
                    };
                    // FaultException is not a PosControlException, so the general handler below
                    // logs it and rethrows it unchanged.
                    throw new FaultException<UposException>(uposException, "PINPadSystem is invalid.");
                }
                // Uppercases again to build the same key that was just checked, then casts the
                // mapped value to the POS for .NET PinPadSystem.
                PinPadSystem posForNetPinPadSystem = (Microsoft.PointOfService.PinPadSystem)PINPadSystemConvert[PINPadSystem.ToUpper()];
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // TransactionHost is passed to the device unchanged.
                        ConcretizationDevice(sessionContext.Device).BeginEftTransaction(posForNetPinPadSystem, TransactionHost);
             
                    });
            }            
            catch (PosControlException pce)
            {
                // Same translation as in the other handlers, with the UposException built into a
                // local first.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                UposException uposException = new UposException()
                {
                    ErrorCode = (ErrorCode)Convert[pce.ErrorCode],
                    ErrorCodeExtended = pce.ErrorCodeExtended
                };
                throw new FaultException<UposException>(uposException, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the MAC computed by the device for InMsg.
        /// </summary>
        public virtual string ComputeMAC(string ConsumerID, string InMsg)
        {
            try
            {
                // Stays null unless the delegate assigns the device's result.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // InMsg is passed to the device unchanged, and the device's string is
                            // returned as is.
                            value =
                                ConcretizationDevice(sessionContext.Device).ComputeMac(
                                    InMsg);
                        });
                return value;
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Asks this session's device to enable PIN entry, on the session's worker thread.
        /// </summary>
        public virtual void EnablePINEntry(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                        {
                            // Returns no value; the outcome of PIN entry is not part of this
                            // method's result.
                            ConcretizationDevice(sessionContext.Device).EnablePinEntry();
                        });
            }
            catch (PosControlException pce)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(
                    new UposException()
                        {
                            ErrorCode = (ErrorCode) Convert[pce.ErrorCode],
                            ErrorCodeExtended = pce.ErrorCodeExtended
                        }, pce.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
