/*
 * Exposes the ElectronicValueRW device's properties and operations as service calls, each keyed by
 * a consumer ID. Each call looks up that ID's session context, runs the device access inside the
 * session's DeviceThread.ExecuteOnWorkerThread, and reads back what the delegate stored in a
 * captured local after that call returns. A PosControlException is logged and turned into a
 * FaultException<UposException> carrying the mapped error code, while any other exception is
 * logged and rethrown as is. OpenSession registers a session, reads its device name and timeouts
 * from the endpoint's ConfigDeviceBehavior and wires its events. OpenDevice opens the device under
 * that name, and CloseDevice and CloseSession tear the device and the session down.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.PointOfService;
using UnifiedPOS.ElectronicValueRW.V1_3;
using UnifiedPOS.ElectronicValueRWEvents.V1_3;
using TorteRo.Common;
using ControlState = UnifiedPOS.ElectronicValueRW.V1_3.ControlState;
using ErrorCode = UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode;
using EVRWResult = UnifiedPOS.ElectronicValueRW.V1_3.EVRWResult;
using TransactionLogType = UnifiedPOS.ElectronicValueRW.V1_3.TransactionLogType;
using BeginDetectionType = UnifiedPOS.ElectronicValueRW.V1_3.BeginDetectionType;
using ElectronicValueRWEvent = UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent;

namespace TorteRo.ElectronicValueRW
{
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, IDisposable
    {
        /// <summary>
        /// Reads the device's State on the session's worker thread and returns it as the contract's
        /// ControlState.
        /// </summary>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                // The starting 0 only satisfies definite assignment; the delegate overwrites it
                // when the State read completes.
                ControlState value = (ControlState)0;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The device state is cast by its underlying number, so each device state
                    // becomes the contract member with the same numeric value.
                    value = (ControlState)ConcretizationDevice(sessionContext.Device).State;
                });

                return value;
            }
            catch (PosControlException e)
            {
                // The device error code is looked up through the Convert indexer and the result is
                // cast to the contract's ErrorCode. ErrorCodeExtended and the message are copied
                // unchanged, so the client gets a typed UPOS fault rather than a generic one.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown with a bare throw, which keeps its
                // original stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapCompareFirmwareVersion, read on the session's worker thread with
        /// the same fault mapping as GetState.
        /// </summary>
        public virtual Boolean GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                // False is only the initial value for definite assignment; the device's answer
                // replaces it.
                Boolean value = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapUpdateFirmware, read on the session's worker thread.
        /// </summary>
        public virtual Boolean GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                Boolean value = false;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// GetSessionContext is called only for its lookup, and its result is discarded. The
        /// description comes from a field, not the device, so no worker thread is involved. With no
        /// try block here, a failed lookup propagates without logging or fault mapping.
        /// </summary>
        public virtual String GetDeviceControlDescription(string ConsumerID)
        {
            GetSessionContext(ConsumerID);

            return _deviceControlDescription;
        }
        /// <summary>
        /// Works like GetDeviceControlDescription: the session lookup runs only for its side effect
        /// and the version is returned from a field.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);

            return _deviceControlVersion;
        }

        /// <summary>
        /// Returns the device's ServiceObjectDescription, read on the session's worker thread; null
        /// stays the result only if the delegate never assigns it.
        /// </summary>
        public virtual String GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                String value = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Reads the device's ServiceObjectVersion on the worker thread and repackages it as a
        /// UposVersion.
        /// </summary>
        public virtual UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // A 0.0.0 placeholder so the variable is assigned before the delegate replaces it.
                Version value = new Version(0, 0, 0);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });

                return new UposVersion{Build = value.Build, Major = value.Major, Minor = value.Minor};
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the device's DeviceDescription, read on the session's worker thread.
        /// </summary>
        public virtual String GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                String value = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the device's DeviceName, read on the session's worker thread.
        /// </summary>
        public virtual String GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                String value = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets which device property names are recorded in the session's EventRequestProperties.
        /// Unlike the other operations in this class, this one is not virtual.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            try
            {
                // Starts null so the ?? in the call can assign the delegate and pass it in the
                // same expression.
                WorkerThreadHolder.TargetMethod targetMethod = null;

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list clears the session's stored properties directly. A non-null list is
                // stored as a copy; a name the device has no property for clears it and is refused.
                if (list == null)
                {
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(targetMethod ?? (targetMethod = delegate
                        {
                            // Validation uses the runtime type of the concrete device, so
                            // properties declared on a derived device type are accepted.
                            Type type = ConcretizationDevice(sessionContext.Device).GetType();
                            // A fresh list replaces any earlier one before validation starts, so
                            // the previous selection is gone even when this call fails.
                            sessionContext.EventRequestProperties = new List<string>();
                            foreach (string name in list)
                            {
                                // Names are checked in order with Type.GetProperty, which matches
                                // case-sensitively against public properties. With ["State",
                                // "Bogus"], State is added, then Bogus leaves
                                // EventRequestProperties null. Duplicate names are added as many
                                // times as they appear.
                                if (type.GetProperty(name) == null)
                                {
                                    sessionContext.EventRequestProperties = null;
                                    // An ArgumentException is not a PosControlException, so it
                                    // reaches the general catch and goes to the client without
                                    // UPOS fault mapping.
                                    throw new ArgumentException("Device does not have the specified property:" + name);
                                }
                                sessionContext.EventRequestProperties.Add(name);
                            }
                        }));
                }
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Takes no consumer ID. It searches all sessions for the first one whose device reports
        /// Claimed and returns that session's ID passed through EncryptConsumerID, or null if none
        /// is claimed.
        /// </summary>
        public virtual String GetEncryptedClaimedConsumerID()
        {
            try
            {
                ICollection<String> consumerIDs = GetAllSessionIDs();

                String claimedConsumerID = null;
                // The outer loop restarts the scan from the beginning whenever an
                // InvalidOperationException ends a pass. One such exception is raised when a
                // collection changes while it is being enumerated.
                bool restart = true;
                while (restart)
                {
                    restart = false;
                    foreach (String id in consumerIDs)
                    {
                        try
                        {
                            // Once a claimed session has been found, the rest of the enumeration
                            // is skipped.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                            // Each device is queried on its own session's worker thread, not on
                            // the caller's thread.
                            ISessionContext sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                                {
                                    if (ConcretizationDevice(sessionContext.Device).Claimed)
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
                            // Abandons the current pass; the while condition then starts a new
                            // pass over consumerIDs.
                            restart = true;
                            break;
                        }
                        catch (PosControlException)
                        {
                        }
                    }
                }

                if (claimedConsumerID != null)
                {
                    // Sessions are checked in enumeration order, so if several report Claimed, the
                    // first one checked is the one returned.
                    return EncryptConsumerID(claimedConsumerID);
                }

                return null;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Creates and registers a session for the consumer ID, optionally with a callback channel
        /// for pushing events back to the client.
        /// </summary>
        public virtual void OpenSession(string ConsumerID, String EndpointAddress)
        {
            try
            {
                ElectronicValueRWEvent callback = null;
                // With a null address the session gets no callback proxy. Otherwise a proxy is
                // built from the endpoint configuration named ElectronicValueRWEventPort, aimed at
                // the given address.
                if (EndpointAddress != null)
                {
                    var channelFactory = new ChannelFactory<ElectronicValueRWEvent>("ElectronicValueRWEventPort", new EndpointAddress(EndpointAddress));
                    callback = channelFactory.CreateChannel();
                }
                // The context is built first and registered only at the end with AddSession. If a
                // step in between throws, the session is never added.
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, callback);
                
                // Routes the session's service-level events to this provider's handlers, one
                // subscription per event kind.
                sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;
                sessionContext.ServiceTransitionEvent += SessionContext_ServiceTransitionEvent;

                // Finds the host endpoint that received this call by comparing addresses. Its
                // ConfigDeviceBehavior supplies the per-device settings; if no endpoint matches,
                // or the match has none, the context keeps whatever CreateSessionContext gave it.
                // If several endpoints match, the last one wins.
                foreach (ServiceEndpoint e in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (e.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior configDeviceBehavior = e.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configDeviceBehavior != null)
                        {
                            // OpenDevice later opens the device under this name.
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // A positive configured timeout is treated as seconds and converted to
                            // milliseconds, so 5 becomes 5000. Zero and negative values are passed
                            // through unchanged, which keeps special values such as -1 intact.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
                
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Opens the session's device on its worker thread. OpenSession must run first, because it
        /// supplies the session and its DeviceName.
        /// </summary>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Creates the session's device, opens it and hooks its events to the session's
                // handlers, which DisposeDevice unhooks.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Opens the device in the session context under the ElectronicValueRW category
                    // and the name configured for the session's endpoint.
                    base.OpenDeviceInSessionContext(sessionContext, "ElectronicValueRW", sessionContext.DeviceName);
                    ConcretizationDevice(sessionContext.Device).Open();
                    // Handlers are attached only after Open returns, so if Open throws, no device
                    // events are hooked.
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    ConcretizationDevice(sessionContext.Device).OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                    ConcretizationDevice(sessionContext.Device).TransitionEvent += sessionContext.DeviceTransitionEventHandler;
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Disposes the session's device on its worker thread. The session stays registered; only
        /// CloseSession removes it.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Releases the session's resources and then unregisters it. If CloseSessionResources
        /// throws, RemoveSessionContext is not reached and the session stays registered.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearInput to the device on the session's worker thread.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearOutput to the device on the session's worker thread.
        /// </summary>
        public virtual void ClearOutput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ClearOutput();
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearInputProperties to the device on the session's worker thread.
        /// </summary>
        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards AccessLog to the device with the same sequence number and timeout.
        /// </summary>
        public virtual void AccessLog(string ConsumerID, Int32 SequenceNumber, TransactionLogType Type, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The contract's TransactionLogType is cast by its numeric value to the
                    // library's enum of the same name.
                    ConcretizationDevice(sessionContext.Device).AccessLog(SequenceNumber, (Microsoft.PointOfService.TransactionLogType)Type, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Calls ActivateService on the device and copies its result into the contract's
        /// EVRWResult.
        /// </summary>
        public virtual EVRWResult ActivateService(string ConsumerID, Int32 Data, Object Obj)
        {
            try
            {
                // Starts at the default so the variable is assigned before the worker-thread
                // delegate sets it.
                Microsoft.PointOfService.EVRWResult value = default(Microsoft.PointOfService.EVRWResult);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = ConcretizationDevice(sessionContext.Device).ActivateService(Data, Obj);
                });

                // The device result's Data and Object are copied into the contract's Data and Obj
                // members.
                return new EVRWResult{Data = value.Data, Obj = value.Object};
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Forwards AddValue with its sequence number and timeout to the device on the session's
        /// worker thread.
        /// </summary>
        public virtual void AddValue(string ConsumerID, Int32 SequenceNumber, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    ConcretizationDevice(sessionContext.Device).AddValue(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Forwards BeginDetection to the device on the session's worker thread, passing Timeout
        /// through.
        /// </summary>
        public virtual void BeginDetection(string ConsumerID, BeginDetectionType Type, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The contract's BeginDetectionType is cast by its numeric value to the
                    // library's enum of the same name.
                    ConcretizationDevice(sessionContext.Device).BeginDetection((Microsoft.PointOfService.BeginDetectionType)Type, Timeout);
                });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended}, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
