/*
 * Connects a POS for .NET point card reader/writer to the UnifiedPOS PointCardRW service contract
 * and passes device events to the consumer in one of two ways, chosen per session. When a session
 * has a consumer event port, each device event handler runs a Notify method on a new thread and
 * joins it, so the device thread waits until the callback finishes. Otherwise the handler stores
 * the event args in the session, signals DeviceEventHappened and waits up to EventResponseTimeout;
 * PollForUPOSEvent hands the event to the consumer and SetEventResponse carries the answer back.
 * Two static dictionaries convert enums between the device library and the contracts, and the
 * close path freezes events, waits for handlers, closes the device and unhooks its handlers.
 */
using Microsoft.PointOfService;
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.PointCardRW.V1_3;
using TorteRo.Common;

namespace TorteRo.PointCardRW
{
    public partial class PointCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW
    {
        #region Enum conversion

        /// <summary>
        /// Maps the POS for .NET enums to the service contract's: error codes, map modes (both ways)
        /// and track read/write states. A value without an entry throws KeyNotFoundException.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<Enum, Enum> Convert = new System.Collections.Generic.Dictionary<Enum, Enum>()
        {
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.PointCardRW.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.PointCardRW.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.PointCardRW.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.PointCardRW.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.PointCardRW.V1_3.ErrorCode.Timeout},
            {Microsoft.PointOfService.MapMode.Dots, UnifiedPOS.PointCardRW.V1_3.MapMode.Dots},
            {Microsoft.PointOfService.MapMode.Twips, UnifiedPOS.PointCardRW.V1_3.MapMode.Twips},
            {Microsoft.PointOfService.MapMode.English, UnifiedPOS.PointCardRW.V1_3.MapMode.English},
            {Microsoft.PointOfService.MapMode.Metric, UnifiedPOS.PointCardRW.V1_3.MapMode.Metric},
            {UnifiedPOS.PointCardRW.V1_3.MapMode.Dots, Microsoft.PointOfService.MapMode.Dots},
            {UnifiedPOS.PointCardRW.V1_3.MapMode.Twips, Microsoft.PointOfService.MapMode.Twips},
            {UnifiedPOS.PointCardRW.V1_3.MapMode.English, Microsoft.PointOfService.MapMode.English},
            {UnifiedPOS.PointCardRW.V1_3.MapMode.Metric, Microsoft.PointOfService.MapMode.Metric},
            {Microsoft.PointOfService.PointCardReadWriteState.Success, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Success},
            {Microsoft.PointOfService.PointCardReadWriteState.Read, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Read},
            {Microsoft.PointOfService.PointCardReadWriteState.Write, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Write},
            {Microsoft.PointOfService.PointCardReadWriteState.Jam, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Jam},
            {Microsoft.PointOfService.PointCardReadWriteState.Motor, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Motor},
            {Microsoft.PointOfService.PointCardReadWriteState.Cover, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Cover},
            {Microsoft.PointOfService.PointCardReadWriteState.Printer, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Printer},
            {Microsoft.PointOfService.PointCardReadWriteState.Release, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Release},
            {Microsoft.PointOfService.PointCardReadWriteState.Display, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.Display},
            {Microsoft.PointOfService.PointCardReadWriteState.NoCard, UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState.NoCard}
        };

        /// <summary>
        /// Maps the error code, locus and response of a device ErrorEvent to the event contract, and
        /// the consumer's ErrorResponse (from either contract) back to the device. The event
        /// contract's enums have the members and numbers of the service contract's, so the polling
        /// path casts them across.
        /// </summary>
        protected static System.Collections.Generic.Dictionary<Enum, Enum> EventConvert = new System.Collections.Generic.Dictionary<Enum, Enum>()
        {
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode.Timeout},
            {Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.PointCardRWEvents.V1_3.ErrorLocus.Output},
            {Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.PointCardRWEvents.V1_3.ErrorLocus.Input},
            {Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.PointCardRWEvents.V1_3.ErrorLocus.InputData},
            {Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.Retry},
            {Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.Clear},
            {Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.ContinueInput},
            {UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            {UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {UnifiedPOS.PointCardRW.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            {UnifiedPOS.PointCardRW.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.PointCardRW.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput}
        };

        #endregion

        #region Event processing

        /// <summary>
        /// Passes on a DirectIO event. In polling mode, a consumer answer that arrives within
        /// EventResponseTimeout replaces e.Data and e.Object. On timeout, e keeps the values the
        /// device passed in.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                // The delegate captures sessionContext and e, so the worker thread can call the
                // Notify method with this event's arguments.
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                // The flag stays true for the whole handler, whichever branch runs. The finally
                // block clears it even when an exception was caught and logged.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // A non-null ConsumerEventPort selects callback mode. With a null port the
                // consumer must call PollForUPOSEvent to fetch the event and SetEventResponse to
                // answer it.
                if (sessionContext.ConsumerEventPort != null)
                {
                    if (pushEvent == null)
                        pushEvent = delegate
                        {
                            NotifyDirectIOEvent(sessionContext, e);
                        };
                    // Join blocks the device handler until the callback returns, so the event
                    // stays in progress for the whole client round trip; the pusher writes the
                    // consumer's answer back into the event args.
                    var eventSinkThread = new Thread(pushEvent);
                    eventSinkThread.Start();
                    eventSinkThread.Join();
                }
                else
                {
                    // The args must be stored before the signal, because a PollForUPOSEvent woken
                    // by DeviceEventHappened reads DeviceEventArgs right away to build its result.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Wait returns true only if SetEventResponse signals within
                    // EventResponseTimeout. SetEventResponse stores DirectIOData in
                    // DeviceEventResponse only after checking that the stored args are
                    // DirectIOEventArgs with the same EventID.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        var eventResponse = sessionContext.DeviceEventResponse as UnifiedPOS.PointCardRW.V1_3.DirectIOData;

                        e.Data = eventResponse.Data;
                        // Obj arrives from the contract as a string and goes through
                        // ConvertARTSBinaryToString with the session's IsLegacySO and
                        // CodePageConversion settings before it returns to the device.
                        // PollForUPOSEvent applies ConvertStringToARTSBinary with the same
                        // settings on the way out.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)eventResponse.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Both catch blocks only log, so no exception from passing the event on leaves
                // this handler.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // The context is cast again here because the variable declared inside the try
                // block is out of scope in finally.
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes on an ErrorEvent. In polling mode, the consumer's ErrorResponse is mapped back
        /// through EventConvert into e.ErrorResponse. If no answer comes within
        /// EventResponseTimeout, the device is told Clear.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                    // Set before either branch, so the flag covers both the callback round trip
                    // and the polling wait.
                    sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    if (pushEvent == null)
                        pushEvent = delegate
                        {
                            NotifyErrorEvent(sessionContext, e);
                        };

                    var eventSinkThread = new Thread(pushEvent);
                    eventSinkThread.Start();
                    // As in the DirectIO handler, the device thread stays here until
                    // NotifyErrorEvent returns.
                    eventSinkThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    // The args are stored before the signal for the same reason as in the DirectIO
                    // handler: the woken poll reads them at once.
                    sessionContext.DeviceEventHappened.Signal();

                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout) == true)
                    {
                        // Example: the consumer answers Retry in ErrorEventResponse.
                        // SetEventResponse stores the service contract's Retry, this cast recovers
                        // it, and EventConvert maps it to
                        // Microsoft.PointOfService.ErrorResponse.Retry. A value with no entry
                        // throws KeyNotFoundException, which the catch below logs.
                        var eventResponse = (UnifiedPOS.PointCardRW.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[eventResponse];
                    }
                    else
                    {
                        // A timeout always yields Clear, whatever response the device proposed in
                        // e.
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes on an OutputCompleteEvent. Nothing is written back to e. In polling mode, the
        /// wait only holds the device thread until SetEventResponse acknowledges the event or
        /// EventResponseTimeout passes.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    if (pushEvent == null)
                        pushEvent = delegate
                        {
                            // NotifyOutputCompleteEvent receives the session and the device args
                            // and runs on the worker thread joined below.
                            NotifyOutputCompleteEvent(sessionContext, e);
                        };

                    var eventSinkThread = new Thread(pushEvent);
                    eventSinkThread.Start();
                    eventSinkThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // The Wait result is ignored, so an acknowledged event and a timed-out one end
                    // the same way for the device.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes on a StatusUpdateEvent with the same pattern as OutputComplete. There is nothing
        /// to write back to e, and the polling wait is only an acknowledgement with a timeout.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    if (pushEvent == null)
                        pushEvent = delegate
                        {
                            NotifyStatusUpdateEvent(sessionContext, e);
                        };

                    var eventSinkThread = new Thread(pushEvent);
                    eventSinkThread.Start();
                    eventSinkThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // Whether SetEventResponse answered in time or not, the handler simply returns
                    // once the wait ends.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Passes on a TransitionEvent. In callback mode the worker thread only logs. In polling
        /// mode the args are stored and signalled as usual, but PollForUPOSEvent has no branch for
        /// TransitionEventArgs, so a poll woken by one throws the Failure fault "Invalid Device
        /// Event type". SetEventResponse accepts no transition answer, so this handler waits out
        /// the full EventResponseTimeout.
        /// </summary>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;

                if (sessionContext.ConsumerEventPort != null)
                {
                    if (pushEvent == null)
                        pushEvent = delegate
                        {
                            // The PointCardRWEvent port has no transition operation, so the
                            // event is only logged.
                            LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "EventSink.TransitionEvent() is not in the PointCardRWEvent contract.");
                        };

                    // The logging still runs on a started and joined thread, which keeps this
                    // handler shaped like the others.
                    var eventSinkThread = new Thread(pushEvent);
                    eventSinkThread.Start();
                    eventSinkThread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();

                    // No answer can be accepted for this event, so this wait ends only when
                    // EventResponseTimeout expires.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// PollForUPOSEventでイベントの発生を待ち合わせます。
        /// </summary>
        /// <param name="ConsumerID">UPOSのConsumerIDです。</param>
        /// <returns>発生したイベントの情報をUPOSイベントSetにセットして返します。</returns>
        public virtual UnifiedPOS.PointCardRW.V1_3.PointCardRWEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                // EventSinkの通信路があるセッションはエラー
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Polling and callback modes exclude each other. A session with a callback port
                // never stores events in DeviceEventArgs, because its handlers take the Notify
                // branch, so a poll there could only time out.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Invalid Operation
                    throw new FaultException<UposException>(
                          new UposException()
                          {
                              ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                          }
                        , "bi-direction mode."
                        , new FaultCode("Server"));
                }

                // ポーリング操作のアトミック実行（モニター実行中はほかのスレッドは待ち）
                bool monitorLock = false;
                try
                {
                    // The monitor on the session object makes the IsPollingNow check and the
                    // hand-over to a running poll atomic between concurrent PollForUPOSEvent calls
                    // for one session.
                    Monitor.Enter(sessionContext, ref monitorLock);

                    if (sessionContext.IsPollingNow == true)
                    {
                        // A newer poll displaces the running one. Signalling
                        // OtherPollForUPOSEventCalled wakes the older call at WaitForAny with
                        // index 1; that call returns null and, in its finally, signals
                        // PreviousPollForUPOSEventEnded, which releases this call. The wait is
                        // capped at EventPollingTimeout, so this call goes on even if that signal
                        // never comes.
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                finally
                {
                    // Exit runs only if Enter really took the lock, as the ref-flag overload of
                    // Monitor.Enter reports.
                    if (monitorLock)
                        Monitor.Exit(sessionContext);
                }

                // Set after the lock is released. A later concurrent poll reads this flag to
                // decide whether to displace this one.
                sessionContext.IsPollingNow = true;

                // PollForUPOSEvent多重onにより終了を監視
                IEventWait[] waitObjects = new IEventWait[]
                {
                    sessionContext.DeviceEventHappened,
                    sessionContext.OtherPollForUPOSEventCalled
                };
                // The result indexes waitObjects: 0 means a device event and 1 means a newer poll.
                // Only 0 builds an event. Any other result, including the one returned when
                // EventPollingTimeout expires, leads to the null return below.
                int signaled = sessionContext.DeviceEventHappened.WaitForAny(waitObjects, sessionContext.EventPollingTimeout);

                try
                {
                    // DeviceEventArgs was filled by a device handler just before it signalled
                    // DeviceEventHappened.
                    if (signaled == 0)
                    {
                        // デバイスイベント
                        if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                        {
                            // 1) DirectIOイベント
                            DirectIOEventArgs en = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                            // Each branch fills exactly one member of a new PointCardRWEvent, and
                            // that member tells the consumer which event type arrived.
                            PointCardRWEvent eventDataSet = new PointCardRWEvent();
                            eventDataSet.DirectIOEvent = new DirectIOEvent();
                            eventDataSet.DirectIOEvent.Source = sessionContext.Device.ToString();
                            eventDataSet.DirectIOEvent.EventID = en.EventId;
                            eventDataSet.DirectIOEvent.TimeStamp = en.TimeStamp;
                            eventDataSet.DirectIOEvent.EventNumber = en.EventNumber;
                            eventDataSet.DirectIOEvent.Data = en.Data;
                            // The device object is cast to string, so a DirectIO object of any
                            // other type throws InvalidCastException. The outer catch logs and
                            // rethrows it.
                            eventDataSet.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)en.Object);
                            return eventDataSet;
                        }
                        else if (sessionContext.DeviceEventArgs is DataEventArgs)
                        {
                            // 2) DataEvent
                            DataEventArgs en = sessionContext.DeviceEventArgs as DataEventArgs;
                            PointCardRWEvent eventDataSet = new PointCardRWEvent();
                            // EventRequestProperties chooses the event's shape. Null sends a bare
                            // DataEvent carrying only the status. A list of property names sends a
                            // DataContainedEvent with those properties' current values read from
                            // the device.
                            if (sessionContext.EventRequestProperties == null)
                            {
                                // DataEventの場合、データを含まないイベント管理クラスを使用する
                                eventDataSet.DataEvent = new DataEvent();
                                eventDataSet.DataEvent.Source = sessionContext.Device.ToString();
                                eventDataSet.DataEvent.EventID = en.EventId;
                                eventDataSet.DataEvent.TimeStamp = en.TimeStamp;
                                eventDataSet.DataEvent.Status = en.Status;

                            }
                            else
                            { 
                                var device = ConcretizationDevice(sessionContext.Device);
                                var type = device.GetType();
                                var propertyParameters = new ParameterList();
                                foreach(string eventProperty in sessionContext.EventRequestProperties)
                                {
                                // Each name is looked up by reflection on the concrete device
                                // type. With two names, the ParameterList gets two entries keyed
                                // by those names, in list order. A name that is not a public
                                // property makes GetProperty return null, and the call then
                                // throws, which the outer catch logs and rethrows.
                                var value = type.GetProperty(eventProperty).GetValue(device, null);
                                    propertyParameters.Add(eventProperty, value);
                                }

                                eventDataSet.DataContainedEvent = new DataContainedEvent();
                                eventDataSet.DataContainedEvent.Source = sessionContext.Device.ToString();
                                eventDataSet.DataContainedEvent.EventID = en.EventId;
                                eventDataSet.DataContainedEvent.TimeStamp = en.TimeStamp;
                                eventDataSet.DataContainedEvent.Status = en.Status;
                                eventDataSet.DataContainedEvent.Parameters = propertyParameters;
                            }

                            return eventDataSet;
                        }
                        else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs) 
                        {
                            // 3) ErrorEvent
                            DeviceErrorEventArgs en = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                            PointCardRWEvent eventDataSet = new PointCardRWEvent();
                            eventDataSet.ErrorEvent = new ErrorEvent();
                            eventDataSet.ErrorEvent.Source = sessionContext.Device.ToString();
                            eventDataSet.ErrorEvent.EventID = en.EventId;
                            eventDataSet.ErrorEvent.TimeStamp = en.TimeStamp;
                            // Device values go through EventConvert into the event contract's
                            // enums and are then cast to the service contract's enums. Example:
                            // ErrorCode.Timeout becomes the event contract's Timeout, and the cast
                            // yields the service member with the same number. A code, locus or
                            // response without an entry throws KeyNotFoundException.
                            eventDataSet.ErrorEvent.ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)EventConvert[en.ErrorCode];
                            eventDataSet.ErrorEvent.ErrorCodeExtended = en.ErrorCodeExtended;
                            eventDataSet.ErrorEvent.ErrorLocus = (UnifiedPOS.PointCardRW.V1_3.ErrorLocus)EventConvert[en.ErrorLocus];
                            eventDataSet.ErrorEvent.ErrorResponse = (UnifiedPOS.PointCardRW.V1_3.ErrorResponse) EventConvert[en.ErrorResponse];
                            return eventDataSet;
                        }
                        else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                        {
                            // 4) OutputCompleteEvent
                            OutputCompleteEventArgs en = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                            PointCardRWEvent eventDataSet = new PointCardRWEvent();
                            eventDataSet.OutputCompleteEvent = new OutputCompleteEvent();
                            eventDataSet.OutputCompleteEvent.Source = sessionContext.Device.ToString();
                            eventDataSet.OutputCompleteEvent.EventID = en.EventId;
                            eventDataSet.OutputCompleteEvent.TimeStamp = en.TimeStamp;
                            eventDataSet.OutputCompleteEvent.OutputID = en.OutputId;
                            return eventDataSet;
                        }
                        else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                        {
                            // 5) StatusUpdateEvent
                            StatusUpdateEventArgs en = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                            PointCardRWEvent eventDataSet = new PointCardRWEvent();
                            eventDataSet.StatusUpdateEvent = new StatusUpdateEvent();
                            eventDataSet.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                            eventDataSet.StatusUpdateEvent.EventID = en.EventId;
                            eventDataSet.StatusUpdateEvent.TimeStamp = en.TimeStamp;
                            eventDataSet.StatusUpdateEvent.Status = en.Status;
                            return eventDataSet;
                        }
                        else
                        {
                            // Invalid Type.
                            throw new FaultException<UposException>(
                                  new UposException()
                                    {
                                        ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Failure
                                    }
                                , "Invalid Device Event type."
                                , new FaultCode("Server"));
                        }
                    }
                    else
                    {
                        // タイムアウトまたは他のPollForUPOSEvent呼び出し
                        LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        // Returning null tells the consumer that no event arrived. This method
                        // does not clear DeviceEventArgs, so a later SetEventResponse still checks
                        // against the last stored event.
                        return null;
                    }
                }
                finally
                {
                    // Clearing IsPollingNow in finally covers every exit, including the fault for
                    // an unknown event type and any conversion exception.
                    sessionContext.IsPollingNow = false;
                    // Only a poll displaced by a newer one signals PreviousPollForUPOSEventEnded.
                    // That is the signal the newer call waits on under the monitor.
                    if (signaled == 1)
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                }
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Rethrowing unchanged lets a FaultException<UposException> reach the client with
                // its ErrorCode, while other exceptions pass through as they are.
                throw;
            }

        }

        /// <summary>
        /// SetEventResponseでイベントの処理状態を送信します。
        /// </summary>
        /// <param name="ConsumerID">UPOSのConsumerIDです。</param>
        /// <param name="Response">発生したイベントの処理結果をUPOSイベントの情報がセットされたデータです。</param>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.PointCardRW.V1_3.PointCardRWEventResponse Response)
        {
            try
            {
                // The session found for ConsumerID supplies both the stored event to check against
                // and the signal that releases the waiting device handler.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Callback-mode handlers never wait on SetEventResponseCalled, so an answer sent
                // through this operation would have nothing to release.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // EventSinkの通信路があるセッションはエラー
                    throw new FaultException<UposException>(
                          new UposException()
                            {
                                ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                            }
                        , "bi-direction mode."
                        , new FaultCode("Server"));
                }

                // DirectIOEvent、DataEvent、ErrorEvent、OutputCompleteEvent、StatusUpdateEvent以外はエラー
                if (Response.DirectIOEventResponse != null)
                {
                    // 1) DirectIOイベント
                    DirectIOEventArgs en = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    // Only the first non-null response member is used, checked in the order
                    // DirectIO, Data, DataContained, Error, OutputComplete, StatusUpdate. The
                    // answer must match the kind of event stored in DeviceEventArgs and carry the
                    // same EventID. Either mismatch throws an Illegal fault before the signal at
                    // the end, so the device handler keeps waiting until EventResponseTimeout.
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    // Example: if the last poll returned EventID 7 and the answer carries 6, the
                    // answer does not belong to the stored event and is rejected here.
                    if (Response.DirectIOEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                    // SessionContext_ServiceDirectIOEvent reads this value, copying its Data and
                    // its converted Obj into the device's event args.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    // 2) DataEvent
                    DataEventArgs en = sessionContext.DeviceEventArgs as DataEventArgs;
                    // A plain DataEventResponse is only checked and stores nothing, but a valid
                    // one still sends the completion signal at the end of this method.
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    // The same EventID match as the DirectIO branch, against the stored
                    // DataEventArgs.
                    if (Response.DataEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // 2) DataEvent
                    DataEventArgs en = sessionContext.DeviceEventArgs as DataEventArgs;
                    // DataContainedEventResponse answers the same DataEventArgs as the plain data
                    // branch. Which one arrives depends on the event shape that PollForUPOSEvent
                    // chose.
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    if (Response.DataContainedEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                    // These two flags are only recorded on the session. Nothing in this method
                    // acts on them.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    // 3) ErrorEvent
                    DeviceErrorEventArgs en = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    if (Response.ErrorEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                    // Stored as the service contract's ErrorResponse.
                    // SessionContext_ServiceErrorEvent casts it back and maps it through
                    // EventConvert into the device's answer.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.OutputCompleteEventResponse != null)
                {
                    // 4) OutputCompleteEvent
                    OutputCompleteEventArgs en = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                    // OutputComplete answers carry nothing to store. A valid one only acknowledges
                    // the event.
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    if (Response.OutputCompleteEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // 5) StatusUpdateEvent
                    StatusUpdateEventArgs en = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                    // StatusUpdate answers are likewise acknowledgement only.
                    if (en == null)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid Operation."
                            , new FaultCode("Server"));
                    }
                    if (Response.StatusUpdateEventResponse.EventID != en.EventId)
                    {
                        throw new FaultException<UposException>(
                              new UposException()
                                {
                                    ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                                }
                            , "Invalid EventID."
                            , new FaultCode("Server"));
                    }
                }
                else
                {
                    // Invalid Argument
                    throw new FaultException<UposException>(
                          new UposException()
                            {
                                ErrorCode = UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                            }
                        , "Invalid EventResponse argument."
                        , new FaultCode("Server"));
                }

                // SetEventResponse()の完了を通知
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the client receives the Illegal faults raised above.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #region Override methods
        /// <summary>
        /// Adds nothing to the base class's disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// With throwWhenExistId true, the ID must not belong to any session yet. With false, it
        /// must belong to an active one. An ID that fails IsValidSessionID is rejected first. Every
        /// rejection uses ErrorCode Illegal with its own message.
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(
                      new UposException()
                        {
                            ErrorCode=UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                        }
                    , "Invalid sessionID."
                    , new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                          new UposException()
                            {
                                ErrorCode=UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                            }
                        , "Duplicated sessionID."
                        , new FaultCode("Server"));
                }
            }
            else
            {
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                          new UposException()
                            {
                                ErrorCode=UnifiedPOS.PointCardRW.V1_3.ErrorCode.Illegal
                            }
                        , "Not Active sessionID."
                        , new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// The device is frozen, closed and unhooked before CloseSessionBase receives the session
        /// and the handler methods. The last handler argument is null.
        /// </summary>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            DisposeDevice(sessionContext);

            // sessionContextのリソース開放
            CloseSessionBase(
                sessionContext,
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);
        }

        /// <summary>
        /// セッションに割り当てているデバイスを開放します。
        /// </summary>
        /// <param name="sessionContext">解放対象のセッションコンテキスト。この情報は本メソッド実行中にセッションマネージャーからの情報取得にロック獲得を要求しません。</param>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // A session without a device has nothing to release here.
            if (sessionContext.Device == null)
                return;
            var device = ConcretizationDevice(sessionContext.Device);
            // A device that is already Closed is left alone, together with its handler
            // subscriptions, the session's Device reference and the temporary files.
            if (device.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // デバイスイベントの遮断
                device.FreezeEvents = true;

                // デバイスイベント処理の完了を待つ
                WaitForEventHandlerReturned(sessionContext);

                // デバイスの解放
                device.Close();

                // デバイスイベントハンドラ登録の解除
                device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                // Removal uses the handler delegates stored on the session. A delegate is removed
                // only if it equals one that was subscribed, so these must be the ones used when
                // the handlers were attached.
                device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
                device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                device.DataEvent -= sessionContext.DeviceDataEventHandler;
                
                // デバイスマネージャーの割り当て状態を解除
                sessionContext.Device = null;

                // このクライアントが使用した一時ファイルを削除
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        /// <summary>
        /// Turns a null device into a Closed error, which the operations map to their Closed fault.
        /// A device of any other type comes back as null.
        /// </summary>
        protected virtual Microsoft.PointOfService.PointCardRW ConcretizationDevice(PosDevice device) 
        {
            if (device == null)
            {
                // The Closed error code lets operations report a session without a device as their
                // Closed fault.
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The as-cast returns null rather than throwing when the device is some other
            // PosDevice type.
            return device as Microsoft.PointOfService.PointCardRW;
        }

        protected virtual UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Returns null when the object is not the event contract's port type, so a caller gets
            // null instead of an exception.
            return deviceEvent as UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent;
        }
        #endregion
    }
}
