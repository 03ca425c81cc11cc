/*
 * Connects a UnifiedPOS check scanner's device events to remote clients in one of two modes,
 * chosen per session by whether ConsumerEventPort is set. With a port, each Service*Event handler
 * starts a thread that runs the matching pusher, where one exists, and joins it. The device's
 * event thread therefore waits while the event is sent to the client's CheckScannerEvents callback
 * and any reply is applied. Without a port, the handler stores the event args in the session,
 * signals DeviceEventHappened and waits up to EventResponseTimeout on SetEventResponseCalled. The
 * client fetches the event with PollForUPOSEvent and answers through SetEventResponse, which sets
 * that signal. Closing a session freezes, closes and detaches the device before handing the
 * session to CloseSessionBase.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using System.Threading;
using Microsoft.PointOfService;
using TorteRo.Common;
using PosCheckScanner = Microsoft.PointOfService.CheckScanner;
using PosCheckScannerV1_3 = UnifiedPOS.CheckScanner.V1_3;

namespace TorteRo.CheckScanner
{
    /// <summary>
    /// チェックスキャナ
    /// </summary>
	public partial class CheckScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
    {
        #region Device Disable Event Handler Methods

        /// <summary>
        /// Deviceからのデータイベント通知の受け取りです。
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
        {
            // Every path through this handler, including a logged exception, ends in the finally
            // block that clears UPOSEventHandlingOnGoing again.
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                // Marks the session as being inside a device event for as long as this handler
                // runs. It is set before any branching, so the reset in the finally block pairs
                // with it on every exit.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {
                        // Only EndpointNotFoundException is caught here.
                        // DataEventDeviceEventHandler already catches exceptions raised inside its
                        // own retry loop, so this is a last guard that logs and ends the thread.
                        try
                        {
                            // The pusher sends the event to the consumer's endpoint and applies
                            // the consumer's reply itself.
                            DataEventDeviceEventHandler(sender, e);
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            // Returning ends the thread, which lets the Join below complete.
                            return;
                        }
                    };

                    // Starting a thread and joining it at once keeps the device's event thread
                    // blocked until the push has finished, including all its retries. The pusher
                    // retries without a count limit while the session stays open, so an
                    // unreachable client holds the device here until the session reports closed.
                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。
                
                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // メインスレッドで応答がある場合は、EventResponse関数の内部でそのスレッドからここへ通知が来る。
                    if (sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout))
                    {
                        // 応答を受け取る場合
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // Reached only if SetEventResponse signalled within
                            // EventResponseTimeout and the session requested properties.
                            // SetEventResponse writes these two flags only for a
                            // DataContainedEventResponse; on timeout the device is left as it is.
                            if (sessionContext.CallClearInputProperties == true)
                            {
                                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }
                            if (sessionContext.SetDataEventEnabled == true)
                            {
                                // In UnifiedPOS, delivering a data event clears DataEventEnabled,
                                // so setting it true here lets the next queued data event through.
                                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }                
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                // ObjectDisposedException is caught separately but handled like any other
                // exception: it is logged and not rethrown, so the device's event call returns
                // normally.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                // The local from the try block is out of scope here, so the sender is cast again.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Direct IO events are triggered when the service receives input from the device.
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                // Same busy flag as in the data handler; the finally block below clears it.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {
                        try
                        {
                            // The event object is converted to ARTS form for the client, and the
                            // reply's Data and object are written back into e by the pusher.
                            DirectIOEventDeviceEventHandler(sender, e);
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            return;
                        }
                    };

                    // The Join matters here because the pusher writes the client's Data and Object
                    // into e. Without it, this handler could return before e carries the reply.
                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。

                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // メインスレッドで応答がある場合は、EventResponse関数の内部でそのスレッドからここへ通知が来る。
                    if (sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout))
                    {
                        // 応答について
                        // Responseによって戻り値を受け取る。
                        PosCheckScannerV1_3.DirectIOData directIOData
                            = sessionContext.DeviceEventResponse as PosCheckScannerV1_3.DirectIOData;

                        // Reached only if SetEventResponse signalled in time. SetEventResponse
                        // stores the client's DirectIOData only after checking that the pending
                        // args are DirectIOEventArgs with a matching EventID. On timeout, e keeps
                        // the device's own Data and Object.
                        e.Data = directIOData.Data;
                        // The client's Obj arrives in ARTS binary string form. It is turned back
                        // into a device string with the session's IsLegacySO and
                        // CodePageConversion, the reverse of the conversion PollForUPOSEvent
                        // applies when it hands the event out.
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIOData.Obj);
                    }
                }                
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Error events are triggered when the service encounteres and error.
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                // Busy flag for the error event; cleared in the finally block.
                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {

                        try
                        {
                            // ErrorCode, ErrorLocus and ErrorResponse are mapped between the
                            // device enums and the V1_3 enums through EventConvert. The extended
                            // code passes through unchanged, and the client's chosen ErrorResponse
                            // is written back into e by the pusher.
                            ErrorEventDeviceEventHandler(sender, e);
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            return;
                        }
                    };

                    // Join keeps the device thread waiting until the client's ErrorResponse has
                    // been written into e, or until the pusher gives up.
                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。

                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // メインスレッドで応答がある場合は、EventResponse関数の内部でそのスレッドからここへ通知が来る。
                    if (sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout))
                    {
                        // 応答について
                        // Responseによって戻り値を受け取る。
                        PosCheckScannerV1_3.ErrorResponse errorResponse
                            = (PosCheckScannerV1_3.ErrorResponse)sessionContext.DeviceEventResponse;

                        // The client's V1_3 ErrorResponse is mapped to the device enum through
                        // EventConvert. If no response arrives within EventResponseTimeout, the
                        // else branch answers Clear. A polling client that never replies therefore
                        // makes the device clear the error, rather than keep whatever response e
                        // carried when the event was raised.
                        e.ErrorResponse = (ErrorResponse)EventConvert[errorResponse];

                    }
                    else
                    {
                        // no event response
                        e.ErrorResponse = ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Output complete events are triggered after the device has completed transmission of all data to the device.
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
        {
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {
                        // Output-complete events are not sent to a registered client: the
                        // CheckScannerEvents contract has no OutputCompleteEvent.
                        try
                        {
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            return;
                        }
                    };

                    // The thread body has no call in its try block, so this start and join return
                    // at once without contacting the client.
                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。
                
                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // The result of the wait is ignored. The device thread is held until
                    // SetEventResponse signals or EventResponseTimeout passes, and nothing is read
                    // back. PollForUPOSEvent reports this event as a CheckScannerEvent with no
                    // member filled, and SetEventResponse has no response branch for it.
                    sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout);
                }                
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Status update events are triggered whenever a service has been aware of a device status change.
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {
                        try
                        {
                            // The status goes out one way. StatusUpdateEventDeviceEventHandler
                            // reads no reply, so e is not changed.
                            StatusUpdateEventDeviceEventHandler(sender, e);
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            return;
                        }
                    };

                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。
                
                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // This only holds the device thread. SetEventResponse checks a
                    // StatusUpdateEventResponse for type and EventID, but the response carries
                    // nothing back.
                    sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout);
                }                
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Transition events are triggered when the device is ready enter the buffer.
        /// </summary>
        /// <param name="sender">イベント通知送信元 デバイスオブジェクト</param>
        /// <param name="e">イベント通知値</param>
        protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
        {
            try
            {
                ThreadStart threadStart = null;
                // 送信元からセッションコンテキストを取り出す。
                ISessionContext sessionContext = sender as ISessionContext;

                sessionContext.UPOSEventHandlingOnGoing = true;

                // クライアント登録型の場合
                if (sessionContext.ConsumerEventPort != null)
                {
                    // クライアント登録に於いて、イベント通知時の戻り値を受け取る場合は、thread + wait eventの対象になる。
                    threadStart = () =>
                    {
                        // No call is made for a transition event in duplex mode; the thread starts
                        // and ends at once.
                        try
                        {
                        }
                        catch (EndpointNotFoundException exception)
                        {
                            LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                            return;
                        }
                    };

                    Thread thread = new Thread(threadStart);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    // BirectionIO型の場合、応答待ち合わせをしますが、
                    // response入力されなければtimeoutによって抜けます。
                
                    // 引数値の受け渡し
                    sessionContext.DeviceEventArgs = e;

                    // メインスレッドに通知処理を委譲する。
                    sessionContext.DeviceEventHappened.Signal();

                    // PollForUPOSEvent has no branch for TransitionEventArgs and throws a NoExist
                    // FaultException when it finds one. SetEventResponse has no matching response
                    // type either, so this wait normally ends when EventResponseTimeout passes.
                    sessionContext.SetEventResponseCalled.Wait(
                        sessionContext.EventResponseTimeout);
                }                
            }
            catch (ObjectDisposedException objectDisposedException)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), objectDisposedException);
            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        #endregion

        #region Duplex event pushers

        // Duplex mode: the handlers above push each event to the consumer's CheckScannerEvents
        // endpoint through these methods (brought from CheckScannerService.cs, which is left out of
        // the build).
        protected virtual void DataEventDeviceEventHandler( object sender, Microsoft.PointOfService.DataEventArgs e )
        {
            // sender is the session context whose device raised the event, so events from one
            // device reach only that device's client.
            var sessionContext = sender as ISessionContext;
            // The flag starts false, so a successful first attempt runs the body once and leaves
            // the loop.
            var retry = false;
            // Delivery is retried only on TimeoutException or EndpointNotFoundException. Each retry
            // waits a second, has no count limit, and stops only once the session reports closed.
            // Any other exception is logged and the event is dropped. The same loop is used by
            // every handler below.
            do
            {
                try
                {
                    // In the case of other than legacy
                    if( null != sessionContext.EventRequestProperties )
                    {
                        // ConcretizationDevice throws a PosControlException when the session has
                        // no device. That is not a timeout, so the catch below logs it and the
                        // event is dropped without a retry.
                        var device = ConcretizationDevice( sessionContext.Device );
                        var deviceType = device.GetType();
                        var parameters = new UnifiedPOS.CheckScannerEvents.V1_3.ParameterList();
                        foreach( var property in sessionContext.EventRequestProperties )
                        {
                            // Property names come from the session's EventRequestProperties and
                            // are read by reflection from the device's concrete type.
                            // Type.GetProperty returns null for an unknown name, and the resulting
                            // NullReferenceException falls into the non-retry branch. Values are
                            // read again on each retry, so a retried push carries the device's
                            // values at that moment.
                            var value = deviceType.GetProperty( property ).GetValue( device, null );
                            // As (Object) for DataContainedEvent can be received.
                            parameters.Add( property, value );
                        }
                        // DataContainedEvent returns the client's answer. The next two lines apply
                        // it to the device directly on this pusher thread, while the device's
                        // event thread waits in the Join.
                        var response = ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DataContainedEvent( 
                            sessionContext.ConsumerID, sessionContext.Device.ToString(),
                            e.EventId, e.TimeStamp,e.Status, parameters 
                        );	
                        if( response.CallClearInputProperties ) device.ClearInputProperties();
                        if( response.SetDataEventEnabled ) device.DataEventEnabled = true;
                    }
                        // legacy
                    else
                    {
                        // Sessions without EventRequestProperties get the legacy DataEvent. Its
                        // result is not used, so the device is not touched afterwards.
                        ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DataEvent( 
                            sessionContext.ConsumerID, sessionContext.Device.ToString(),
                            e.EventId, e.TimeStamp, e.Status 
                        );	
                    }
                    // Clearing the flag after a successful call ends the do-while.
                    retry = false;
                }
                catch( Exception crash )
                {
                    if( crash is System.TimeoutException || crash is EndpointNotFoundException )
                    {
                        retry = true;
                        // IsClosed is checked only after a failed attempt. A session closed
                        // between attempts stops the loop; one that stays open keeps it going.
                        if( sessionContext.IsClosed )
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
                            // Each failed attempt logs a line and then sleeps 1000 ms. Two
                            // failures in a row therefore put at least two seconds between the
                            // first attempt and the third.
                            Thread.Sleep(1000);
                        }
                    }
                    else 
                    {
                        // Any other exception type ends the loop after a full log entry, and the
                        // device's event args are left as they were.
                        LogWriteLineException( MethodInfo.GetCurrentMethod(), crash );
                        break;
                    }
                }
            } while( retry );
        }
        
        
        protected virtual void DirectIOEventDeviceEventHandler( object sender, Microsoft.PointOfService.DirectIOEventArgs e )
        {
            var sessionContext = sender as ISessionContext;
            var retry = false;
            do
            {
                try
                { 
                    // The device's Object is cast to string. A non-string Object throws
                    // InvalidCastException, which the catch treats as a non-retry error.
                    var deviceObject = (string) e.Object;

                    var isLegacySO = sessionContext.IsLegacySO;
                    var codePageConversion = sessionContext.CodePageConversion;
                    // The conversion to ARTS binary form happens inside the loop, so it is
                    // repeated on each retry with the session's current IsLegacySO and
                    // CodePageConversion.
                    string clientObject = ConvertStringToARTSBinary( isLegacySO, codePageConversion, deviceObject );

                    var reply = ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).DirectIOEvent( 
                        sessionContext.ConsumerID, sessionContext.Device.ToString(),
                        e.EventId, e.TimeStamp,e.EventNumber, e.Data, clientObject );	
                    
                    // The reply overwrites both Data and Object in e. Obj is converted back with
                    // the same two settings used for the outgoing string.
                    e.Data = reply.Data;
                    e.Object = ConvertARTSBinaryToString( isLegacySO, codePageConversion, (string) reply.Obj );
                    retry = false;
                }
                catch( Exception crash )
                {
                    if( crash is System.TimeoutException || crash is EndpointNotFoundException )
                    {
                        retry = true;
                        if( sessionContext.IsClosed )
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
                            Thread.Sleep(1000);
                        }
                    }
                    else 
                    {
                        LogWriteLineException( MethodInfo.GetCurrentMethod(), crash );
                        break;
                    }
                }
            } while( retry );
        }
        
        protected virtual void ErrorEventDeviceEventHandler( object sender, Microsoft.PointOfService.DeviceErrorEventArgs e )
        {			
            var sessionContext = sender as ISessionContext;
            var retry = false;
            do
            {
                try
                {
                    var response = ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).ErrorEvent(
                        sessionContext.ConsumerID, sessionContext.Device.ToString(),
                        e.EventId, e.TimeStamp, 
                        (UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                        (UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorLocus],
                        (UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse) CheckScannerServiceProviderBehaviorCore.EventConvert[e.ErrorResponse]
                        );
                    e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse) CheckScannerServiceProviderBehaviorCore.EventConvert[response];
                    retry = false;
                }
                catch( Exception crash )
                {
                    if( crash is System.TimeoutException || crash is EndpointNotFoundException )
                    {
                        retry = true;
                        if( sessionContext.IsClosed )
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
                            // A session closed during retries answers Clear, the same answer
                            // SessionContext_ServiceErrorEvent gives on a response timeout. A
                            // non-timeout failure below leaves e.ErrorResponse unchanged.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
                            Thread.Sleep(1000);
                        }
                    }
                    else 
                    {
                        LogWriteLineException( MethodInfo.GetCurrentMethod(), crash );
                        break;
                    }
                }
            } while( retry );
        }

        protected virtual void StatusUpdateEventDeviceEventHandler( object sender, Microsoft.PointOfService.StatusUpdateEventArgs e )
        {
            var sessionContext = sender as ISessionContext;
            var retry = false;
            do
            {
                try
                {
                    // Status updates expect no reply, so a successful call simply ends the loop.
                    ConcretizationConsumerEventPort( sessionContext.ConsumerEventPort ).StatusUpdateEvent(
                        sessionContext.ConsumerID, sessionContext.Device.ToString(),
                        e.EventId, e.TimeStamp, e.Status
                    );	
                    retry = false;
                }
                catch( Exception crash )
                {
                    if( crash is System.TimeoutException || crash is EndpointNotFoundException )
                    {
                        retry = true;
                        if( sessionContext.IsClosed )
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed." );
                            break;
                        }
                        else
                        {
                            LogWriteLineMessage( MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry." );
                            Thread.Sleep(1000);
                        }
                    }
                    else 
                    {
                        LogWriteLineException( MethodInfo.GetCurrentMethod(), crash );
                        break;
                    }
                }
            } while( retry );
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// バス型の応用アプリケーションから、返答が存在する場合の排他、イベントの応答時に使用するメソッドです。
        /// </summary>
        public virtual PosCheckScannerV1_3.CheckScannerEvent PollForUPOSEvent(string ConsumerID)
        {
            // Stays null for a timeout or a displaced poll, and is returned to the client as null.
            PosCheckScannerV1_3.CheckScannerEvent returnValue = null;

            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // クライアント登録型の場合 - Exception
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Polling is rejected for sessions with a consumer port, because their events
                    // are pushed. The FaultException carries ErrorCode.Extended.
                    throw new FaultException<PosCheckScannerV1_3.UposException>(
                        new PosCheckScannerV1_3.UposException()
                        {
                            ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                        }, "bi-direction mode.", new FaultCode("Server"));
                }

                // The lock covers only the check and the handover; IsPollingNow is set after the
                // lock is released.
                lock (sessionContext)
                {
                    // Example: poll A is waiting when poll B arrives. B signals
                    // OtherPollForUPOSEventCalled, and A's WaitForAny returns 1. A returns null
                    // and, in its finally block, signals PreviousPollForUPOSEventEnded, which lets
                    // B go on to wait for the device event itself. B waits at most
                    // EventPollingTimeout for that handover.
                    if (sessionContext.IsPollingNow == true)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                
                sessionContext.IsPollingNow = true;

                // The order of the array defines the result: 0 is a device event and 1 is a newer
                // poll taking over. Any non-zero index returns null, and only index 1 sends the
                // handover signal in the finally block.
                int index = sessionContext.DeviceEventHappened.WaitForAny(
                    new IEventWait[]{sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled}
                    , sessionContext.EventPollingTimeout);

                try
                {
                    if (index != 0)
                    {
                        // timeout or abort
                        LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        returnValue = null;
                    }
                    else
                    {
                        // DeviceEventArgs holds the args stored by whichever Service*Event handler
                        // signalled last. Its runtime type selects which member of the returned
                        // CheckScannerEvent is filled.
                        if (sessionContext.DeviceEventArgs is DirectIOEventArgs)
                        {
                            DirectIOEventArgs directIOArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                            returnValue = new PosCheckScannerV1_3.CheckScannerEvent();

                            returnValue.DirectIOEvent = new PosCheckScannerV1_3.DirectIOEvent();

                            returnValue.DirectIOEvent.Source = sessionContext.Device.ToString();
                            returnValue.DirectIOEvent.EventID = directIOArgs.EventId;
                            returnValue.DirectIOEvent.TimeStamp = directIOArgs.TimeStamp;
                            returnValue.DirectIOEvent.EventNumber = directIOArgs.EventNumber;
                            returnValue.DirectIOEvent.Data = directIOArgs.Data;
                            // The device's string Object is converted to ARTS binary form for the
                            // client. SessionContext_ServiceDirectIOEvent applies the reverse
                            // conversion to the Obj in the client's response.
                            returnValue.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIOArgs.Object);
                        }
                        else if (sessionContext.DeviceEventArgs is DataEventArgs)
                        {
                            DataEventArgs dataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;

                            returnValue = new PosCheckScannerV1_3.CheckScannerEvent();

                            // Without requested properties the client gets a plain DataEvent.
                            // Otherwise it gets a DataContainedEvent carrying each named
                            // property's value, read from the device at poll time.
                            if (sessionContext.EventRequestProperties == null)
                            {
                                returnValue.DataEvent = new PosCheckScannerV1_3.DataEvent();
                                returnValue.DataEvent.Source = sessionContext.Device.ToString();
                                returnValue.DataEvent.EventID = dataEventArgs.EventId;
                                returnValue.DataEvent.TimeStamp = dataEventArgs.TimeStamp;
                                returnValue.DataEvent.Status = dataEventArgs.Status;
                            }
                            else
                            {
                                PosCheckScanner device = ConcretizationDevice(sessionContext.Device);

                                // プロパティ情報を構築する
                                Type type = device.GetType();
                                PosCheckScannerV1_3.ParameterList parameters = new PosCheckScannerV1_3.ParameterList();

                                foreach (string property in sessionContext.EventRequestProperties)
                                {
                                    // Type.GetProperty returns null for a name the device type
                                    // lacks. The resulting exception is logged and rethrown by the
                                    // outer catch.
                                    object value
                                        = type.GetProperty(property).GetValue(device, null);
                                    parameters.Add(property, value);
                                }

                                returnValue.DataContainedEvent = new PosCheckScannerV1_3.DataContainedEvent();

                                returnValue.DataContainedEvent.Source = sessionContext.Device.ToString();
                                returnValue.DataContainedEvent.EventID = dataEventArgs.EventId;
                                returnValue.DataContainedEvent.TimeStamp = dataEventArgs.TimeStamp;
                                returnValue.DataContainedEvent.Status = dataEventArgs.Status;

                                returnValue.DataContainedEvent.Parameters = parameters;
                            }
                        }
                        else if (sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                        {
                            DeviceErrorEventArgs deviceErrorEventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                            returnValue = new PosCheckScannerV1_3.CheckScannerEvent();

                            returnValue.ErrorEvent = new PosCheckScannerV1_3.ErrorEvent();

                            returnValue.ErrorEvent.Source = sessionContext.Device.ToString();
                            returnValue.ErrorEvent.EventID = deviceErrorEventArgs.EventId;
                            returnValue.ErrorEvent.TimeStamp = deviceErrorEventArgs.TimeStamp;
                            // Code, locus and response are translated through EventConvert, while
                            // ErrorCodeExtended is copied as it is.
                            returnValue.ErrorEvent.ErrorCode = (PosCheckScannerV1_3.ErrorCode)EventConvert[deviceErrorEventArgs.ErrorCode];
                            returnValue.ErrorEvent.ErrorCodeExtended = deviceErrorEventArgs.ErrorCodeExtended;
                            returnValue.ErrorEvent.ErrorLocus = (PosCheckScannerV1_3.ErrorLocus)EventConvert[deviceErrorEventArgs.ErrorLocus];
                            returnValue.ErrorEvent.ErrorResponse = (PosCheckScannerV1_3.ErrorResponse)EventConvert[deviceErrorEventArgs.ErrorResponse];
                        }
                        else if (sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                        {
                            OutputCompleteEventArgs outputCompleteEventArgs = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
                            // An output-complete event returns a CheckScannerEvent with no event
                            // member filled.
                            returnValue = new PosCheckScannerV1_3.CheckScannerEvent();

                        }
                        else if (sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                        {
                            StatusUpdateEventArgs statusUpdateEventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                            returnValue = new PosCheckScannerV1_3.CheckScannerEvent();

                            returnValue.StatusUpdateEvent = new PosCheckScannerV1_3.StatusUpdateEvent();

                            returnValue.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                            returnValue.StatusUpdateEvent.EventID = statusUpdateEventArgs.EventId;
                            returnValue.StatusUpdateEvent.TimeStamp = statusUpdateEventArgs.TimeStamp;
                            returnValue.StatusUpdateEvent.Status = statusUpdateEventArgs.Status;
                        }
                        else
                        {
                            // Any other args type, including TransitionEventArgs, ends in this
                            // NoExist FaultException. The outer catch logs and rethrows it, and
                            // the finally block still resets IsPollingNow.
                            throw new FaultException<PosCheckScannerV1_3.UposException>(
                                new PosCheckScannerV1_3.UposException()
                                {
                                    ErrorCode = PosCheckScannerV1_3.ErrorCode.NoExist
                                }, "Invalid Device Event type.", new FaultCode("Server"));
                        }
                    }

                    // Returning inside the try still runs the finally block below.
                    return returnValue;
                }
                finally
                {
                    // IsPollingNow is cleared on every exit, including the FaultExceptions thrown
                    // above.
                    sessionContext.IsPollingNow = false;

                    if (index == 1)
                    {
                        // Only a poll that was displaced signals PreviousPollForUPOSEventEnded.
                        // This releases the newer poll waiting in the handover above.
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }

            }
            catch (Exception exception)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                // Exceptions are logged and rethrown unchanged, so the client receives the
                // FaultException.
                throw;

            }
        }

        /// <summary>
        /// バス型の応用アプリケーションから、返答が存在する場合の排他、イベントの応答時に使用するメソッドです。
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, PosCheckScannerV1_3.CheckScannerEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // クライアント登録型の場合 - Exception
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Same rule as in PollForUPOSEvent: responses are accepted only from sessions
                    // without a consumer port.
                    throw new FaultException<PosCheckScannerV1_3.UposException>(
                        new PosCheckScannerV1_3.UposException()
                        {
                            ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                        }, "bi-direction mode.", new FaultCode("Server"));
                }

                //==========
                // Eventと同期処理が行われているかどうかの検証をします。
                if (Response.DirectIOEventResponse != null)
                {
                    // Response members are checked in a fixed order, and the first non-null one
                    // wins. For example, a response carrying both DirectIOEventResponse and
                    // ErrorEventResponse is handled as DirectIO only. Each branch first requires
                    // the pending DeviceEventArgs to be of the matching type, then requires the
                    // EventIDs to match.
                    DirectIOEventArgs args = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    if (args == null)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.DirectIOEventResponse.EventID != args.EventId)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid EventID.", new FaultCode("Server"));
                    }

                    // Stored for SessionContext_ServiceDirectIOEvent, which copies Data and
                    // converts Obj after its wait returns.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    // A plain DataEventResponse is validated but stores nothing.
                    DataEventArgs args = sessionContext.DeviceEventArgs as DataEventArgs;
                    if (args == null)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.DataEventResponse.EventID != args.EventId)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    // A DataContainedEventResponse is matched against the same DataEventArgs as a
                    // plain data response; only its two flags are kept.
                    DataEventArgs args = sessionContext.DeviceEventArgs as DataEventArgs;
                    if (args == null)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.DataContainedEventResponse.EventID != args.EventId)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid EventID.", new FaultCode("Server"));
                    }

                    // Read by SessionContext_ServiceDataEvent after its wait, which applies them
                    // only when the session has EventRequestProperties.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    // The error response is stored as the V1_3 enum, and
                    // SessionContext_ServiceErrorEvent converts it through EventConvert.
                    DeviceErrorEventArgs args = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                    if (args == null)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.ErrorEventResponse.EventID != args.EventId)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid EventID.", new FaultCode("Server"));
                    }

                    // ここでエラー応答を通知します。
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    // Like a plain data response, a status update response is only checked.
                    StatusUpdateEventArgs args = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                    if (args == null)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid Operation.", new FaultCode("Server"));
                    }

                    if (Response.StatusUpdateEventResponse.EventID != args.EventId)
                    {
                        throw new FaultException<PosCheckScannerV1_3.UposException>(
                            new PosCheckScannerV1_3.UposException()
                            {
                                ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                            }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    // A response with every member null is rejected.
                    throw new FaultException<PosCheckScannerV1_3.UposException>(
                        new PosCheckScannerV1_3.UposException()
                        {
                            ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                        }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }

                //==========
                // イベント処理正常終了を通知する。
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception exception)
            {
                // A FaultException thrown above skips the signal at the end of the try, so the
                // device thread keeps waiting until EventResponseTimeout. Within that time, the
                // client can call again with a response that passes the checks.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw;

            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// Adds nothing to the base class's disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        #region overrideSubroutine

        /// <summary>
        /// SessionIDの検証をします。
        /// </summary>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // The format is checked first through IsValidSessionID, then existence is checked in
            // the direction set by throwWhenExistId. With true, the id must not be registered yet;
            // with false, it must be. Example: an id already in use fails with Duplicated
            // sessionID when the flag is true, and passes when it is false.
            if (!this.IsValidSessionID(consumerID))
            {
                throw new FaultException<PosCheckScannerV1_3.UposException>(
                    new PosCheckScannerV1_3.UposException()
                    {
                        ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                    }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                if (this.IsExistSession(consumerID))
                {
                    throw new FaultException<PosCheckScannerV1_3.UposException>(
                        new PosCheckScannerV1_3.UposException()
                        {
                            ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                        }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (!this.IsExistSession(consumerID))
                {
                    throw new FaultException<PosCheckScannerV1_3.UposException>(
                        new PosCheckScannerV1_3.UposException()
                        {
                            ErrorCode = PosCheckScannerV1_3.ErrorCode.Extended
                        }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is frozen, closed and detached first. Only then does CloseSessionBase
            // receive the session and this class's data, direct IO, error, output complete and
            // status update handlers; the last argument is null.
            this.DisposeDevice(sessionContext);

            base.CloseSessionBase(sessionContext, this.SessionContext_ServiceDataEvent, this.SessionContext_ServiceDirectIOEvent, this.SessionContext_ServiceErrorEvent, this.SessionContext_ServiceOutputCompleteEvent, this.SessionContext_ServiceStatusUpdateEvent, null);
        }

        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // With no device there is nothing to close, and DeleteAsyncTemporaryFiles is not
            // reached either.
            if (sessionContext.Device == null)
            {
                return;
            }

            PosCheckScanner currentDevice = ConcretizationDevice(sessionContext.Device);

            // A device already in the Closed state keeps its handlers and its Device reference;
            // only the temporary files are deleted.
            if (currentDevice.State != ControlState.Closed)
            {
                // With FreezeEvents set, UnifiedPOS holds new events. After the handlers already
                // running return, none start before Close.
                currentDevice.FreezeEvents = true;

                // イベントのdispose作業待ち合わせ
                this.WaitForEventHandlerReturned(sessionContext);

                currentDevice.Close();

                // Detached after Close; these four device events are the only ones removed here.
                currentDevice.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                currentDevice.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                currentDevice.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                currentDevice.DataEvent -= sessionContext.DeviceDataEventHandler;

                // Clearing Device makes later ConcretizationDevice calls for this session throw
                // the Closed PosControlException.
                sessionContext.Device = null;
            }

            // Runs whether or not the device needed closing, as long as the session had a device.
            this.DeleteAsyncTemporaryFiles(sessionContext);
        }

        protected virtual PosCheckScanner ConcretizationDevice(PosDevice device)
        {
            // A session without a device is reported to the client as a Closed fault: the
            // operations' catch maps this PosControlException to it.
            if (device == null)
            {
                throw new PosControlException("Closed", ErrorCode.Closed);
            }

            // The as cast yields null, rather than throwing, when the device is not a CheckScanner
            // control.
            return device as PosCheckScanner;
        }

        /// <summary>
        /// マージスレッドからのイベント通知でDeviceDisable型の恩恵を再現させるようにしたOverrideメソッドです。
        /// </summary>
        protected virtual UnifiedPOS.CheckScannerEvents.V1_3.CheckScannerEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Returns null when the stored port object does not implement the V1_3
            // CheckScannerEvents contract. In the pushers, the next member access then throws, and
            // the error is logged without a retry.
            return deviceEvent as UnifiedPOS.CheckScannerEvents.V1_3.CheckScannerEvent;
        }

        #endregion
    }
}
