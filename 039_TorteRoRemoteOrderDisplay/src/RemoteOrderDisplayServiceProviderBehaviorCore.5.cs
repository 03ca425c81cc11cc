using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using Microsoft.PointOfService;
using UnifiedPOS.RemoteOrderDisplay.V1_3;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode;
using ErrorLocus = UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorLocus;
using ErrorResponse = UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorResponse;
using DirectIOData = UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData;
using CompareFirmwareResult = UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult;
using PosErrorResponse = Microsoft.PointOfService.ErrorResponse;

namespace TorteRo.RemoteOrderDisplay
{
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore :
        ServiceProviderBehavior,
        UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay,
        IDisposable
    {
        public virtual void Release(global::System.String ConsumerID)
        {
            try
            {
                // Device calls run on the session's device worker thread; the same pattern is used
                // by every device method below.
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    __device.Release();
                });
            }
            catch (PosControlException ex)
            {
                // Device errors become a fault carrying the mapped UnifiedPOS error code and the
                // extended code; any other exception is logged and rethrown as is.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual void ResetStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    __device.ResetStatistics(StatisticsBuffer);
                });
                return;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual global::System.String RetrieveStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                string res = null;
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    res = __device.RetrieveStatistics(StatisticsBuffer);
                });
                return res;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual void UpdateStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    __device.UpdateStatistics(StatisticsBuffer);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual global::UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult CompareFirmwareVersion(global::System.String ConsumerID, global::System.String FirmwareFileName)
        {
            try
            {
                // Stays Different when the callback that compares the firmware does not run.
                CompareFirmwareResult result = CompareFirmwareResult.Different;
                // The firmware named by the client is made available as a temporary file for the
                // duration of the comparison.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, tempFileName =>
                {
                    result = GenericCompareFirmwareVersion(ConsumerID, tempFileName);
                });
                return result;
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual void UpdateFirmware(global::System.String ConsumerID, global::System.String FirmwareFileName)
        {
            try
            {
                // The firmware named by the client is made available as a temporary file while the
                // device updates from it.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, tempFileName =>
                {
                    GenericUpdateFirmware(ConsumerID, tempFileName);
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        public virtual global::UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion GetWSPOSVersion()
        {
            // Needs no session, so no consumer ID is taken.
            return _wsposVersion;
        }
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                // Marks the session as busy with a device event; the finally block always clears
                // it, even when the handler fails.
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __devEvent.DataContainedEvent = new DataContainedEvent();
                        __devEvent.DataContainedEvent.Source = __sessionContext.Device.ToString();
                        __devEvent.DataContainedEvent.EventID = e.EventId;
                        __devEvent.DataContainedEvent.TimeStamp = e.TimeStamp;
                        __devEvent.DataContainedEvent.Status = e.Status;
                        ParameterList eventRequestProperities = new ParameterList();
                        foreach (string eventRequestPropertyName in __sessionContext.EventRequestProperties)
                        {
                            // Each requested property is read by name through reflection from the
                            // concrete device while the device event is still being handled, so
                            // the values match this event.
                            object eventRequestPropertyValue = ConcretizationDevice(__sessionContext.Device).GetType().GetProperty(eventRequestPropertyName).GetValue(ConcretizationDevice(__sessionContext.Device), null);
                            eventRequestProperities.Add(eventRequestPropertyName, eventRequestPropertyValue);
                        }
                        __devEvent.DataContainedEvent.Parameters = eventRequestProperities;
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        // The worker waits here until the client acknowledges the event; together
                        // with Join below this holds the device's event thread until then, so the
                        // next event is not raised before the client has handled this one.
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    // Join makes the device event thread block until the push thread ends, so
                    // events reach the client one at a time and in order.
                    thr.Join();
                }
                else
                {
                    // Polling mode: the event is parked in the session for PollForUPOSEvent, which
                    // is woken by the signal below.
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // Waits for the client to answer through the event response call; on timeout
                    // the event is dropped from the device's view and nothing is re-enabled.
                    if (__sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout))
                    {
                        if (__sessionContext.EventRequestProperties != null)
                        {
                            // Data events are re-enabled only when the client asked for event
                            // properties and also asked for re-enabling; otherwise the device
                            // stays with data events disabled after this event.
                            if (__sessionContext.SetDataEventEnabled)
                            {
                                ConcretizationDevice(__sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __devEvent.DirectIOEvent = new DirectIOEvent();
                        __devEvent.DirectIOEvent.Source = __sessionContext.Device.ToString();
                        __devEvent.DirectIOEvent.EventID = e.EventId;
                        __devEvent.DirectIOEvent.TimeStamp = e.TimeStamp;
                        __devEvent.DirectIOEvent.EventNumber = e.EventNumber;
                        __devEvent.DirectIOEvent.Data = e.Data;
                        // The object payload is converted from a string to the ARTS binary form,
                        // using the session's legacy and code page settings.
                        __devEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(__sessionContext.IsLegacySO, __sessionContext.CodePageConversion, (string)e.Object);
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        // Blocks until the client acknowledges this event; see the data event
                        // handler for why the device thread waits too.
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    if (__sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout))
                    {
                        // The client's response is written back into the event arguments, so the
                        // device receives the data and object the client supplied.
                        DirectIOData __eventData = __sessionContext.DeviceEventResponse as DirectIOData;
                        e.Data = __eventData.Data;
                        // Reverse of the conversion done when the event is sent: ARTS binary back
                        // to the device's string form.
                        e.Object = ConvertARTSBinaryToString(__sessionContext.IsLegacySO, __sessionContext.CodePageConversion, (string)__eventData.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __devEvent.ErrorEvent = new ErrorEvent();
                        __devEvent.ErrorEvent.Source = __sessionContext.Device.ToString();
                        __devEvent.ErrorEvent.EventID = e.EventId;
                        __devEvent.ErrorEvent.TimeStamp = e.TimeStamp;
                        // Error code, locus and response are translated to the web service enums
                        // through the EventConvert table.
                        __devEvent.ErrorEvent.ErrorCode = (ErrorCode)EventConvert[e.ErrorCode];
                        __devEvent.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                        __devEvent.ErrorEvent.ErrorLocus = (ErrorLocus)EventConvert[e.ErrorLocus];
                        __devEvent.ErrorEvent.ErrorResponse = (ErrorResponse)EventConvert[e.ErrorResponse];
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // The client's chosen error response is passed back to the device; without an
                    // answer in time the device is told to clear.
                    if (__sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout))
                    {
                        ErrorResponse __eventData = (ErrorResponse)__sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (PosErrorResponse)EventConvert[__eventData];
                    }
                    else
                    {
                        // Default when the client does not answer before EventResponseTimeout.
                        e.ErrorResponse = PosErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __devEvent.OutputCompleteEvent = new OutputCompleteEvent();
                        __devEvent.OutputCompleteEvent.Source = __sessionContext.Device.ToString();
                        __devEvent.OutputCompleteEvent.EventID = e.EventId;
                        __devEvent.OutputCompleteEvent.TimeStamp = e.TimeStamp;
                        __devEvent.OutputCompleteEvent.OutputID = e.OutputId;
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // Output complete events need no response, but the wait still holds the device
                    // thread until the client answers or the timeout ends.
                    __sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __devEvent.StatusUpdateEvent = new StatusUpdateEvent();
                        __devEvent.StatusUpdateEvent.Source = __sessionContext.Device.ToString();
                        __devEvent.StatusUpdateEvent.EventID = e.EventId;
                        __devEvent.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                        __devEvent.StatusUpdateEvent.Status = e.Status;
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // Same as output complete: no response data, only a bounded wait for the
                    // client.
                    __sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = true;
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        // Push mode sends an event with none of its members set for a transition.
                        RemoteOrderDisplayEvent __devEvent = new RemoteOrderDisplayEvent();
                        __sessionContext.ConsumerEventPort.FireEvent(__sessionContext.ConsumerEventQueueName, __devEvent);
                        __sessionContext.ConsumerEventWaitHandle.WaitOne();
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // No response data is taken; only a bounded wait for the client.
                    __sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        public virtual RemoteOrderDisplayEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Polling is rejected while a callback port is registered, because events are then
                // pushed and never parked for polling.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(
                        new UposException
                        {
                            ErrorCode = ErrorCode.NotInTherightCondition,
                        },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }
                // A newer poll cancels an older one: it wakes the waiting poll, which returns
                // null, and waits up to EventPollingTimeout for it to finish.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // Set outside the lock; the flag tells a later poll that one is waiting.
                sessionContext.IsPollingNow = true;
                IEventWait[] eventWaits = new IEventWait[]
                {
                    sessionContext.DeviceEventHappened,
                    sessionContext.OtherPollForUPOSEventCalled
                };
                // The index gives the handle that fired: 0 is a device event, 1 is another poll
                // call, any other value is the timeout.
                int index = sessionContext.DeviceEventHappened.WaitForAny(eventWaits, sessionContext.EventPollingTimeout);
                try
                {
                    if (0 != index)
                    { // Waiting error which is triggered by Timeout or OtherPollForUPOSEventCalled.
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        DirectIOEventArgs directio = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        {
                            evt.DirectIOEvent = new DirectIOEvent();
                            evt.DirectIOEvent.Source = sessionContext.Device.ToString();
                            evt.DirectIOEvent.EventID = directio.EventId;
                            evt.DirectIOEvent.TimeStamp = directio.TimeStamp;
                            evt.DirectIOEvent.EventNumber = directio.EventNumber;
                            evt.DirectIOEvent.Data = directio.Data;
                            evt.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directio.Object);
                        }
                        return evt;
                    }
                    if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        DataEventArgs data = sessionContext.DeviceEventArgs as DataEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        // Without requested properties the event goes out as a plain data event;
                        // with them it goes out as a data contained event.
                        if (sessionContext.EventRequestProperties == null)
                        {
                            evt.DataEvent = new DataEvent();
                            evt.DataEvent.Source = sessionContext.Device.ToString();
                            evt.DataEvent.EventID = data.EventId;
                            evt.DataEvent.TimeStamp = data.TimeStamp;
                            evt.DataEvent.Status = data.Status;
                        }
                        else
                        {
                            Microsoft.PointOfService.RemoteOrderDisplay rod = ConcretizationDevice(sessionContext.Device);
                            Type type = rod.GetType();
                            ParameterList eventRequestProperities = new ParameterList();
                            // Property values are read when the poll runs, not when the device
                            // raised the event.
                            foreach (string eventRequestPropertyName in sessionContext.EventRequestProperties)
                            {
                                object eventRequestPropertyValue = type.GetProperty(eventRequestPropertyName).GetValue(rod, null);
                                eventRequestProperities.Add(eventRequestPropertyName, eventRequestPropertyValue);
                            }
                        
                            evt.DataContainedEvent = new DataContainedEvent();
                            evt.DataContainedEvent.Source = sessionContext.Device.ToString();
                            evt.DataContainedEvent.EventID = data.EventId;
                            evt.DataContainedEvent.TimeStamp = data.TimeStamp;
                            evt.DataContainedEvent.Status = data.Status;
                            evt.DataContainedEvent.Parameters = eventRequestProperities;
                        }
                        return evt;
                    }
                    if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        DeviceErrorEventArgs error = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        {
                            evt.ErrorEvent = new ErrorEvent();
                            evt.ErrorEvent.Source = sessionContext.Device.ToString();
                            evt.ErrorEvent.EventID = error.EventId;
                            evt.ErrorEvent.TimeStamp = error.TimeStamp;
                            evt.ErrorEvent.ErrorCode = (ErrorCode)EventConvert[error.ErrorCode];
                            evt.ErrorEvent.ErrorCodeExtended = error.ErrorCodeExtended;
                            evt.ErrorEvent.ErrorLocus = (ErrorLocus)EventConvert[error.ErrorLocus];
                            evt.ErrorEvent.ErrorResponse = (ErrorResponse)EventConvert[error.ErrorResponse];
                        }
                        return evt;
                    }
                    if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        OutputCompleteEventArgs completion = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        {
                            evt.OutputCompleteEvent = new OutputCompleteEvent();
                            evt.OutputCompleteEvent.Source = sessionContext.Device.ToString();
                            evt.OutputCompleteEvent.EventID = completion.EventId;
                            evt.OutputCompleteEvent.TimeStamp = completion.TimeStamp;
                            evt.OutputCompleteEvent.OutputID = completion.OutputId;
                        }
                        return evt;
                    }
                    if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        StatusUpdateEventArgs status = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        {
                            evt.StatusUpdateEvent = new StatusUpdateEvent();
                            evt.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                            evt.StatusUpdateEvent.EventID = status.EventId;
                            evt.StatusUpdateEvent.TimeStamp = status.TimeStamp;
                            evt.StatusUpdateEvent.Status = status.Status;
                        }
                        return evt;
                    }
                    // Reached only when the parked event arguments are of a type this service does
                    // not map.
                    throw new FaultException<UposException>(
                        new UposException
                        {
                            ErrorCode = ErrorCode.Failure
                        },
                        "Invalid Device Event type.",
                        new FaultCode("Server"));
                }
                finally
                {
                    // Cleared on every exit so the next poll does not try to cancel this one.
                    sessionContext.IsPollingNow = false;
                    // Only a poll that was cancelled by another poll signals, which releases the
                    // newer poll waiting in the lock above.
                    if (1 == index)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                // Faults, including the ones raised above, are logged and passed on unchanged.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
    }
}
