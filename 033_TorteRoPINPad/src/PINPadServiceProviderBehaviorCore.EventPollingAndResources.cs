/*
 * Lets a consumer that has no event callback port pull PIN pad device events and answer them, and
 * also handles session checks, device teardown and the BinaryConversion property. PollForUPOSEvent
 * waits on the session's DeviceEventHappened signal and turns the stored DeviceEventArgs into one
 * PINPadEvent variant. SetEventResponse checks a reply against that same stored DeviceEventArgs,
 * keeps the reply values in the session, then signals SetEventResponseCalled. A second poll on one
 * session cancels the first through OtherPollForUPOSEventCalled and waits for
 * PreviousPollForUPOSEventEnded. DisposeDevice freezes events, waits for handlers, closes the
 * device and unhooks its handlers, and CloseSessionResources calls it before CloseSessionBase.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using UnifiedPOS.PINPad.V1_3;
using TorteRo.Common;
using Microsoft.PointOfService;
using ErrorCode = UnifiedPOS.PINPad.V1_3.ErrorCode;
using ErrorLocus = UnifiedPOS.PINPad.V1_3.ErrorLocus;
using ErrorResponse = UnifiedPOS.PINPad.V1_3.ErrorResponse;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad, IDisposable
    {
        #region public

        #region PINPad IF

        /// <summary>
        /// Returns null when the wait ends without a device event, and otherwise one PINPadEvent
        /// with a single variant filled from sessionContext.DeviceEventArgs. Every exception is
        /// logged and rethrown, so FaultExceptions reach the caller as built.
        /// </summary>
        public virtual UnifiedPOS.PINPad.V1_3.PINPadEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Polling is refused with an Illegal fault for any session that has a
                // ConsumerEventPort. Only sessions without a port use this poll and answer path.
                if(null != sessionContext.ConsumerEventPort)
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = ErrorCode.Illegal },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }

                lock(sessionContext)
                {
                    // When a poll is already waiting, signalling OtherPollForUPOSEventCalled makes
                    // its WaitForAny return index 1. That poll then returns null and signals
                    // PreviousPollForUPOSEventEnded in its finally block. Example: poll A waits,
                    // poll B arrives and signals, A returns null, and B's Wait is released. B
                    // waits at most EventPollingTimeout in any case.
                    if(sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }

                // The flag is set before the wait so that a later poll takes the cancel path
                // above.
                sessionContext.IsPollingNow = true;
                // 何らかのデバイスイベント引数がセットされるのを待つ
                int waitIndex = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[]
                    { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled }, sessionContext.EventPollingTimeout);
                try
                {
                    // Any index other than 0 gives a null result with no event. Index 1 also sends
                    // the ended signal in the finally block.
                    if(0 != waitIndex)
                    {
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null; // タイムアウトにつき処理不能
                    }

                    // The variant is chosen from the runtime type of the stored event args, and
                    // the type tests run in this order. The args are only read here, never
                    // cleared.
                    if(sessionContext.DeviceEventArgs is DirectIOEventArgs)
                    {
                        // DirectIOEventArgs のときの処理
                        DirectIOEventArgs DirectIOEventArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;

                        UnifiedPOS.PINPad.V1_3.PINPadEvent pinPadEvent = new UnifiedPOS.PINPad.V1_3.PINPadEvent();
                        pinPadEvent.DirectIOEvent = new UnifiedPOS.PINPad.V1_3.DirectIOEvent();

                        // Source is the device's ToString text, as in every variant below.
                        pinPadEvent.DirectIOEvent.Source= sessionContext.Device.ToString();
                        pinPadEvent.DirectIOEvent.EventID = DirectIOEventArgs.EventId;
                        pinPadEvent.DirectIOEvent.TimeStamp = DirectIOEventArgs.TimeStamp;
                        pinPadEvent.DirectIOEvent.EventNumber = DirectIOEventArgs.EventNumber;
                        pinPadEvent.DirectIOEvent.Data = DirectIOEventArgs.Data;
                        // The event's Object is cast to String, then converted with the session's
                        // IsLegacySO and CodePageConversion settings. A non-string Object makes
                        // the cast throw, which the outer catch logs and rethrows.
                        pinPadEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (String)DirectIOEventArgs.Object);

                        return pinPadEvent;
                    }
                    else if(sessionContext.DeviceEventArgs is DataEventArgs)
                    {
                        // DataEventArgs のときの処理
                        DataEventArgs dataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;

                        UnifiedPOS.PINPad.V1_3.PINPadEvent pinPadEvent = new UnifiedPOS.PINPad.V1_3.PINPadEvent();

                        // enableDataEventProperties が指定されていないときは、DataEvent を通知する
                        if(null == sessionContext.EventRequestProperties)
                        {
                            // No property names were requested, so a plain DataEvent carries only
                            // the IDs, timestamp and status.
                            pinPadEvent.DataEvent = new UnifiedPOS.PINPad.V1_3.DataEvent();

                            pinPadEvent.DataEvent.Source = sessionContext.Device.ToString();
                            pinPadEvent.DataEvent.EventID = dataEventArgs.EventId;
                            pinPadEvent.DataEvent.TimeStamp = dataEventArgs.TimeStamp;
                            pinPadEvent.DataEvent.Status = dataEventArgs.Status;
                        }
                        else
                        {
                            // Requested names turn the event into a DataContainedEvent that also
                            // carries the named property values from the concrete PinPad.
                            PinPad pinPad = ConcretizationDevice(sessionContext.Device);
                            Type pinPadType = pinPad.GetType();

                            ParameterList parameters = new ParameterList();
                            // Each name in EventRequestProperties is read by reflection from the
                            // concrete PinPad when the poll runs. The values are therefore the
                            // current ones, not a snapshot taken when the event fired. Every name
                            // is a public property of the PinPad type: SetEventRequestProperties
                            // refuses any other.
                            foreach(string property in sessionContext.EventRequestProperties)
                            {
                                PropertyInfo info = pinPadType.GetProperty(property);

                                object value = info.GetValue(pinPad, null);

                                // Parameters are added in the order the names appear in
                                // EventRequestProperties.
                                parameters.Add(property, value);
                            }

                            // DataContainedEvent is filled in place of DataEvent, so the consumer
                            // gets exactly one of the two.
                            pinPadEvent.DataContainedEvent = new UnifiedPOS.PINPad.V1_3.DataContainedEvent();

                            pinPadEvent.DataContainedEvent.Source = sessionContext.Device.ToString();
                            pinPadEvent.DataContainedEvent.EventID = dataEventArgs.EventId;
                            pinPadEvent.DataContainedEvent.TimeStamp = dataEventArgs.TimeStamp;
                            pinPadEvent.DataContainedEvent.Status = dataEventArgs.Status;
                            pinPadEvent.DataContainedEvent.Parameters = parameters;
                        }

                        return pinPadEvent;
                    }
                    else if(sessionContext.DeviceEventArgs is DeviceErrorEventArgs)
                    {
                        // DeviceErrorEventHandler のときの処理
                        DeviceErrorEventArgs DeviceErrorEventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;

                        UnifiedPOS.PINPad.V1_3.PINPadEvent PINPadEvent = new UnifiedPOS.PINPad.V1_3.PINPadEvent();
                        PINPadEvent.ErrorEvent = new UnifiedPOS.PINPad.V1_3.ErrorEvent();

                        PINPadEvent.ErrorEvent.Source = sessionContext.Device.ToString();
                        PINPadEvent.ErrorEvent.EventID = DeviceErrorEventArgs.EventId;
                        PINPadEvent.ErrorEvent.TimeStamp = DeviceErrorEventArgs.TimeStamp;
                        // EventConvert maps each library error value to its UnifiedPOS
                        // counterpart. The mapped value is then cast to the UnifiedPOS enum type.
                        // ErrorCodeExtended passes through unchanged.
                        PINPadEvent.ErrorEvent.ErrorCode = (ErrorCode)EventConvert[DeviceErrorEventArgs.ErrorCode];
                        PINPadEvent.ErrorEvent.ErrorCodeExtended = DeviceErrorEventArgs.ErrorCodeExtended;
                        PINPadEvent.ErrorEvent.ErrorLocus = (ErrorLocus)EventConvert[DeviceErrorEventArgs.ErrorLocus];
                        PINPadEvent.ErrorEvent.ErrorResponse = (ErrorResponse)EventConvert[DeviceErrorEventArgs.ErrorResponse];

                        return PINPadEvent;
                    }
                    else if(sessionContext.DeviceEventArgs is OutputCompleteEventArgs)
                    {
                        // 非同期処理用
                        // OutputCompleteEventHandler のときの処理
                        OutputCompleteEventArgs OutputCompleteEventArgs = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;

                        // An output complete event is returned as a PINPadEvent with no variant
                        // filled in.
                        UnifiedPOS.PINPad.V1_3.PINPadEvent PINPadEvent = new UnifiedPOS.PINPad.V1_3.PINPadEvent();

                        return PINPadEvent;
                    }
                    else if(sessionContext.DeviceEventArgs is StatusUpdateEventArgs)
                    {
                        // StatusUpdateEventHandler のときの処理
                        StatusUpdateEventArgs StatusUpdateEventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;

                        UnifiedPOS.PINPad.V1_3.PINPadEvent PINPadEvent = new UnifiedPOS.PINPad.V1_3.PINPadEvent();
                        PINPadEvent.StatusUpdateEvent = new UnifiedPOS.PINPad.V1_3.StatusUpdateEvent();

                        PINPadEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        PINPadEvent.StatusUpdateEvent.EventID = StatusUpdateEventArgs.EventId;
                        PINPadEvent.StatusUpdateEvent.TimeStamp = StatusUpdateEventArgs.TimeStamp;
                        PINPadEvent.StatusUpdateEvent.Status = StatusUpdateEventArgs.Status;

                        return PINPadEvent;
                    }
                    else
                    {
                        // An unrecognised args type ends the poll with a Failure fault. The
                        // finally block still clears the polling flag.
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = ErrorCode.Failure },
                            "Invalid Device Event type.",
                            new FaultCode("Server"));
                    }
                }
                finally
                {
                    // This block runs on every exit after the wait, including the returns and the
                    // throws, so IsPollingNow is cleared each time. Only a poll cancelled with
                    // index 1 signals PreviousPollForUPOSEventEnded, because only then is a newer
                    // poll waiting for it.
                    sessionContext.IsPollingNow = false;
                    if(1 == waitIndex)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch(Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Validates the consumer's answer to the last polled event and keeps its values in the
        /// session for the device side. Only one response member is used: the first non-null one in
        /// the order DirectIO, Data, DataContained, Error, StatusUpdate.
        /// </summary>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.PINPad.V1_3.PINPadEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                if(null != sessionContext.ConsumerEventPort)
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = ErrorCode.Illegal },
                        "bi-direction mode.",
                        new FaultCode("Server"));
                }

                // A DirectIO response takes priority, so any other member set on the same Response
                // is ignored.
                if(null != Response.DirectIOEventResponse)
                {
                    // Each branch needs two things: the stored args must be the matching type, and
                    // the EventID must equal the stored event's ID. Otherwise the branch throws an
                    // Illegal fault and SetEventResponseCalled is not signalled.
                    DirectIOEventArgs DirectIOEventArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
                    if(null == DirectIOEventArgs)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = ErrorCode.Illegal },
                            "Invalid Operation.",
                            new FaultCode("Server"));
                    }
                    if(Response.DirectIOEventResponse.EventID != DirectIOEventArgs.EventId)
                    {
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = ErrorCode.Illegal },
                            "Invalid EventID.",
                            new FaultCode("Server"));
                    }
                    // The DirectIO reply data becomes the session's DeviceEventResponse.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else
                {
                    // A plain DataEvent reply is only checked, and stores nothing.
                    if(null != Response.DataEventResponse)
                    {
                        DataEventArgs DataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
                        if(null == DataEventArgs)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid Operation.",
                                new FaultCode("Server"));
                        }
                        if(Response.DataEventResponse.EventID != DataEventArgs.EventId)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid EventID.",
                                new FaultCode("Server"));
                        }
                    }
                    else if(null != Response.DataContainedEventResponse)
                    {
                        // A DataContainedEvent reply is checked against DataEventArgs too, because
                        // PollForUPOSEvent builds that variant from DataEventArgs.
                        DataEventArgs DataEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
                        if(null == DataEventArgs)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid Operation.",
                                new FaultCode("Server"));
                        }
                        if(Response.DataContainedEventResponse.EventID != DataEventArgs.EventId)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid EventID.",
                                new FaultCode("Server"));
                        }

                        // These two flags are copied to the session unchanged. This branch does
                        // not set DeviceEventResponse.
                        sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                        sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                    }
                    else if(null != Response.ErrorEventResponse)
                    {
                        DeviceErrorEventArgs DeviceErrorEventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
                        if(null == DeviceErrorEventArgs)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid Operation.",
                                new FaultCode("Server"));
                        }
                        if(Response.ErrorEventResponse.EventID != DeviceErrorEventArgs.EventId)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid EventID.",
                                new FaultCode("Server"));
                        }
                        // The consumer's chosen ErrorResponse becomes the session's
                        // DeviceEventResponse.
                        sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                    }
                    else if(null != Response.StatusUpdateEventResponse)
                    {
                        StatusUpdateEventArgs StatusUpdateEventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
                        if(null == StatusUpdateEventArgs)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid Operation.",
                                new FaultCode("Server"));
                        }
                        // A status update reply is only checked against the stored event's ID, and
                        // stores nothing.
                        if(Response.StatusUpdateEventResponse.EventID != StatusUpdateEventArgs.EventId)
                        {
                            throw new FaultException<UposException>(
                                new UposException() { ErrorCode = ErrorCode.Illegal },
                                "Invalid EventID.",
                                new FaultCode("Server"));
                        }
                    }
                    else
                    {
                        // A Response with no member set is refused as Illegal.
                        throw new FaultException<UposException>(
                            new UposException() { ErrorCode = ErrorCode.Illegal },
                            "Invalid EventResponse argument.",
                            new FaultCode("Server"));
                    }
                }

                // Reached only after a branch has passed its checks, so the signal means a valid
                // answer has been recorded.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch(Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
        #endregion

        #region protected

        /// <summary>
        /// SessionIDの有効性を確認する
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="throwWhenExistId">セッションが既に存在するときに例外を送出するならtrue</param>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // The format check comes first. Then throwWhenExistId picks which existence rule
            // applies: true requires that no session with this ID exists yet, and false requires
            // one to exist. Example: an ID that is already open fails with "Duplicated sessionID"
            // when true, and passes when false.
            if(!IsValidSessionID(consumerID))
            {
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = ErrorCode.Illegal },
                    "Invalid sessionID.",
                    new FaultCode("Server"));
            }
            if(throwWhenExistId)
            {
                if(IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = ErrorCode.Illegal },
                        "Duplicated sessionID.",
                        new FaultCode("Server"));
                }
            }
            else
            {
                if(!IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(
                        new UposException() { ErrorCode = ErrorCode.Illegal },
                        "Not Active sessionID.",
                        new FaultCode("Server"));
                }
            }
        }

        /// <summary>
        /// SessionContextが保持するリソースを解放する
        /// </summary>
        /// <param name="sessionContext"></param>
        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is closed before CloseSessionBase runs. The transition handler slot is
            // passed as null, as OpenSession hooks no transition handler.
            DisposeDevice(sessionContext);
            // The five SessionContext_Service* handlers of this class are passed in the base
            // method's handler slots, with null in the last slot.
            base.CloseSessionBase(
                sessionContext,
                SessionContext_ServiceDataEvent,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null);  // TransitionEventHandler
        }

        /// <summary>
        /// デバイスのイベントハンドラの登録解除などデバイスリソースの解放などを行う
        /// </summary>
        /// <param name="sessionContext"></param>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // A session whose device was never created, or was already released, is left as it is.
            // That makes repeated calls harmless.
            if(null == sessionContext.Device)
            {// 未作成
                return;
            }
            PinPad pinPad = ConcretizationDevice(sessionContext.Device);
            // A device already in the Closed state is not closed again, and its handlers are not
            // unhooked here.
            if(Microsoft.PointOfService.ControlState.Closed == pinPad.State)
            {// デバイスはクローズ済み
                return;
            }

            // ほかのスレッドにてデバイスイベントを実行されないようフラグを立てる
            pinPad.FreezeEvents = true;
            // Events are frozen first and running handlers are awaited before Close. No handler is
            // then working on the device while it closes.
            WaitForEventHandlerReturned(sessionContext);

            pinPad.Close();
            // Each removal builds a new delegate over the same handler the session holds. Removal
            // still works because .NET delegates with the same target and method compare equal.
            pinPad.DirectIOEvent -= new Microsoft.PointOfService.DirectIOEventHandler(sessionContext.DeviceDirectIOEventHandler);
            pinPad.ErrorEvent -= new Microsoft.PointOfService.DeviceErrorEventHandler(sessionContext.DeviceErrorEventHandler);
            pinPad.StatusUpdateEvent -= new Microsoft.PointOfService.StatusUpdateEventHandler(sessionContext.DeviceStatusUpdateEventHandler);
            pinPad.DataEvent -= new Microsoft.PointOfService.DataEventHandler(sessionContext.DeviceDataEventHandler);
            // Clearing Device makes later DisposeDevice calls return early. It also makes
            // ConcretizationDevice throw a Closed PosControlException.
            sessionContext.Device = null;

            // Temporary files are deleted only on the path that actually closes the device.
            DeleteAsyncTemporaryFiles(sessionContext);
        }

        /// <summary>
        /// 引数をデバイスクラスの具象クラスにキャストしたものを返す
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        protected virtual PinPad ConcretizationDevice(PosDevice device)
        {
            // A missing device is reported as a Closed PosControlException. The property accessors
            // below turn that into a UposException fault.
            if(null == device)
            {
                throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The as cast gives null when the device is some other PosDevice type.
            return device as Microsoft.PointOfService.PinPad;
        }

        /// <summary>
        /// 引数をPollForUPOSEventの戻り値の具象クラスにキャストしたものを返す
        /// </summary>
        /// <param name="deviceEvent"></param>
        /// <returns></returns>
        protected virtual UnifiedPOS.PINPadEvents.V1_3.PINPadEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Gives null when the object is not a PINPadEvents PINPadEvent.
            return deviceEvent as UnifiedPOS.PINPadEvents.V1_3.PINPadEvent;
        }

        #endregion ProtectedPropMethodName

        #region public

        #region PINPad IF

        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                // The delegate writes into this captured local. It stays 0 unless the delegate has
                // run before the return below.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);
                // The device property is read inside the session's DeviceThread worker, not on the
                // calling thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
                        PinPad pinPad = ConcretizationDevice(sessionContext.Device);
                        value = (int)pinPad.BinaryConversion;
                    }
                );
                return value;
            }
            catch(PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Convert maps the library error code to the UnifiedPOS code, and
                // ErrorCodeExtended and the message are kept. Other exceptions are logged and
                // rethrown unchanged.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
                    ex.Message);
            }
            catch(Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate
                    {
                        PinPad pinPad = ConcretizationDevice(sessionContext.Device);
                        // The int is cast straight to the BinaryConversion enum, and the device
                        // property setter receives that value.
                        pinPad.BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                );
            }
            catch(PosControlException ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The same PosControlException mapping as in GetBinaryConversion applies here.
                throw new FaultException<UposException>(
                    new UposException() { ErrorCode = (UnifiedPOS.PINPad.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended },
                    ex.Message);
            }
            catch(Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion

        #endregion
    }
}
