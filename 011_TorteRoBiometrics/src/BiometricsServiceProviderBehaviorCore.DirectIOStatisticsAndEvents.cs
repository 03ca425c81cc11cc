/*
 * Exposes the Biometrics web-service operations for direct I/O, release, statistics and firmware.
 * Each one resolves the caller's session context from ConsumerID, runs the device call through
 * that session's DeviceThread, and turns a PosControlException into a FaultException carrying a
 * mapped UposException. Device events reach consumers in one of two modes chosen per session. When
 * a ConsumerEventPort is set, each handler calls the consumer directly on a new thread and waits
 * for it; otherwise the handler stores the event arguments in the session, signals
 * DeviceEventHappened and blocks until SetEventResponseCalled or EventResponseTimeout.
 * PollForUPOSEvent is the other side of that hand-off: it waits on DeviceEventHappened, reads
 * DeviceEventArgs and converts it into a BiometricsEvent. The session's UPOSEventHandlingOnGoing
 * flag stays true for the length of each event handler.
 */
using System;
using System.Linq;
using System.Threading;
using System.ServiceModel;
using Microsoft.PointOfService;
using System.Reflection;
using TorteRo.Common;
using UnifiedPOS.Biometrics.V1_3;

namespace TorteRo.Biometrics
{
    public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics, IDisposable
    {
        #region UPOS methods

        /// <summary>
        /// Passes Command, Data and Obj to the device's DirectIO and returns the device's Data and
        /// Object in the service's DirectIOData form. Obj travels as a string: it is converted from
        /// ARTS binary before the device call and back to ARTS binary afterwards, both times with
        /// the session's IsLegacySO and CodePageConversion settings. A non-string Obj therefore
        /// fails the cast with InvalidCastException.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Preset so that value is never null when it is read after the worker call; the
                // delegate replaces it with the device's reply.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                // Every device call below uses this context's Device and DeviceThread, so all work
                // for one consumer goes through the same session.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device call runs inside a delegate handed to the session's DeviceThread. The
                // method reads value only after ExecuteOnWorkerThread returns, so the returned
                // data depends on the delegate having run by then.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .DirectIO(Command, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });
                // value.Object is cast to string before conversion. A null object passes that cast
                // as null, while any other non-string type throws and lands in the generic catch.
                return new UnifiedPOS.Biometrics.V1_3.DirectIOData()
                {
                    Data = value.Data,
                    Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
                };
            }
            catch (PosControlException pe)
            {
                // Device-level errors are logged under this method and rethrown as a typed SOAP
                // fault. The device ErrorCode goes through the Convert lookup, and
                // ErrorCodeExtended and the exception message are carried over unchanged.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged and rethrown with a bare throw, so the client sees
                // the original exception with its stack trace kept.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Calls Release on the session's device through the session worker thread. The method
        /// returns nothing; a failure reaches the client only through the same fault mapping that
        /// DirectIO uses.
        /// </summary>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Release();
                }
                                                            );
            }
            catch (PosControlException pe)
            {
                // A PosControlException raised by Release becomes a UposException fault whose text
                // is the device exception's message.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Resets the named statistics. Only each entry's Name is sent to the device, so any Value
        /// in StatisticsBuffer plays no part here.
        /// </summary>
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // For example, entries named A and B become the array {"A","B"}, in buffer
                    // order. A null StatisticsBuffer makes Select throw ArgumentNullException
                    // inside the worker delegate.
                    ConcretizationDevice(sessionContext.Device)
                        .ResetStatistics(StatisticsBuffer.Select(statistic => statistic.Name).ToArray());
                }
                                                            );
            }
            catch (PosControlException pe)
            {
                // Device errors from the reset are mapped to a fault in the same way as in the
                // other UPOS methods.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Returns the device's statistics string for the requested names. An empty buffer sends an
        /// empty name array to the device.
        /// </summary>
        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // res stays null unless the worker delegate assigns it, so null is returned if the
                // device call did not run.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As in ResetStatistics, only the Name of each entry is sent to the device.
                    res =ConcretizationDevice(sessionContext.Device)
                        .RetrieveStatistics(StatisticsBuffer.Select(statistic => statistic.Name).ToArray());
                }
                                                            );
                return res;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// Sends name and value pairs to the device. Each StatisticList entry becomes a
        /// Microsoft.PointOfService.Statistic built from its Name and Value, in buffer order.
        /// </summary>
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device)
                        .UpdateStatistics(StatisticsBuffer.Select(statistic => new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value)).ToArray());
                }
                                                            );
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// FirmwareFileName is first given to UriToTempFileHelper.UriToTempFileExecuteTargetMethod,
        /// which hands the delegate a file name. The device then compares its firmware against that
        /// name on the session worker thread.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Starts as Error, so Error is returned whenever the helper does not invoke the
                // delegate or the delegate does not assign a result.
                UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult result = UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Error;
                TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string downloadedFirmwareFileName)
                {
                    // The session is looked up inside the helper's delegate. An unknown ConsumerID
                    // therefore surfaces only after the helper has processed FirmwareFileName.
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The device result is cast to the service enum by its numeric value, so
                        // both enums must number their members alike.
                        result = (UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult)ConcretizationDevice(sessionContext.Device)
                            .CompareFirmwareVersion(downloadedFirmwareFileName);
                    }
                                                                );
                }
                                                        );
                return result;
            }
            catch (PosControlException pe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
		
        /// <summary>
        /// Follows the same helper-then-worker path as CompareFirmwareVersion. It passes false as
        /// the helper's second argument and uses no result from the device.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string downloadedFirmwareFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        ConcretizationDevice(sessionContext.Device)
                            .UpdateFirmware(downloadedFirmwareFileName);
                    }
                                                                );
                }
                                                        );
            }
            catch (PosControlException pe)
            {
                // A PosControlException raised by the firmware update, whether from the helper or
                // the device, is mapped to a UposException fault here.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), pe);
                throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                {
                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)Convert[pe.ErrorCode],
                    ErrorCodeExtended = pe.ErrorCodeExtended
                }, pe.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Returns the stored _wsposVersion directly, without a session lookup or the fault mapping
        /// used by the UPOS methods.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }
        #region UPOS events

        /// <summary>
        /// Forwards a device data event. In push mode it builds a plain DataEvent or, when the
        /// session has EventRequestProperties, a DataContainedEvent carrying those device
        /// properties, and it applies the consumer's reply flags to the device. In polling mode it
        /// hands e to PollForUPOSEvent; if a response arrives in time and properties were
        /// requested, it applies the session's CallClearInputProperties and SetDataEventEnabled
        /// flags.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                // sender is taken to be the ISessionContext that raised the event; the finally
                // block reads it again to clear the flag.
                ISessionContext sessionContext = sender as ISessionContext;
                // Set true for the whole handling time and reset in finally, so it reads false
                // again whether the handler finishes, times out or throws.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    // The emitter catches and logs its own exceptions, so a failing consumer call
                    // does not propagate out of the thread that runs it.
                    emitterMethod = delegate()
                    {
                        try
                        {
                            UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                            // Without requested properties, the consumer gets only the source,
                            // event id, timestamp and status.
                            if (sessionContext.EventRequestProperties == null)
                            {
                                upos.DataEvent = new DataEvent()
                                {
                                    Source = sessionContext.Device.ToString(),
                                    EventID = e.EventId,
                                    TimeStamp = e.TimeStamp,
                                    Status = (e.Status)
                                };
                            }
                            else
                            {
                                // Each name in EventRequestProperties is read by reflection from
                                // the device object's runtime type and stored under the same name.
                                // A name with no matching public property makes GetProperty return
                                // null, so GetValue throws and the event is logged instead of
                                // sent.
                                var dynamicDevice = ConcretizationDevice(sessionContext.Device);
                                System.Type deviceType = dynamicDevice.GetType();
                                ParameterList parameters = new ParameterList();
                                foreach (string eventProperty in sessionContext.EventRequestProperties)
                                {
                                    object valueObj = deviceType
                                        .GetProperty(eventProperty).GetValue(dynamicDevice, null);
                                    parameters.Add(eventProperty, valueObj);
                                }
                                upos.DataContainedEvent = new DataContainedEvent()
                                {
                                    Source = sessionContext.Device.ToString(),
                                    EventID = e.EventId,
                                    TimeStamp = e.TimeStamp,
                                    Status = (e.Status),
                                    Parameters = (parameters)
                                };
                            }

                            var eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                            // Exactly one of DataEvent and DataContainedEvent is set above, and
                            // that decides which event-port operation is called.
                            if (upos.DataEvent != null)
                            {
                                eventPort.DataEvent(sessionContext.ConsumerID, upos.DataEvent.Source, upos.DataEvent.EventID, upos.DataEvent.TimeStamp, upos.DataEvent.Status);
                            }
                            else
                            {
                                // The service-side parameters are copied one by one into the
                                // events contract's own ParameterList type, keeping each key and
                                // value.
                                UnifiedPOS.BiometricsEvents.V1_3.ParameterList eventParameters = new UnifiedPOS.BiometricsEvents.V1_3.ParameterList();
                                foreach (var parameter in upos.DataContainedEvent.Parameters)
                                {
                                    eventParameters.Add(parameter.Key, parameter.Value);
                                }
                                UnifiedPOS.BiometricsEvents.V1_3.DataContainedEventData reply = eventPort.DataContainedEvent(sessionContext.ConsumerID, upos.DataContainedEvent.Source, upos.DataContainedEvent.EventID, upos.DataContainedEvent.TimeStamp, upos.DataContainedEvent.Status, eventParameters);
                                // The consumer's reply can ask for input properties to be cleared
                                // and for DataEventEnabled to be turned back on. Each request is
                                // applied to the device before the emitter thread ends.
                                if (reply.CallClearInputProperties)
                                {
                                    this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                                }
                                if (reply.SetDataEventEnabled)
                                {
                                    this.ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                                }
                            }
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    // The new thread is joined at once, so the handler stays blocked until the
                    // consumer call and any reply actions finish. Join waits without a time limit.
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // In polling mode, the response flags are applied only when the poller
                        // requested properties and SetEventResponseCalled was signalled within
                        // EventResponseTimeout. On timeout the device is left as it is.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            if (sessionContext.CallClearInputProperties)
                            {
                                this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }
                            if (sessionContext.SetDataEventEnabled)
                            {
                                this.ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                // ObjectDisposedException is logged separately from other exceptions. Neither
                // catch rethrows, so the caller raising the event never sees an exception from
                // this handler.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Forwards a DirectIO event and lets the consumer change its Data and Object. Both are
        /// written back into e, so the device sees the consumer's reply.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    emitterMethod = delegate()
                    {
                        try
                        {
                            // e.Object is converted to ARTS binary for the consumer, and the
                            // consumer's Obj is converted back with the same session settings
                            // before being stored in e.Object.
                            UnifiedPOS.BiometricsEvents.V1_3.DirectIOData upos =
                            ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).DirectIOEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                e.EventNumber,
                                e.Data,
                                ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object)
                            );
                            // Written back only when the consumer call succeeded; if it threw, e
                            // keeps the device's original Data and Object.
                            e.Data = upos.Data;
                            e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)upos.Obj);
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // In polling mode, DeviceEventResponse is read as the service's
                        // DirectIOData. If it holds another type, the as-cast yields null, the
                        // next line throws, the outer catch logs it, and e is left unchanged. On
                        // timeout e also keeps the device's values.
                        UnifiedPOS.Biometrics.V1_3.DirectIOData upos = sessionContext.DeviceEventResponse as UnifiedPOS.Biometrics.V1_3.DirectIOData;
                        e.Data = upos.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)upos.Obj);
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Forwards a device error event. In both modes the error code, locus and response are
        /// mapped between the Microsoft.PointOfService enums and the service enums through
        /// EventConvert.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    emitterMethod = delegate()
                    {
                        try
                        {
                            // Each mapped value is cast to the events contract's enum. Nothing
                            // from this call is written back into e, so in push mode
                            // e.ErrorResponse stays as the device set it.
                            ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).ErrorEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                (UnifiedPOS.BiometricsEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                                e.ErrorCodeExtended,
                                (UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                                (UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]
                            );
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The poller's response is unboxed as a service ErrorResponse and mapped
                        // back through EventConvert into e.ErrorResponse, which is the answer the
                        // device receives for the error. A response of another type fails the
                        // unboxing, and the exception is logged.
                        UnifiedPOS.Biometrics.V1_3.ErrorResponse upos = (UnifiedPOS.Biometrics.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[upos];
                    }
                    else
                    {
                        // When no response arrives within EventResponseTimeout, the error is
                        // answered with Clear.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// In polling mode, output-complete events are handed to the poller; the handler then waits
        /// for a response or the timeout and does not check which of the two happened.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    emitterMethod = delegate()
                    {
                        try
                        {
                            UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException oe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Forwards a status update together with its Status value. In polling mode the handler
        /// only waits for the response or the timeout and writes nothing back.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    emitterMethod = delegate()
                    {
                        try
                        {
                            // ConsumerID, the device name, event id, timestamp and status are
                            // passed straight through with no enum mapping.
                            ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort).StatusUpdateEvent(
                                sessionContext.ConsumerID,
                                sessionContext.Device.ToString(),
                                e.EventId,
                                e.TimeStamp,
                                e.Status
                            );
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException oe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// In polling mode, a transition event goes through the same store, signal and wait steps,
        /// and no field of e is changed afterwards.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // for bi-driection comu
                    ThreadStart emitterMethod = null;
                    emitterMethod = delegate()
                    {
                        try
                        {
                            UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                        }
                        catch (Exception ee)
                        {
                            this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
                        }
                    };
                    Thread threadEmitTask = new Thread(emitterMethod);
                    threadEmitTask.Start();
                    threadEmitTask.Join();
                }
                else
                {
                    // save event arguments which receive from device
                    sessionContext.DeviceEventArgs = e;
                    // notify event args recive to call my thread 
                    sessionContext.DeviceEventHappened.Signal();
                    // utill event response set or timeout
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException oe)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ee)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ee);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Long-poll call for sessions without an event port. It waits up to EventPollingTimeout
        /// for the next device event stored by a handler and returns it as a BiometricsEvent, or
        /// null when the wait ends any other way. Only one poll per session waits at a time, and a
        /// new call displaces the waiting one.
        /// </summary>
        public virtual UnifiedPOS.Biometrics.V1_3.BiometricsEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Sessions with a ConsumerEventPort get their events pushed, so polling is
                // rejected with an Illegal fault, which the outer catch logs and rethrows.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                    {
                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Illegal
                    }, "bi-direction mode.", new FaultCode("Server"));
                }
                // If an earlier poll is still waiting, it is woken through
                // OtherPollForUPOSEventCalled, which gives its WaitForAny a result of 1. This call
                // then waits up to EventPollingTimeout for that poll's
                // PreviousPollForUPOSEventEnded signal before taking over.
                lock (sessionContext)// PollForUPOSEvent() is one time only call
                {
                    // Other thread[other PollForUPOSEvent call] is waiting for deviceEvent from UPOSEvent handler
                    if (sessionContext.IsPollingNow)
                    {
                        // I(this thread), other thread call PollForUPOSEvent method.
                        // Old PollForUPOSEvent abort device event by timeout or other PollForUPOSEvent call[this thread]
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        // wait until old thread[PollForUPOSEvent] end.
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // occupied
                sessionContext.IsPollingNow = true;

                // wait until device event occured
                int resultType = sessionContext.DeviceEventHappened.WaitForAny(
                    new[] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled },
                    sessionContext.EventPollingTimeout);
                // The code treats resultType 0 as DeviceEventHappened and 1 as
                // OtherPollForUPOSEventCalled, matching their positions in the array. Any other
                // value, such as a timeout, is handled like 1, except that no end signal is sent
                // in finally.
                try
                {
                    // abort by other PollForUPOSEvent or timeout
                    if (resultType != 0)
                    {
                        this.LogWriteLineMessage(MethodBase.GetCurrentMethod(),
                            "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        // Null tells the client that no event arrived; DeviceEventArgs is left as
                        // it was.
                        return null;
                    }

                    // if DirectIOEvent occcured
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        // The DirectIO event's Data and Object are copied for the client, with
                        // Object converted to ARTS binary using the session settings.
                        var eDio = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                        UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                        upos.DirectIOEvent = new UnifiedPOS.Biometrics.V1_3.DirectIOEvent()
                        {
                            Source = (sessionContext.Device).ToString(),
                            EventID = eDio.EventId,
                            TimeStamp = eDio.TimeStamp,
                            EventNumber = (eDio.EventNumber),
                            Data = eDio.Data,
                            Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)eDio.Object)
                        };
                        // The handler that stored these arguments is still waiting on
                        // SetEventResponseCalled. Its Data and Object change only if a
                        // DirectIOData response is signalled before EventResponseTimeout.
                        return upos;
                    }
                    else
                        // if DataEvent occcured
                        if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                        {
                            // Uses the same property packing as the push path in
                            // SessionContext_ServiceDataEvent. Here, however, a missing property
                            // name makes the poll itself fail, and the outer catch logs and
                            // rethrows the exception.
                            var eData = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                            UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                            if (sessionContext.EventRequestProperties == null)
                            {
                                upos.DataEvent = new DataEvent()
                                {
                                    Source = (sessionContext.Device).ToString(),
                                    EventID = eData.EventId,
                                    TimeStamp = eData.TimeStamp,
                                    Status = (eData.Status)
                                };
                            }
                            else
                            {
                                var dynamicDevice = ConcretizationDevice(sessionContext.Device);
                                System.Type deviceType = dynamicDevice.GetType();
                                ParameterList parameters = new ParameterList();
                                foreach (string eventProperty in sessionContext.EventRequestProperties)
                                {
                                    object valueObj = deviceType
                                        .GetProperty(eventProperty).GetValue(dynamicDevice, null);
                                    parameters.Add(eventProperty, valueObj);
                                }
                                upos.DataContainedEvent = new DataContainedEvent()
                                {
                                    Source = (sessionContext.Device).ToString(),
                                    EventID = eData.EventId,
                                    TimeStamp = eData.TimeStamp,
                                    Status = (eData.Status),
                                    Parameters = (parameters)
                                };
                            }
                            return upos;
                        }
                        else
                            // if DeviceErrorEvent occcured
                            if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                            {
                                // The error code, the locus and the device's proposed response are
                                // mapped into service enums through EventConvert. The handler
                                // applies the client's chosen response later, when one is
                                // signalled.
                                var eError = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                                UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                                upos.ErrorEvent = new UnifiedPOS.Biometrics.V1_3.ErrorEvent()
                                {
                                    Source = (sessionContext.Device).ToString(),
                                    EventID = eError.EventId,
                                    TimeStamp = eError.TimeStamp,
                                    ErrorCode = (UnifiedPOS.Biometrics.V1_3.ErrorCode)EventConvert[eError.ErrorCode],
                                    ErrorCodeExtended = (eError.ErrorCodeExtended),
                                    ErrorLocus = (UnifiedPOS.Biometrics.V1_3.ErrorLocus)EventConvert[eError.ErrorLocus],
                                    ErrorResponse = (UnifiedPOS.Biometrics.V1_3.ErrorResponse)EventConvert[eError.ErrorResponse]
                                };
                                return upos;
                            }
                            else
                                // if OutputCompleteEvent occcured
                                if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                                {
                                    var eOutput = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                                    UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                                    return upos;
                                }
                                else
                                    // if StatusUpdateEvent occcured
                                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                                    {
                                        // Only source, event id, timestamp and status are copied;
                                        // the handler expects no reply data for status updates.
                                        var eStatus = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                                        UnifiedPOS.Biometrics.V1_3.BiometricsEvent upos = new UnifiedPOS.Biometrics.V1_3.BiometricsEvent();
                                        upos.StatusUpdateEvent = new UnifiedPOS.Biometrics.V1_3.StatusUpdateEvent()
                                        {
                                            Source = (sessionContext.Device).ToString(),
                                            EventID = eStatus.EventId,
                                            TimeStamp = eStatus.TimeStamp,
                                            Status = (eStatus.Status)
                                        };
                                        return upos;
                                    }
                    // Reached when DeviceEventArgs is none of the checked types, including null,
                    // because a type test on null is false.
                    throw new FaultException<UnifiedPOS.Biometrics.V1_3.UposException>(new UnifiedPOS.Biometrics.V1_3.UposException()
                    {
                        ErrorCode = UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure
                    }, "Invalid Device Event type.", new FaultCode("Server"));
                }
                finally
                {
                    // previous PollForUPOSEvent ended.(in timeout or end by other PollForUPOSEvent call)
                    sessionContext.IsPollingNow = false;// single

                    // if 'end by other PollForUPOSEvent event', send signal to old 'PollForUPOSEvent' thread
                    if (resultType == 1)
                    {
                        // Wakes the newer poll that is waiting on PreviousPollForUPOSEventEnded.
                        // It is sent only when resultType is 1, the case where this call was
                        // displaced.
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception e)
            {
                // Faults raised above, including the Illegal and Failure ones, are logged here and
                // rethrown unchanged.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion
    }
}
