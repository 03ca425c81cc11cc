/*
 * Exposes a biometrics device to remote consumers as a service. Each consumer opens a session,
 * which is registered with the base provider together with an optional event callback channel and
 * settings read from the endpoint's configuration; the consumer then opens, claims and drives its
 * own device. Every device call is marshalled onto the session's worker thread through
 * DeviceThread.ExecuteOnWorkerThread, and capture, matching, clearing and health-check calls reach
 * the device only while it reports Claimed. Biometric records are copied field by field between
 * the service contract types and the point-of-service types, with enums mapped through the shared
 * Convert table. Device failures become typed faults carrying the mapped error code, while any
 * other exception is logged and rethrown unchanged.
 */
namespace TorteRo.Biometrics
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using TorteRo.Common;
    using UnifiedPOS.BiometricsEvents.V1_3;
    using Microsoft.PointOfService;
    using System.Reflection;

    public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics, IDisposable
    {
        #region Service Stub Methods

        /// <summary>
        /// Scans every session for one whose device is claimed, and returns that session's consumer
        /// ID encrypted, or null when no session has one. The first ID found wins, so the result
        /// depends on the order of the session IDs.
        /// </summary>
        public virtual String GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The session IDs are fetched once, before the retry loop, so a restarted pass
                // walks the same sequence again rather than asking the base for a new one.
                var sessionIDs = base.GetAllSessionIDs();
                String consumerID = null;
                bool validContext = false;
                // Each pass starts by assuming the scan will complete. Only an
                // InvalidOperationException clears the flag, and that forces another pass from the
                // first ID.
                do
                {
                    validContext = true;
                    foreach (var id in sessionIDs)
                    {
                        // Once a claimed session has been found, the remaining IDs are skipped, so
                        // later sessions are never queried.
                        if (consumerID != null)
                        {
                            break;
                        }

                        try
                        {
                            // Claimed is read on the session's own worker thread, as all device
                            // access in this class is. The captured consumerID is tested at the
                            // top of the next iteration, so the scan depends on
                            // ExecuteOnWorkerThread having run the delegate by the time it
                            // returns.
                            var sc = base.GetSessionContext(id);
                            sc.DeviceThread.ExecuteOnWorkerThread(delegate
                            {
                                if (ConcretizationDevice(sc.Device).Claimed)
                                {
                                    // The plain session ID is stored here; it is encrypted only
                                    // once, after the scan has ended.
                                    consumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // A KeyNotFoundException or PosControlException for one session just
                            // skips that session. An InvalidOperationException instead abandons
                            // this pass, and the do loop starts the scan again from the first ID.
                            validContext = false;
                            break;
                        }
                        catch (PosControlException)
                        {
                        }
                    }
                } while (!validContext);
                
                // With no claimed session, or an empty ID list, null is returned as is and
                // EncryptConsumerID is not called.
                return consumerID != null ? EncryptConsumerID( consumerID ) : null;
            }
            catch (PosControlException e)
            {
                // A PosControlException from listing sessions or from EncryptConsumerID is turned
                // into a contract fault. The device error code is mapped through the Convert
                // table, and the extended code and message are carried over. The log entry is
                // written first, so the original exception is recorded even though the fault
                // replaces it.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown with a bare throw, so callers see the
                // original exception type and stack trace.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Open session for a consumer
        /// </summary>
        /// <param name="ConsumerID">An ID for the consumer which is unique</param>
        /// <param name="EndpointAddress">The endpoint address for inbound data, errors, output complete and status update events for this Consumer</param>
        public virtual void OpenSession(String ConsumerID, String EndpointAddress)
        {
            try
            {
                // callback stays null when no EndpointAddress is given, and the session is then
                // created without an event channel.
                BiometricsEvent callback = null;
                if (EndpointAddress != null)
                {
                    // The binding and contract settings come from the client endpoint
                    // configuration named BiometricsEventPort, while the address is the one the
                    // consumer passed in.
                    ChannelFactory<BiometricsEvent> factory = new ChannelFactory<BiometricsEvent>("BiometricsEventPort", new EndpointAddress(EndpointAddress));
                    callback = factory.CreateChannel();
                }

                // The context is built before it is registered, so it can be wired and configured
                // first. If anything below throws, AddSession is never reached and the consumer is
                // left without a session.
                ISessionContext sc = base.CreateSessionContext(ConsumerID, callback);

                //Add event handlers to the session context that the provider defines
                sc.ServiceDirectIOEvent += new System.EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                // These handlers are methods of this provider instance, so the same five handlers
                // are attached to every session that is opened.
                sc.ServiceDataEvent += new System.EventHandler<Microsoft.PointOfService.DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sc.ServiceErrorEvent += new System.EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sc.ServiceOutputCompleteEvent += new System.EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sc.ServiceStatusUpdateEvent += new System.EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

                //Read configurations from App.Config
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Settings come only from the host endpoint whose address equals the address
                    // this call arrived on, so each endpoint can carry its own device
                    // configuration. If no endpoint matches, or the match has no
                    // ConfigDeviceBehavior, the session keeps whatever values CreateSessionContext
                    // gave it.
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior behavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (behavior != null)
                        {
                            // The DeviceName set here is the name OpenDevice later passes to
                            // OpenDeviceInSessionContext, so OpenSession must run before
                            // OpenDevice for the same consumer.
                            sc.DeviceName = behavior.deviceName;
                            sc.ProviderSessionTimeout = behavior.providerSessionTimeout;
                            // Positive configured timeouts are multiplied by 1000, so 30 becomes
                            // 30000. Zero and negative values pass through unchanged, so 0 stays 0
                            // and -1 stays -1. The response timeout on the next line follows the
                            // same rule.
                            sc.EventPollingTimeout = (behavior.eventPollingTimeout > 0) ? (behavior.eventPollingTimeout * 1000) : (behavior.eventPollingTimeout);
                            sc.EventResponseTimeout = (behavior.eventResponseTimeout > 0) ? (behavior.eventResponseTimeout * 1000) : (behavior.eventResponseTimeout);

                            //Set CodeConversion Flag for POS for .NET 1.12 Device
                            sc.CodePageConversion = behavior.codePageConversion;
                        }
                    }
                }
                // The session is registered last, so a lookup by ConsumerID finds it only after
                // its handlers and settings are in place.
                base.AddSession(ConsumerID, sc);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }      

        /// <summary>
        /// Creates and opens the device for this session on its worker thread, and routes its
        /// events to the session.
        /// </summary>
        public virtual void OpenDevice(String ConsumerID)
        {
            try
            {
                // The session must already exist from OpenSession, because the device name used
                // below was stored on it there.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    //Open and Route all the events
                    base.OpenDeviceInSessionContext(sessionContext, "Biometrics", sessionContext.DeviceName);
                    Biometrics theNewDevice = ConcretizationDevice(sessionContext.Device);
                    // The device is opened before any handler is attached. The four device events
                    // are then forwarded to the session context's own handlers.
                    theNewDevice.Open();
                    theNewDevice.DataEvent += sessionContext.DeviceDataEventHandler;
                    theNewDevice.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    theNewDevice.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    theNewDevice.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (PosControlException e)
            {
                // As elsewhere in this class, a device error becomes a FaultException whose
                // UposException carries the mapped code, the extended code and the original
                // message.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Closes the session's device through DisposeDevice, which also unhooks its events.
        /// </summary>
        public virtual void CloseDevice(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                // Disposal runs on the session's worker thread, the same thread that opened the
                // device, in keeping with every other device call here.
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    DisposeDevice(sc);
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Close session for a consumer
        /// </summary>
        /// <param name="ConsumerID">An ID for the consumer which is unique</param>
        public virtual void CloseSession(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                // Resources are released while the context is still registered, and only then is
                // it removed. If CloseSessionResources throws, the session stays registered and
                // can be closed again.
                CloseSessionResources(sc);
                base.RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Clears the device's input on the session's worker thread. When the device is not
        /// claimed, the call does nothing and reports no error.
        /// </summary>
        public virtual void ClearInput(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The check goes through ConcretizationDevice, while the call uses a direct
                    // cast of sc.Device to Biometrics. sc.Device must therefore itself be a
                    // Biometrics instance, or the cast throws InvalidCastException.
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.ClearInput();
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Resets the device's input properties under the same claimed guard as ClearInput: an
        /// unclaimed device is left untouched and the caller gets no error.
        /// </summary>
        public virtual void ClearInputProperties(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.ClearInputProperties();
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Starts enrollment capture on the claimed device, optionally against a reference record,
        /// after converting the contract record to the point-of-service form on the worker thread.
        /// </summary>
        public virtual void BeginEnrollCapture(String ConsumerID, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord ReferenceBIR, byte[] Payload)
        {
            // refBIR stays null unless a ReferenceBIR is supplied, and a null reference is passed
            // to the device unchanged.
            Microsoft.PointOfService.BiometricsInformationRecord refBIR = null;

            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // A missing payload is replaced by an empty array, so the device here receives
                    // a non-null payload.
                    if (Payload == null)
                    {
                        Payload = new byte[0];
                    }
                    
                    if (ReferenceBIR != null)
                    {
                        // Record conversion used throughout this class: data block, size, creation
                        // time, format and data type are copied, and purpose and sensor type are
                        // mapped through Convert. The version keeps only major, minor and build,
                        // so a contract version 1.3.0 becomes System.Version(1, 3, 0), whose
                        // Revision is -1.
                        refBIR = new Microsoft.PointOfService.BiometricsInformationRecord
                        {
                            BiometricDataBlock = ReferenceBIR.BiometricDataBlock,
                            BiometricDataBlockSize = ReferenceBIR.BiometricDataBlockSize,
                            CreatedTime = ReferenceBIR.CreatedTime,
                            FormatId = ReferenceBIR.FormatId,
                            FormatOwner = ReferenceBIR.FormatOwner,
                            DataType = ReferenceBIR.DataType,
                            Purpose = (Microsoft.PointOfService.BirPurpose)Convert[ReferenceBIR.Purpose],
                            SensorType = (Microsoft.PointOfService.SensorType)Convert[ReferenceBIR.SensorType],
                            Version = new System.Version(ReferenceBIR.Version.Major, ReferenceBIR.Version.Minor, ReferenceBIR.Version.Build)
                        };
                    }
        
                    // The device is asked to capture only when it is claimed. Otherwise the
                    // converted record is discarded and the call returns normally.
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.BeginEnrollCapture(refBIR, Payload);
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Starts verification capture on the claimed device. Without a claim nothing happens and
        /// no error is reported.
        /// </summary>
        public virtual void BeginVerifyCapture(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.BeginVerifyCapture();
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Ends capture on the claimed device under the same guard. An unclaimed device is left
        /// alone and the caller sees no error.
        /// </summary>
        public virtual void EndCapture(String ConsumerID)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.EndCapture();
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Matches against a reference population. Each contract record is converted, the device's
        /// Identify runs with the caller's FAR and FRR limits, precedence flag and timeout, and the
        /// returned integers are copied into an IdentifyList.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.IdentifyList Identify(String ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecordList ReferenceBIRPopulation, int Timeout)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);

                // result is assigned inside the worker-thread delegate and read after
                // ExecuteOnWorkerThread returns. It stays null if the device is not claimed.
                int[] result = null;
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    List<Microsoft.PointOfService.BiometricsInformationRecord> population = new List<Microsoft.PointOfService.BiometricsInformationRecord>();
                    // A null population is sent to the device as an empty list rather than as
                    // null.
                    if (ReferenceBIRPopulation != null)
                    {
                        foreach (UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord bir in ReferenceBIRPopulation)
                        {
                            Microsoft.PointOfService.BiometricsInformationRecord newBir = new Microsoft.PointOfService.BiometricsInformationRecord
                            {
                                BiometricDataBlock = bir.BiometricDataBlock,
                                BiometricDataBlockSize = bir.BiometricDataBlockSize,
                                CreatedTime = bir.CreatedTime,
                                DataType = bir.DataType,
                                FormatId = bir.FormatId,
                                FormatOwner = bir.FormatOwner,
                                Purpose = (Microsoft.PointOfService.BirPurpose)Convert[bir.Purpose],
                                SensorType = (Microsoft.PointOfService.SensorType)Convert[bir.SensorType],
                                Version = new System.Version(bir.Version.Major, bir.Version.Minor, bir.Version.Build)
                            };
                            // The converted records keep the order of ReferenceBIRPopulation, so
                            // positions in the device's answer line up with the caller's list.
                            population.Add(newBir);
                        }
                    }

                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        result = theNewDevice.Identify(MaxFARRequested, MaxFRRRequested, FARPrecedence, population, Timeout);
                    }
                });

                UnifiedPOS.Biometrics.V1_3.IdentifyList list = new UnifiedPOS.Biometrics.V1_3.IdentifyList();
                // The integers are copied in the order the device returned them.
                list.AddRange(result);

                return list;
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Works like Identify, but also converts and passes a SampleBIR, and passes no timeout to
        /// the device.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.IdentifyMatchList IdentifyMatch(String ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord SampleBIR, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecordList ReferenceBIRPopulation)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);

                int[] result = null;
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // SampleBIR and its Version are dereferenced without a null check, so a caller
                    // must supply both.
                    Microsoft.PointOfService.BiometricsInformationRecord sample = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = SampleBIR.BiometricDataBlock,
                        BiometricDataBlockSize = SampleBIR.BiometricDataBlockSize,
                        CreatedTime = SampleBIR.CreatedTime,
                        DataType = SampleBIR.DataType,
                        FormatId = SampleBIR.FormatId,
                        FormatOwner = SampleBIR.FormatOwner,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                        Version = new System.Version(SampleBIR.Version.Major, SampleBIR.Version.Minor, SampleBIR.Version.Build)
                    };

                    List<Microsoft.PointOfService.BiometricsInformationRecord> population = new List<Microsoft.PointOfService.BiometricsInformationRecord>();
                    // As in Identify, a null population becomes an empty list.
                    if (ReferenceBIRPopulation != null)
                    {
                        foreach (UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord bir in ReferenceBIRPopulation)
                        {
                            Microsoft.PointOfService.BiometricsInformationRecord newBir = new Microsoft.PointOfService.BiometricsInformationRecord
                            {
                                BiometricDataBlock = bir.BiometricDataBlock,
                                BiometricDataBlockSize = bir.BiometricDataBlockSize,
                                CreatedTime = bir.CreatedTime,
                                DataType = bir.DataType,
                                FormatId = bir.FormatId,
                                FormatOwner = bir.FormatOwner,
                                Purpose = (Microsoft.PointOfService.BirPurpose)Convert[bir.Purpose],
                                SensorType = (Microsoft.PointOfService.SensorType)Convert[bir.SensorType],
                                Version = new System.Version(bir.Version.Major, bir.Version.Minor, bir.Version.Build)
                            };
                            population.Add(newBir);
                        }
                    }

                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        // The sample and population are handed over in the form built above, and
                        // the FAR and FRR values pass through unchanged.
                        result = theNewDevice.IdentifyMatch(MaxFARRequested, MaxFRRRequested, FARPrecedence, sample, population);
                    }
                });

                UnifiedPOS.Biometrics.V1_3.IdentifyMatchList list = new UnifiedPOS.Biometrics.V1_3.IdentifyMatchList();
                list.AddRange(result);

                return list;
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Converts the sample and prematch records, lets the claimed device produce a processed
        /// record, and converts that record back to the contract type.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord ProcessPrematchData(String ConsumerID, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord SampleBIR, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord PrematchDataBIR)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);

                Microsoft.PointOfService.BiometricsInformationRecord result = null;
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Both records, and their Version members, are dereferenced unconditionally,
                    // so each must be supplied.
                    Microsoft.PointOfService.BiometricsInformationRecord sample = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = SampleBIR.BiometricDataBlock,
                        BiometricDataBlockSize = SampleBIR.BiometricDataBlockSize,
                        CreatedTime = SampleBIR.CreatedTime,
                        DataType = SampleBIR.DataType,
                        FormatId = SampleBIR.FormatId,
                        FormatOwner = SampleBIR.FormatOwner,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                        Version = new System.Version(SampleBIR.Version.Major, SampleBIR.Version.Minor, SampleBIR.Version.Build)
                    };
                    Microsoft.PointOfService.BiometricsInformationRecord prematch = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = PrematchDataBIR.BiometricDataBlock,
                        BiometricDataBlockSize = PrematchDataBIR.BiometricDataBlockSize,
                        CreatedTime = PrematchDataBIR.CreatedTime,
                        DataType = PrematchDataBIR.DataType,
                        FormatId = PrematchDataBIR.FormatId,
                        FormatOwner = PrematchDataBIR.FormatOwner,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[PrematchDataBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[PrematchDataBIR.SensorType],
                        Version = new System.Version(PrematchDataBIR.Version.Major, PrematchDataBIR.Version.Minor, PrematchDataBIR.Version.Build)
                    };

                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        // result remains null when the device is not claimed, and the conversion
                        // below reads from it.
                        result = theNewDevice.ProcessPrematchData(sample, prematch);
                    }
                });

                // The reverse conversion reads the data block through GetBiometricDataBlock, casts
                // DataType to int, maps purpose and sensor type back through Convert, and rebuilds
                // the version as a UposVersion from major, minor and build.
                return new UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord
                {
                        BiometricDataBlock = result.GetBiometricDataBlock(),
                        BiometricDataBlockSize = result.BiometricDataBlockSize,
                        CreatedTime = result.CreatedTime,
                        DataType = (int)result.DataType,
                        FormatId = result.FormatId,
                        FormatOwner = result.FormatOwner,
                        Purpose = (UnifiedPOS.Biometrics.V1_3.BIRPurpose)Convert[result.Purpose],
                        SensorType = (UnifiedPOS.Biometrics.V1_3.SensorType)Convert[result.SensorType],
                        Version = new UnifiedPOS.Biometrics.V1_3.UposVersion
                        {
                            Major = result.Version.Major,
                            Minor = result.Version.Minor,
                            Build = result.Version.Build
                        }
                    };
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Verifies against one reference record, using the caller's FAR and FRR limits, precedence
        /// flag, adaptation flag and timeout. The device's verify result is then converted back to
        /// the contract type.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.BiometricsVerifyResult Verify(String ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord ReferenceBIR, bool AdaptBIR, int Timeout)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);

                Microsoft.PointOfService.BiometricsVerifyResult result = null;
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Unlike BeginEnrollCapture, this method has no null check on ReferenceBIR, so
                    // the reference record must be supplied.
                    Microsoft.PointOfService.BiometricsInformationRecord referenceBIR = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = ReferenceBIR.BiometricDataBlock,
                        BiometricDataBlockSize = ReferenceBIR.BiometricDataBlockSize,
                        CreatedTime = ReferenceBIR.CreatedTime,
                        FormatId = ReferenceBIR.FormatId,
                        FormatOwner = ReferenceBIR.FormatOwner,
                        DataType = ReferenceBIR.DataType,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[ReferenceBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[ReferenceBIR.SensorType],
                        Version = new System.Version(ReferenceBIR.Version.Major, ReferenceBIR.Version.Minor, ReferenceBIR.Version.Build)
                    };

                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        result = theNewDevice.Verify(MaxFARRequested, MaxFRRRequested, FARPrecedence, referenceBIR, AdaptBIR, Timeout);
                    }
                });

                // The AdaptedBIR block has no new, so under C# nested object initializer rules it
                // sets properties on the object that the contract result's AdaptedBIR getter
                // returns instead of creating one. FARAchieved and FRRAchieved copy the device's
                // false accept and false reject rates, and Payload comes from GetPayload.
                return new UnifiedPOS.Biometrics.V1_3.BiometricsVerifyResult
                {
                    AdaptedBIR =
                    {
                        BiometricDataBlock = result.AdaptedBir.GetBiometricDataBlock(),
                        BiometricDataBlockSize = result.AdaptedBir.BiometricDataBlockSize,
                        CreatedTime = result.AdaptedBir.CreatedTime,
                        DataType = (int)result.AdaptedBir.DataType,
                        FormatId = result.AdaptedBir.FormatId,
                        FormatOwner = result.AdaptedBir.FormatOwner,
                        Purpose = (UnifiedPOS.Biometrics.V1_3.BIRPurpose)Convert[result.AdaptedBir.Purpose],
                        SensorType = (UnifiedPOS.Biometrics.V1_3.SensorType)Convert[result.AdaptedBir.SensorType],
                        Version = new UnifiedPOS.Biometrics.V1_3.UposVersion
                        {
                            Major = result.AdaptedBir.Version.Major,
                            Minor = result.AdaptedBir.Version.Minor,
                            Build = result.AdaptedBir.Version.Build
                        }
                    },
                    FARAchieved = result.FalseAcceptRateAchieved,
                    FRRAchieved = result.FalseRejectRateAchieved,
                    Payload = result.GetPayload(),
                    Result = (Boolean)result.Result
                };
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Works like Verify, but takes both a sample record and a reference record and passes no
        /// timeout. Both records are converted on the worker thread.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.BiometricsVerifyResult VerifyMatch(String ConsumerID, int MaxFARRequested, int MaxFRRRequested, bool FARPrecedence, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord SampleBIR, UnifiedPOS.Biometrics.V1_3.BiometricsInformationRecord ReferenceBIR, bool AdaptBIR)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);

                Microsoft.PointOfService.BiometricsVerifyResult result = null;
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.BiometricsInformationRecord sample = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = SampleBIR.BiometricDataBlock,
                        BiometricDataBlockSize = SampleBIR.BiometricDataBlockSize,
                        CreatedTime = SampleBIR.CreatedTime,
                        DataType = SampleBIR.DataType,
                        FormatId = SampleBIR.FormatId,
                        FormatOwner = SampleBIR.FormatOwner,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[SampleBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[SampleBIR.SensorType],
                        Version = new System.Version(SampleBIR.Version.Major, SampleBIR.Version.Minor, SampleBIR.Version.Build)
                    };
                    Microsoft.PointOfService.BiometricsInformationRecord reference = new Microsoft.PointOfService.BiometricsInformationRecord
                    {
                        BiometricDataBlock = ReferenceBIR.BiometricDataBlock,
                        BiometricDataBlockSize = ReferenceBIR.BiometricDataBlockSize,
                        CreatedTime = ReferenceBIR.CreatedTime,
                        DataType = ReferenceBIR.DataType,
                        FormatId = ReferenceBIR.FormatId,
                        FormatOwner = ReferenceBIR.FormatOwner,
                        Purpose = (Microsoft.PointOfService.BirPurpose)Convert[ReferenceBIR.Purpose],
                        SensorType = (Microsoft.PointOfService.SensorType)Convert[ReferenceBIR.SensorType],
                        Version = new System.Version(ReferenceBIR.Version.Major, ReferenceBIR.Version.Minor, ReferenceBIR.Version.Build)
                    };

                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        // AdaptBIR and the FAR and FRR arguments are forwarded unchanged. result
                        // stays null when the device is not claimed.
                        result = theNewDevice.VerifyMatch(MaxFARRequested, MaxFRRRequested, FARPrecedence, sample, reference, AdaptBIR);
                    }
                });

                // This result mapping is identical to the one in Verify, so a change to the
                // contract types must be made in both places.
                return new UnifiedPOS.Biometrics.V1_3.BiometricsVerifyResult
                {
                    AdaptedBIR =
                    {
                        BiometricDataBlock = result.AdaptedBir.GetBiometricDataBlock(),
                        BiometricDataBlockSize = result.AdaptedBir.BiometricDataBlockSize,
                        CreatedTime = result.AdaptedBir.CreatedTime,
                        DataType = (int)result.AdaptedBir.DataType,
                        FormatId = result.AdaptedBir.FormatId,
                        FormatOwner = result.AdaptedBir.FormatOwner,
                        Purpose = (UnifiedPOS.Biometrics.V1_3.BIRPurpose)Convert[result.AdaptedBir.Purpose],
                        SensorType = (UnifiedPOS.Biometrics.V1_3.SensorType)Convert[result.AdaptedBir.SensorType],
                        Version = new UnifiedPOS.Biometrics.V1_3.UposVersion
                        {
                            Major = result.AdaptedBir.Version.Major,
                            Minor = result.AdaptedBir.Version.Minor,
                            Build = result.AdaptedBir.Version.Build
                        }
                    },
                    FARAchieved = result.FalseAcceptRateAchieved,
                    FRRAchieved = result.FalseRejectRateAchieved,
                    Payload = result.GetPayload(),
                    Result = (Boolean)result.Result
                };
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Runs a health check at the requested level only when the device is claimed. The level is
        /// mapped from the contract enum to the point-of-service enum through Convert, and no
        /// outcome is returned.
        /// </summary>
        public virtual void CheckHealth(String ConsumerID, UnifiedPOS.Biometrics.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (ConcretizationDevice(sc.Device).Claimed == true)
                    {
                        Biometrics theNewDevice = (Biometrics)sc.Device;
                        theNewDevice.CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                    }
                });
            }
            catch (PosControlException e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Claims with the caller's timeout.
        /// </summary>
        public virtual void Claim(String ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sc = base.GetSessionContext(ConsumerID);
                sc.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // There is no Claimed guard here, because Claim is the call that sets the
                    // claim that the capture, matching, clearing and health-check methods in this
                    // class test before touching the device.
                    Biometrics theNewDevice = ConcretizationDevice(sc.Device);
                    theNewDevice.Claim(Timeout);
                });
            }
            catch (PosControlException e)
            {
                // A claim the device refuses surfaces here as a PosControlException and reaches
                // the consumer as the same typed fault as every other device error.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(
                              new UnifiedPOS.Biometrics.V1_3.UposException()
                              {
                                  ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[e.ErrorCode],
                                  ErrorCodeExtended = e.ErrorCodeExtended
                              },
                              e.Message);
            }
            catch (Exception e)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion Service Stub Methods
    }
}
