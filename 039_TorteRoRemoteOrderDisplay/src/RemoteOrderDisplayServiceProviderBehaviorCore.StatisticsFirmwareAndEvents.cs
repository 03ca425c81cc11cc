/*
 * Serves remote order display calls for release, statistics and firmware to remote consumers, and
 * relays the device's events back to them. Each service call looks up the session by ConsumerID
 * and runs the Microsoft.PointOfService device call inside ExecuteOnWorkerThread. A
 * PosControlException that reaches the call's catch becomes a FaultException carrying a
 * UposException. Events travel by one of two routes per session: when a consumer event port
 * exists, a handler pushes the event through a Fire method on a new thread and joins it. Otherwise
 * the handler stores the event args in the session, signals DeviceEventHappened and waits for a
 * response, and PollForUPOSEvent, which waits on that signal, turns the stored args into a
 * RemoteOrderDisplayEvent.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// Releases the session's device through the worker thread. It returns nothing and shares
        /// the same error translation as the other service calls.
        /// </summary>
        public virtual void Release(global::System.String ConsumerID)
        {
            try
            {
                // An unknown ConsumerID fails here, before any work is queued, and ends in one of
                // the catch blocks below.
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice narrows the session's device to the RemoteOrderDisplay
                    // type so the strongly typed Release can be called.
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    __device.Release();
                });
            }
            catch (PosControlException ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Convert maps the POS for .NET error code onto the WS-POS ErrorCode enum.
                // ErrorCodeExtended and the message are copied unchanged, so the consumer sees the
                // same extended code the device reported.
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Anything other than a PosControlException is logged and rethrown with a bare
                // throw, which keeps the original exception and its stack trace.
                throw;
            }
        }
        /// <summary>
        /// Chooses the ResetStatistics overload from the number of names in the buffer. An empty
        /// buffer resets everything through the parameterless call. Exactly one name is checked
        /// against the three category selectors, and any other single name resets that one
        /// statistic. Two or more names go as an array. For example, a buffer holding only "M_"
        /// resets the Manufacturer category, but the buffer ["M_", "X"] passes both strings as
        /// plain statistic names.
        /// </summary>
        public virtual void ResetStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    // Only the Name of each entry is used here. Any values in the buffer are
                    // ignored, and a null buffer throws as soon as the foreach starts.
                    List<string> statisticNames = new List<string>();
                    foreach (var name in StatisticsBuffer)
                        statisticNames.Add(name.Name);
                    // The category selectors are honoured only when they are the sole entry. In
                    // the default branch they are not special.
                    switch (statisticNames.Count)
                    {
                        case 0:
                            __device.ResetStatistics();
                            break;
                        case 1:
                            var statisticName = statisticNames[0];
                            switch (statisticName)
                            {
                                // A single empty name selects StatisticCategories.All, which is a
                                // different overload from the parameterless call used for an empty
                                // buffer.
                                case "":
                                    __device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    __device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    __device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    __device.ResetStatistic(statisticName);
                                    break;
                            }
                            break;
                        default:
                            __device.ResetStatistics(statisticNames.ToArray());
                            break;
                    }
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
        /// <summary>
        /// Uses the same dispatch as ResetStatistics but returns the device's result string. For
        /// example, one entry "U_" returns RetrieveStatistics(StatisticCategories.Upos), and three
        /// names return the combined result for those three.
        /// </summary>
        public virtual global::System.String RetrieveStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // res is declared outside the delegate so the worker-thread code can assign it. It
                // is read only after ExecuteOnWorkerThread has returned.
                string res = null;
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    List<string> statisticNames = new List<string>();
                    foreach (var name in StatisticsBuffer)
                        statisticNames.Add(name.Name);
                    switch (statisticNames.Count)
                    {
                        case 0:
                            res = __device.RetrieveStatistics();
                            break;
                        case 1:
                            var statisticName = statisticNames[0];
                            switch (statisticName)
                            {
                                case "":
                                    res = __device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = __device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = __device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    res = __device.RetrieveStatistic(statisticName);
                                    break;
                            }
                            break;
                        default:
                            res = __device.RetrieveStatistics(statisticNames.ToArray());
                            break;
                    }
                });
                // The string is returned exactly as the device produced it, with no conversion.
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
        /// <summary>
        /// Turns each entry into a Statistic pairing its Name and Value, then picks an overload by
        /// count. One entry whose name is a category selector updates that whole category with the
        /// entry's value. Any other single entry updates one statistic, and every other count
        /// passes the whole array. For example, [{Name:"U_", Value:v}] becomes
        /// UpdateStatistics(StatisticCategories.Upos, v).
        /// </summary>
        public virtual void UpdateStatistics(global::System.String ConsumerID, global::UnifiedPOS.RemoteOrderDisplay.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.RemoteOrderDisplay __device = ConcretizationDevice(__sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
                    foreach (var stat in StatisticsBuffer)
                        statistics.Add(new Microsoft.PointOfService.Statistic(stat.Name, stat.Value));
                    switch (statistics.Count)
                    {
                        case 0:
                            // An empty buffer does not become a category-wide update. It passes an
                            // empty Statistic array to the array overload, which is the same call
                            // as the default branch.
                            __device.UpdateStatistics(statistics.ToArray());
                            break;
                        case 1:
                            var statistic = statistics[0];
                            switch (statistic.Name)
                            {
                                case "":
                                    __device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    __device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    __device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    __device.UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        default:
                            __device.UpdateStatistics(statistics.ToArray());
                            break;
                    }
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
        /// <summary>
        /// Hands FirmwareFileName to UriToTempFileHelper, which calls back with a temporary file
        /// name. The comparison then runs on the session's worker thread against that file. The
        /// device's result is mapped onto the WS-POS CompareFirmwareResult.
        /// </summary>
        public virtual global::UnifiedPOS.RemoteOrderDisplay.V1_3.CompareFirmwareResult CompareFirmwareVersion(global::System.String ConsumerID, global::System.String FirmwareFileName)
        {
            try
            {
                // Starts as Different and keeps that value if the callback never assigns it.
                CompareFirmwareResult result = CompareFirmwareResult.Different;
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, tempFileName =>
                {
                    // The session lookup happens inside the callback, so an unknown ConsumerID is
                    // reported only after the helper has produced the temporary file name.
                    ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                    __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The temporary file is recorded before the device call, so it is still
                        // deleted at close even if the compare throws.
                        __sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // Convert maps the POS for .NET CompareFirmwareResult value onto the
                        // WS-POS enum of the same name.
                        result = (CompareFirmwareResult)Convert[ConcretizationDevice(__sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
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
        /// <summary>
        /// Follows the same path as CompareFirmwareVersion but passes false as the helper's second
        /// argument and returns nothing. The device's UpdateFirmware receives the temporary file
        /// name, not the name the consumer sent.
        /// </summary>
        public virtual void UpdateFirmware(global::System.String ConsumerID, global::System.String FirmwareFileName)
        {
            try
            {
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, tempFileName =>
                {
                    ISessionContext __sessionContext = GetSessionContext(ConsumerID);
                    __sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // As in the compare path, the file is listed for deletion at close before
                        // the device call, so it is still cleaned up if the update throws.
                        __sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        ConcretizationDevice(__sessionContext.Device).UpdateFirmware(tempFileName);
                    });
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
        /// <summary>
        /// Returns the stored _wsposVersion with no session lookup and no device call, so it works
        /// for any caller at any time.
        /// </summary>
        public virtual global::UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }
        /// <summary>
        /// Runs when the session context raises a data event, with the session itself as sender. In
        /// duplex mode it blocks until the push finishes. In polling mode it hands the event to
        /// PollForUPOSEvent and waits for the consumer's response before deciding whether to
        /// re-enable data events.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            try
            {
                ISessionContext __sessionContext = sender as ISessionContext;
                // The flag stays true for the whole handling, whichever route is taken, and the
                // finally block clears it on every exit path.
                __sessionContext.UPOSEventHandlingOnGoing = true;
                // A non-null consumer event port means duplex mode. Otherwise the event waits for
                // the consumer to poll.
                if (__sessionContext.ConsumerEventPort != null)
                {
                    Thread thr = new Thread(delegate()
                    {
                        // The call returns when the consumer has handled the event (its reply
                        // decides whether DataEventEnabled is set again); together with Join
                        // below this holds the device's event thread until then, so the next
                        // event is not raised before the client has handled this one.
                        FireDataEvent(__sessionContext, e);
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    // The args are stored before the signal, so a poller woken by
                    // DeviceEventHappened always finds this event rather than an older one.
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // Waits up to EventResponseTimeout for the consumer's response. On timeout the
                    // device's DataEventEnabled is left untouched.
                    if (__sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout))
                    {
                        // DataEventEnabled is set again only when property values were requested
                        // and the consumer's response set SetDataEventEnabled. A plain data event
                        // never re-enables it here.
                        if (__sessionContext.EventRequestProperties != null)
                        {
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
                // The cast is repeated because the variable from the try block is out of scope in
                // finally.
                ISessionContext __sessionContext = sender as ISessionContext;
                __sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a direct I/O event in the same two ways. In both modes the consumer's Data and
        /// Obj can replace the values in e, which is how the reply reaches the code that raised the
        /// event.
        /// </summary>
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
                        // The consumer's Data and Obj are written back to the event arguments.
                        FireDirectIOEvent(__sessionContext, e);
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    // The args are stored, and the poller is woken, before waiting for the
                    // consumer's reply.
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // On timeout e.Data and e.Object keep the values the device sent.
                    if (__sessionContext.SetEventResponseCalled.Wait(__sessionContext.EventResponseTimeout))
                    {
                        DirectIOData __eventData = __sessionContext.DeviceEventResponse as DirectIOData;
                        e.Data = __eventData.Data;
                        // Obj comes back as an ARTS binary string and is converted to a plain
                        // string using the session's legacy flag and code page setting. This is
                        // the reverse of the conversion in PollForUPOSEvent.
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

        /// <summary>
        /// Handles a device error event and always leaves a response in e. That response is the
        /// consumer's choice when it replies, and Clear when the polling wait times out.
        /// </summary>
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
                        FireErrorEvent(__sessionContext, e);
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
                        // The stored response must be a WS-POS ErrorResponse. The direct cast
                        // throws otherwise, and the catch below logs the exception and leaves
                        // e.ErrorResponse unchanged.
                        ErrorResponse __eventData = (ErrorResponse)__sessionContext.DeviceEventResponse;
                        // EventConvert maps the WS-POS ErrorResponse back to the POS for .NET
                        // value the device expects.
                        e.ErrorResponse = (PosErrorResponse)EventConvert[__eventData];
                    }
                    else
                    {
                        // With no reply within EventResponseTimeout, the error is answered with
                        // Clear.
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

        /// <summary>
        /// Relays an output-complete event. The consumer returns nothing that changes e, so the
        /// polling route waits only to hold the raising thread until the consumer responds or the
        /// timeout passes.
        /// </summary>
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
                        FireOutputCompleteEvent(__sessionContext, e);
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // The wait's result is ignored. A timeout and a response end the same way.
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

        /// <summary>
        /// Relays a status update with the same shape as the output-complete handler. Nothing is
        /// copied back from the consumer.
        /// </summary>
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
                        FireStatusUpdateEvent(__sessionContext, e);
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
                    // The wait result is ignored. It only holds this thread until the consumer
                    // responds or EventResponseTimeout passes.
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

        /// <summary>
        /// Handles a transition event. In duplex mode the started thread does nothing, so the event
        /// is dropped. In polling mode the args are stored and signalled like any other event.
        /// </summary>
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
                        // RemoteOrderDisplayEvent has no TransitionEvent: nothing is pushed.
                    });
                    thr.Start();
                    thr.Join();
                }
                else
                {
                    __sessionContext.DeviceEventArgs = e;
                    __sessionContext.DeviceEventHappened.Signal();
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

        /// <summary>
        /// Waits up to EventPollingTimeout for the next device event and returns it as a
        /// RemoteOrderDisplayEvent. It returns null on timeout or when a newer poll supersedes it.
        /// Only one poll waits per session at a time: a new call tells the waiting one to stop and
        /// waits for it to finish before starting its own wait.
        /// </summary>
        public virtual RemoteOrderDisplayEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Polling is refused in duplex mode. This fault is also caught by the outer catch,
                // logged and rethrown unchanged.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UposException>(
                        new UposException
                        {
                            ErrorCode = ErrorCode.Illegal,
                        },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }
                // If a poll is already waiting, it is woken through OtherPollForUPOSEventCalled.
                // This call then waits up to EventPollingTimeout for the earlier poll to signal
                // PreviousPollForUPOSEventEnded from its finally block.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                sessionContext.IsPollingNow = true;
                // The array order decides the meaning of the index WaitForAny returns: 0 is a
                // device event and 1 is a newer poll taking over.
                IEventWait[] eventWaits = new IEventWait[]
                {
                    sessionContext.DeviceEventHappened,
                    sessionContext.OtherPollForUPOSEventCalled
                };
                // For example, if a second consumer call arrives mid-wait, index is 1. This call
                // returns null, and its finally signals PreviousPollForUPOSEventEnded, which
                // releases the newer call.
                int index = sessionContext.DeviceEventHappened.WaitForAny(eventWaits, sessionContext.EventPollingTimeout);
                try
                {
                    // Any index other than 0, whether a timeout or a superseding poll, yields null
                    // rather than a fault.
                    if (0 != index)
                    { // Waiting error which is triggered by Timeout or OtherPollForUPOSEventCalled.
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    // The stored args are tested by type in turn. Each match fills exactly one
                    // member of the returned event, and Source is always the device's ToString().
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
                            // The string Object is converted to the ARTS binary string form the
                            // contract uses, with the session's legacy flag and code page setting.
                            evt.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directio.Object);
                        }
                        return evt;
                    }
                    if (sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        DataEventArgs data = sessionContext.DeviceEventArgs as DataEventArgs;
                        RemoteOrderDisplayEvent evt = new RemoteOrderDisplayEvent();
                        // With no requested property names, a plain DataEvent is returned.
                        // Otherwise a DataContainedEvent also carries the current value of each
                        // named device property.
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
                            foreach (string eventRequestPropertyName in sessionContext.EventRequestProperties)
                            {
                                // Properties are found by name through reflection at poll time, so
                                // the values reflect the device's state now, not when the event
                                // fired. A name with no matching public property makes GetProperty
                                // return null, and the call throws.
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
                            // EventConvert translates the code, locus and response separately.
                            // ErrorCodeExtended is copied unchanged.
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
                    // Stored args of any type not listed above give a Failure fault, which the
                    // outer catch logs and rethrows.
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
                    // IsPollingNow is cleared on every exit path. PreviousPollForUPOSEventEnded is
                    // signalled only when this poll was superseded, because only then is a newer
                    // call waiting for it.
                    sessionContext.IsPollingNow = false;
                    if (1 == index)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the faults built above, is logged and rethrown
                // unchanged.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        // Duplex mode: the handlers above push each event to the consumer's
        // RemoteOrderDisplayEvents endpoint through these methods (brought from the pieces
        // ExplicitMembers and EventPushersAndBinaryConversion, which are left out of the build).

        /// <summary>
        /// Relays one data event to the consumer: with the requested property values read from
        /// the device when the consumer asked for them, otherwise as a plain data event. A timeout
        /// or unreachable endpoint is retried until the call succeeds or the session closes.
        /// </summary>
        public virtual void FireDataEvent(ISessionContext sessionContext, DataEventArgs e)
        {
            // The event port is narrowed once, outside the loop, and every attempt reuses it.
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    // Property values are read inside the loop, so each retry sends the device's
                    // current values rather than those from the first attempt.
                    if (sessionContext.EventRequestProperties != null)
                    {
                        Microsoft.PointOfService.RemoteOrderDisplay device = ConcretizationDevice(sessionContext.Device);
                        Type type = device.GetType();
                        UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ParameterList list = new UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ParameterList();
                        foreach (string propertyName in sessionContext.EventRequestProperties)
                        {
                            list.Add(propertyName, type.GetProperty(propertyName).GetValue(device, null));
                        }
                        UnifiedPOS.RemoteOrderDisplayEvents.V1_3.DataContainedEventData result = consumerEventPort.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, list);
                        // Only the DataContainedEvent reply can re-enable data events. The plain
                        // DataEvent call returns nothing.
                        if (result.SetDataEventEnabled)
                            device.DataEventEnabled = true;
                    }
                    else
                        consumerEventPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    retry = false;
                }
                catch (Exception ex)
                {
                    // IsClosed is checked only after a failed call. An already closed session
                    // therefore still gets one attempt, and each network failure adds a one-second
                    // pause before the next attempt.
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Forwards a direct I/O event to the client and copies the client's reply back into e. A
        /// timeout or unreachable endpoint is retried after a one-second pause until the call succeeds
        /// or the session closes. Any other exception is dropped, and e is left as it was.
        /// </summary>
        public virtual void FireDirectIOEvent(ISessionContext sessionContext, DirectIOEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

            bool retry;
            do
            {
                try
                {
                    // The direct cast throws for a non-string Object. The catch treats that as a
                    // non-network failure, so the loop stops at once and e is left unchanged.
                    string data = (string)e.Object;
                    // The conversion runs inside the loop, so each attempt rebuilds the ARTS
                    // binary form from e.Object.
                    string src = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, data);

                    UnifiedPOS.RemoteOrderDisplayEvents.V1_3.DirectIOData directIOData = consumerEventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, src);

                    // Data and Object are replaced only after a successful call, so a retried
                    // attempt still sends the device's original values.
                    e.Data = directIOData.Data;
                    e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIOData.Obj);
                    retry = false;
                }
                catch (Exception ex)
                {
                    // Only these two network failures lead to a retry. The loop has no count: it
                    // pauses a second before each retry and keeps going for as long as the session
                    // stays open.
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Pushes an error event to the consumer and writes the consumer's chosen response into e.
        /// A timeout or unreachable endpoint is retried after one-second pauses while the session
        /// stays open.
        /// </summary>
        public virtual void FireErrorEvent(ISessionContext sessionContext, DeviceErrorEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    // The error code, locus and current response are each mapped through
                    // EventConvert into the event contract's enums before sending.
                    UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse errorRes = consumerEventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorLocus)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorLocus], (UnifiedPOS.RemoteOrderDisplayEvents.V1_3.ErrorResponse)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[e.ErrorResponse]);
                    // The reply is mapped back the same way, so the device acts on the consumer's
                    // choice.
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)RemoteOrderDisplayServiceProviderBehaviorCore.EventConvert[errorRes];
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            // When the session closes during retries, the error is answered with
                            // Clear, the same default the polling route uses on timeout.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;

                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Pushes an output-complete event with its OutputId. Retries run as in FireDataEvent, and
        /// nothing is written back into e.
        /// </summary>
        public virtual void FireOutputCompleteEvent(ISessionContext sessionContext, OutputCompleteEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    consumerEventPort.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                    // This line runs only after a successful push. Any failure goes to the catch,
                    // which sets retry itself.
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }

        /// <summary>
        /// Pushes a status update with its Status value. Retries run the same way, and nothing
        /// comes back from the consumer to change e.
        /// </summary>
        public virtual void FireStatusUpdateEvent(ISessionContext sessionContext, StatusUpdateEventArgs e)
        {
            UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent consumerEventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
            bool retry;
            do
            {
                try
                {
                    consumerEventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    retry = false;
                }
                catch (Exception ex)
                {
                    if (ex is TimeoutException || ex is EndpointNotFoundException)
                    {
                        retry = true;

                        if (sessionContext.IsClosed)
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                            break;
                        }
                        else
                        {
                            LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            // Pauses one second before the next attempt. The loop has no count, so
                            // it goes on until a push succeeds, the session closes or a different
                            // exception occurs.
                            Thread.Sleep(1000);
                        }
                    }
                    else
                        break;
                }
            }
            while (retry);
        }
    }
}
