/*
 * Exposes an electronic journal device through WCF operations. Each operation takes a consumer ID,
 * looks up that consumer's session context and runs the Microsoft.PointOfService.ElectronicJournal
 * call on the session's device worker thread, passing any result back through a local variable
 * that the delegate captures. A session runs in this order: OpenSession creates it, attaches event
 * handlers, reads endpoint settings and registers it; OpenDevice creates and opens the device;
 * reads and commands follow; then CloseDevice and CloseSession. In the methods that have a try
 * block, a PosControlException is logged and turned into a FaultException carrying a UposException
 * whose code is mapped through the Convert table, and any other exception is logged and rethrown
 * unchanged. GetEncryptedClaimedConsumerID scans every session rather than one, to find which
 * consumer's device reports Claimed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorteRo.Common;
using Microsoft.PointOfService;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;

#pragma warning disable 1591

namespace TorteRo.ElectronicJournal
{
    public partial class ElectronicJournalServiceProviderBehaviorCore :
        ServiceProviderBehavior, UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal
    {
        #region V1.0 - polling Mode commands
        /// <summary>
        /// Reads the device's PowerState on the session's worker thread and converts it to the
        /// contract enum by its numeric value, so both enums must use the same number for each
        /// state.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                // Seeded with Unknown so the local has a defined value before the closure runs;
                // the anonymous delegate writes its result back into this variable.
                UnifiedPOS.ElectronicJournal.V1_3.PowerState value = UnifiedPOS.ElectronicJournal.V1_3.PowerState.Unknown;
                // The session lookup comes first, so a bad consumer ID fails through the catch
                // blocks below before the device is touched.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Every device access in this file goes through the session's DeviceThread, which
                // keeps the calls for one session's device on that worker.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    // The (int) cast makes the conversion purely numeric: device state number n
                    // becomes contract value n, whatever either enum calls it.
                    value = (UnifiedPOS.ElectronicJournal.V1_3.PowerState)(int)journal.PowerState;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                // MethodInfo.GetCurrentMethod puts this method's name in the log before
                // translation, because the client sees only the fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Builds a typed WCF fault: the error code goes through the Convert lookup before
                // the enum cast, ErrorCodeExtended is copied as it is, and the exception message
                // becomes the fault reason.
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch(Exception ex)
            {
                // This clause never sees a PosControlException because the clause above is listed
                // first; bare throw keeps the original stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Works like GetPowerState but for the control state: Closed is the seed value, and
        /// journal.State maps across by number.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.ElectronicJournal.V1_3.ControlState value = UnifiedPOS.ElectronicJournal.V1_3.ControlState.Closed;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = (UnifiedPOS.ElectronicJournal.V1_3.ControlState)(int)journal.State;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Uses the same device-error-to-fault translation as GetPowerState.
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapCompareFirmwareVersion flag; false is only the seed of the
        /// captured local.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the firmware-update capability flag in the same way as
        /// GetCapCompareFirmwareVersion.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region V1.1 - polling Mode commands
        /// <summary>
        /// The session lookup is made only to validate ConsumerID and its result is discarded; the
        /// answer is a field shared by all sessions, and the device is never touched.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // There is no try block here, so a lookup failure reaches the caller without logging
            // or fault translation.
            base.GetSessionContext(ConsumerID);
            return this._deviceControlDescription;
        }

        /// <summary>
        /// Like GetDeviceControlDescription, it validates the consumer and then returns the
        /// class-wide _deviceControlVersion.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            base.GetSessionContext(ConsumerID);
            return this._deviceControlVersion;
        }

        /// <summary>
        /// Returns the service object's description as the device reports it; null is only the
        /// value the local holds before the delegate assigns it.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.ServiceObjectDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the service object's System.Version into the contract's UposVersion by copying
        /// Major, Minor and Build; Revision is dropped.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Starting at 0.0.0 gives the conversion below a non-null Version to read even if
                // the delegate assigns nothing.
                System.Version value = new Version(0, 0, 0);
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.ServiceObjectVersion;
                });
                // Version.Build is -1 for a version made from major and minor only, so 1.2 comes
                // back with Build -1, while 1.14.3 gives Major 1, Minor 14 and Build 3.
                return new UnifiedPOS.ElectronicJournal.V1_3.UposVersion()
                {
                    Build = value.Build,
                    Major = value.Major,
                    Minor = value.Minor
                };
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region V1.2 - polling Mode commands
        /// <summary>
        /// Returns the physical device's DeviceDescription, read on the worker thread.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.DeviceDescription;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the name the opened device object reports, not the configured
        /// sessionContext.DeviceName that OpenSession set.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal journal = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    value = journal.DeviceName;
                });
                return value;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region V1.4 Additional properties
        /// <summary>
        /// Stores in the session the device property names the client asks for, after checking each
        /// name against the device's public properties; a null list clears the setting instead.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID,
            UnifiedPOS.ElectronicJournal.V1_3.PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);

                // Clearing needs no device access, so the null case runs on the calling thread and
                // skips the worker thread.
                if (null == list)
                {
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The device instance is needed because the allowed names come from its
                        // runtime type, so public properties declared by a derived device class
                        // are accepted too.
                        Microsoft.PointOfService.ElectronicJournal ejInstance = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                        // List of selectable properties
                        IList<string> selectableProperties = ejInstance.GetType().GetProperties().Select(p => p.Name).ToList();
                        // Names go into a separate list, and the session is updated only after
                        // every name passes, so a rejected name leaves the previous selection in
                        // place; duplicates are kept, and an empty list stores an empty selection
                        // rather than null.
                        List<string> tempList = new List<string>();
                        foreach (string item in list)
                        {
                            //Check SelectableProperties
                            if (selectableProperties.Contains(item.ToString()))
                            {
                                tempList.Add(item.ToString());
                            }
                            else //this property is a non-selectable property
                            {
                                // List.Contains compares strings ordinally, so "claimed" fails
                                // where "Claimed" passes; the first unknown name stops the loop
                                // with ErrorCode.Illegal.
                                throw new PosControlException("Selected property name is not Selectable property. PropertyName =" + item.ToString(), ErrorCode.Illegal);
                            }
                        }
                        sessionContext.EventRequestProperties = tempList;
                    });
                }
            }
            catch (PosControlException ex)
            {
                // A rejected property name that reaches this method is mapped here like any other
                // device error.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region V1.4.1 Additional methods
        /// <summary>
        /// Finds the first session whose device reports Claimed and returns that session's consumer
        /// ID in encrypted form, or null when none does; it takes no consumer ID because it
        /// searches across all sessions.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        
        {
            try
            {
                // The ID collection is fetched once, and the same collection is enumerated again
                // on each retry pass.
                ICollection<string> ids = base.GetAllSessionIDs();
                string claimedConsumerID = null;
                // retry controls restarts of the whole scan; it is cleared at the start of each
                // pass and set only by the InvalidOperationException handler.
                bool retry = true;
                while (retry)
                {
                    retry = false;
                    foreach (string id in ids)
                    {
                        // Once a claimed session is found, the remaining IDs are skipped, so if
                        // several devices are claimed the first in enumeration order wins.
                        if (claimedConsumerID != null)
                        {
                            break;
                        }
                        // Failures for one session stay local: a KeyNotFoundException or
                        // PosControlException moves the scan on to the next ID instead of ending
                        // the search.
                        try
                        {
                            ISessionContext sessionContext = base.GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                Microsoft.PointOfService.ElectronicJournal ec = this.ConcretizationDevice(sessionContext.Device);
                                // The session's ID is taken only when the device reports Claimed,
                                // so sessions whose device is not claimed leave the result null.
                                if (ec.Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // The session list changed; start over
                            retry = true;
                            // Leaving foreach ends this pass; the while loop starts again from the
                            // first ID, and an ID already found makes the new pass stop at once.
                            break;
                        }
                        catch (PosControlException)
                        {
                        }
                    }
                }
                // Encryption happens once, after the scan, and only when a match exists.
                if (claimedConsumerID != null)
                {
                    return base.EncryptConsumerID(claimedConsumerID);
                }
                return null;
            }
            catch (PosControlException ex)
            {
                // Only PosControlExceptions raised outside the per-session try, for example by
                // GetAllSessionIDs or EncryptConsumerID, reach this handler.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion
        
        /// <summary>
        /// Creates a session for ConsumerID with an optional event callback channel, routes the
        /// session's service events to this provider's handlers, copies device settings from the
        /// matching endpoint's configuration, and only then registers the session.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent callback = null;
                // A null EndpointAddress gives the session a null callback; otherwise a client
                // channel is built from the endpoint configuration named
                // ElectronicJournalEventPort, pointed at the given address.
                if (EndpointAddress != null)
                {
                    ChannelFactory<UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent> callbackFactory =
                        new ChannelFactory<UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent>("ElectronicJournalEventPort", new EndpointAddress(EndpointAddress));
                    callback = callbackFactory.CreateChannel();
                }

                ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, callback);

                // Each of the five session events is routed to its matching handler on this
                // provider, and all are attached before AddSession makes the session visible.
                sessionContext.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

                // Finds the host endpoint this request arrived on by comparing each configured
                // address with the channel's local address; because it uses
                // OperationContext.Current, the method must run inside a WCF operation.
                foreach (ServiceEndpoint serviceEndpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (serviceEndpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // If no endpoint matches, or the matching one has no ConfigDeviceBehavior,
                        // the session keeps the values CreateSessionContext gave it; if several
                        // match, the last one's values stay.
                        ConfigDeviceBehavior configDeviceBehavior = serviceEndpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            // ProviderSessionTimeout is copied without scaling, unlike the two
                            // timeouts below.
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Only positive timeouts are multiplied by 1000, so 30 becomes 30000,
                            // while 0 or -1 pass through unchanged.
                            sessionContext.EventPollingTimeout = (configDeviceBehavior.eventPollingTimeout > 0) ?
                                (configDeviceBehavior.eventPollingTimeout * 1000) : configDeviceBehavior.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = (configDeviceBehavior.eventResponseTimeout > 0) ?
                                (configDeviceBehavior.eventResponseTimeout * 1000) : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;                           
                        }
                    }
                }

                // Registration comes last, so an exception in channel creation or configuration
                // lookup leaves the session unregistered.
                base.AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException ex)
            {
                // PosControlExceptions from session creation become faults here; any other
                // exception is logged and rethrown.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// OpenSession must have run first, because the device is created from the DeviceName that
        /// OpenSession stored in the session.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    // Creates the session's device by its configured name, opens it and hooks the
                    // events DisposeDevice unhooks.
                    base.OpenDeviceInSessionContext(sessionContext, "ElectronicJournal", sessionContext.DeviceName);
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    // Open runs before any handler is attached, so if it throws, none of the five
                    // device events is hooked.
                    device.Open();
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
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// Closes only the device on the worker thread; the session stays registered for a later
        /// CloseSession.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    // Closes the device, unhooks its events and drops it from the session.
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Releases the session's resources through CloseSessionResources and then removes the
        /// session from the table, so the context can still be reached while it is cleaned up; this
        /// method does not switch to the worker thread itself.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                CloseSessionResources(sessionContext);
                base.RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #region V1.0 - synchronous execution commands
        /// <summary>
        /// Calls the device's ClearInput on the session's worker thread.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.ClearInput();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Does for pending output what ClearInput does for input, again on the worker thread.
        /// </summary>
        public virtual void ClearOutput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.ClearOutput();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Passes Marker to the device's AddMarker unchanged; checking its content is left to the
        /// device, and any PosControlException it raises becomes a fault below.
        /// </summary>
        public virtual void AddMarker(string ConsumerID, string Marker)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.AddMarker(Marker);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region V1.6 - Asynchronous execution commands
        /// <summary>
        /// Cancels a print of journal content on the device; it returns nothing and reports failure
        /// only through exceptions.
        /// </summary>
        public virtual void CancelPrintContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.CancelPrintContent();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Calls CancelQueryContent on the session's device to cancel a content query.
        /// </summary>
        public virtual void CancelQueryContent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.CancelQueryContent();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Erases the journal medium through the device; this method checks no state first, so
        /// whether the erase is allowed is up to the device.
        /// </summary>
        public virtual void EraseMedium(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.EraseMedium();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Passes MediumID to the device's InitializeMedium unchanged, on the worker thread.
        /// </summary>
        public virtual void InitializeMedium(string ConsumerID, string MediumID)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate ()
                {
                    Microsoft.PointOfService.ElectronicJournal device = (Microsoft.PointOfService.ElectronicJournal)sessionContext.Device;
                    device.InitializeMedium(MediumID);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.ElectronicJournal.V1_3.UposException>(new UnifiedPOS.ElectronicJournal.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[ex.ErrorCode],
                    ErrorCodeExtended = ex.ErrorCodeExtended
                }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
