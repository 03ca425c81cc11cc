using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.PointOfService;
using System.ServiceModel;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
using System.Collections;

namespace TorteRo.Common
{
    /// <summary>
    /// WS-POS 프로바이더의 공통 동작(세션 관리, 장치 열기, 세션 정리)을 정의하는 추상 베이스 클래스
    /// </summary>
    public abstract class ServiceProviderBehavior : IDisposable
    {
        // Default Value of Configurable values
        protected const int ProviderSessionTimeoutDefaultValue = 180;                // 세션이 만료되는 시간 (초)
        protected const int ProviderSessionTimeoutCheckPeriodDefaultValue = 1;       // 세션 만료 체크 주기 (초)
        protected const int ProviderLongPollingTimeoutDefaultValue = -1;             // UPOS 이벤트를 폴링하기 위해서 프로바이더가 대기하는 시간 (밀리초), -1이면 무한대기

        // OPOS_SUE 에서 사용되는 상수 값
        protected const int OPOS_SUE_UF_COMPLETE = 2200;						// Firmware Update Complete. EventSource Properties: EventNumber, ResultCode.
        protected const int OPOS_SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;				// Firmware Update Complete, but Unable to Restore Device. EventSource Properties: EventNumber, ResultCode.
        protected const int OPOS_SUE_UF_FAILED_DEV_OK = 2201;					// Firmware Update Failed, Device Operable. EventSource Properties: EventNumber, ResultCode.
        protected const int OPOS_SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;				// Firmware Update Failed, Device Inoperable. EventSource Properties: EventNumber, ResultCode.
        protected const int OPOS_SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;				// Firmware Update Failed, Device in Boot State. EventSource Properties: EventNumber, ResultCode.
        protected const int OPOS_SUE_UF_FAILED_DEV_UNKNOWN = 2204;					// Firmware Update Failed, Device State Unknown. EventSource Properties: EventNumber, ResultCode.

        // OPOS BinaryConversion 에서 사용되는 상수 값
        protected const int OPOS_BC_NONE = 0;						// OPOS BinaryConversion 관련
        protected const int OPOS_BC_NIBBLE = 1;						// OPOS BinaryConversion 관련
        protected const int OPOS_BC_DECIMAL = 2;						// OPOS BinaryConversion 관련


        /// <summary>
        /// 로그 기록
        /// </summary>
        private ILog _log;

        /// <summary>
        /// 세션 라이프사이클 관리
        /// </summary>
        private ISessionManager _sessionManager;

        /// <summary>
        /// 세션 강제 종료용 타이머
        /// </summary>
        private System.Threading.Timer _keepAliveTimer;

        /// <summary>
        /// 컨슈머 ID를 검사하여 예외 발생시킴
        /// </summary>
        /// <param name="id"></param>
        protected abstract void ValidateSessionID(string id, bool throwWhenExistId = false);

        /// <summary>
        /// 세션 컨텍스트 정리
        /// </summary>
        /// <param name="sessionContext"></param>
        protected abstract void CloseSessionResources(ISessionContext sessionContext);

        #region 프로바이더에서 UPOS 이벤트를 전달 받은 후 해당 클라이언트로 전달하기 위한 이벤트 핸들러 추상멤버 선언

        protected abstract void SessionContext_ServiceDataEvent(object sender, DataEventArgs e);
        protected abstract void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e);
        protected abstract void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e);
        protected abstract void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e);
        protected abstract void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e);
        protected abstract void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e);

        #endregion

        /// <summary>
        /// 프로바이더 베이스 Protected Constructor
        /// </summary>
        protected ServiceProviderBehavior()
        {
        }

        /// <summary>
        /// 프로바이더 베이스 Constructor
        /// </summary>
        /// <param name="providerSessionTimeoutCheckPeriod">세션 관리를 위해 SessionTimeout 을 체크하는 주기 (초)</param>
        public ServiceProviderBehavior(int providerSessionTimeoutCheckPeriod)
        {
            _log = LogFactory.CreateLogInstance();
            _sessionManager = SessionManagerFactory.CreateSessionManagerInstance(_log);

            // The first check runs one second after construction, then every
            // providerSessionTimeoutCheckPeriod seconds; a period of 1 gives a 1000 ms interval.
            // The parameterless constructor never creates the timer, the log or the session
            // manager.
            _keepAliveTimer = new System.Threading.Timer(
                new System.Threading.TimerCallback(ServiceProvider_KeepAliveCheck),
                this, 1000, providerSessionTimeoutCheckPeriod * 1000);
        }

        #region 프로바이더에서 세션을 생성할 때 사용

        /// <summary>
        /// 세션 신규 생성 (Open 시)
        /// </summary>
        /// <param name="consumerID">새 컨슈머 ID(세션 ID)</param>
        /// <param name="comsumerEventPort">컨슈머 이벤트 리스닝 포트</param>
        /// <returns></returns>
        protected ISessionContext CreateSessionContext(string consumerID,
            object comsumerEventPort)
        {
            // Rejects a consumer ID that already has a session; the new context is created with no
            // device and no device name, and is not registered here, so callers must still call
            // AddSession.
            if (_sessionManager.IsExistSession(consumerID))
                throw new PosControlException("Session Already Opened.", ErrorCode.Illegal, 0);

            return SessionContextFactory.CreateSessionContextInstance(consumerID, null, comsumerEventPort, this._log, null);
        }

        /// <summary>
        /// 세션 컨택스트 객체에 Pos 장치 인스턴스를 생성하여 부여. 연결할 물리 장치 이름을 받으면 WS-POS 네임 규칙 짱 사용
        /// </summary>
        /// <param name="sessionContext">Device 속성에 PosDevice를 할당받을 SessionContext 인스턴스</param>
        /// <param name="deviceTypeName">연결할 물리 장치 이름 (ex 'MSR')</param>
        /// <param name="deviceName">물리 장치의 네임 규칙(ex 'ARTS-KR-MSR')</param>
        protected void OpenDeviceInSessionContext(ISessionContext sessionContext, string deviceTypeName, string deviceName)
        {
            DeviceInfo deviceInfo = null;
            PosExplorer posExplorer;
            PosDevice targetDevice;
            DeviceCollection deviceCollection;
            ILegacyControlObject legacyObject;

            // An empty device name falls back to the type name, so "MSR" with "" looks up a device
            // named "MSR". A null name is not replaced.
            if (deviceName == "")
                deviceName = deviceTypeName;

            LogWriteLineMessage(MethodBase.GetCurrentMethod(),
                string.Format("WS-POS 1.3 WCF Service Open : Service Type = {0} : Device Name = {1}", this.GetType().FullName, deviceName));

            // A context that already holds a device is left unchanged, so repeated opens do not
            // create a second instance.
            if (sessionContext.Device != null)
                return;

            try
            {
                posExplorer = new PosExplorer();
                deviceInfo = posExplorer.GetDevice(deviceTypeName, deviceName);

                if (deviceInfo != null)
                {
                    sessionContext.Device = posExplorer.CreateInstance(deviceInfo);
                    sessionContext.IsLegacySO = sessionContext.Device is ILegacyControlObject;
                }
                else // 없을 경우 
                {
                    // When the lookup by name fails, every device of the type whose service object
                    // name matches is instantiated; if several match, the last one wins and the
                    // earlier instances are dropped.
                    targetDevice = null;
                    deviceCollection = posExplorer.GetDevices(deviceTypeName);
                    foreach (DeviceInfo di in deviceCollection)
                    {
                        if (di.ServiceObjectName == deviceName)    // 장치 이름이 같은 장치만 생성
                        {
                            targetDevice = posExplorer.CreateInstance(di);
                        }
                    }

                    if (targetDevice == null)
                    {
                        throw new ArgumentException("wrong device name : " + deviceName + " it can't create instance.");
                    }

                    sessionContext.Device = targetDevice;
                    // Legacy status is worked out here for the fallback path, as it is for a
                    // device found by the direct lookup.
                    sessionContext.IsLegacySO = false;
                    try
                    {
                        // The cast throws InvalidCastException for non-legacy devices, which the
                        // empty catch swallows, leaving IsLegacySO false.
                        legacyObject = (ILegacyControlObject)targetDevice;
                        sessionContext.IsLegacySO = true;
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so callers still see the failure after it
                // is recorded.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// 컨슈머 ID 로 세션컨텍스트 객체 얻기
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected ISessionContext GetSessionContext(string id, bool throwWhenExistId = false)
        {
            // This overload runs ValidateSessionID first, so an invalid ID throws before the
            // lookup.
            ValidateSessionID(id, throwWhenExistId);
            return _sessionManager.GetSessionContext(id);
        }

        /// <summary>
        /// 컨슈머 ID 로 세션컨텍스트 객체 얻기
        /// </summary>
        /// <param name="consumerID"></param>
        /// <returns></returns>
        protected ISessionContext GetSessionContext(string consumerID)
        {

            // This overload skips ValidateSessionID and returns whatever the session manager gives
            // for the ID.
            return _sessionManager.GetSessionContext(consumerID);
        }

        /// <summary>
        /// 현재 활성화된 세션 ID (컨슈머 ID) 목록
        /// </summary>
        /// <returns></returns>
        protected ICollection<string> GetAllSessionIDs()
        {
            return _sessionManager.GetAllSessionIDs();
        }

        /// <summary>
        /// 컨슈머 ID 로 세션 제거
        /// </summary>
        /// <param name="consumerID"></param>
        protected void RemoveSessionContext(string consumerID)
        {
            _sessionManager.RemoveSessionContext(consumerID);
        }

        /// <summary>
        /// consumerID를 MD5 알고리즘으로 해시
        /// </summary>
        /// <param name="consumerID"></param>
        /// <returns></returns>
        protected string EncryptConsumerID(string consumerID)
        {
            // Consumer ID 를 MD5 알고리즘으로 해시
            byte[] consumerIDOriginalBytes = System.Text.Encoding.Unicode.GetBytes(consumerID);
            // Hashes the UTF-16 bytes of the ID, so the result differs from an MD5 of the same
            // text encoded as UTF-8.
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] md5HashedBytes = md5.ComputeHash(consumerIDOriginalBytes);

            // 해시된 바이트 배열을 16진수 스트링으로 변환
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < md5HashedBytes.Length; i++)
            {
                // Two uppercase hex digits per byte, so the 16-byte MD5 hash always becomes a
                // 32-character string.
                sb.AppendFormat("{0:X2}", md5HashedBytes[i]);
            }

            return sb.ToString();
        }


        protected bool IsExistSession(string consumerID)
        {
            return _sessionManager.IsExistSession(consumerID);
        }

        protected bool IsValidSessionID(string consumerID)
        {
            return _sessionManager.IsValidSessionID(consumerID);
        }


        /// <summary>
        /// 프로바이더와 UPOS 장치에 대한 세션 추가
        /// </summary>
        /// <param name="consumerID"></param>
        /// <param name="sessionContext"></param>
        protected void AddSession(string consumerID, ISessionContext sessionContext)
        {
            _sessionManager.AddSession(consumerID, sessionContext);
        }

        #endregion

        /// <summary>
        /// 프로바이더에서 KeepAlive 체크를 일정 주기마다 수행하는 작업
        /// </summary>
        /// <param name="o"></param>
        protected void ServiceProvider_KeepAliveCheck(object o)
        {
            try
            {
                // Only sessions whose keep-alive has expired are removed here; each one's
                // resources are closed after it has left the manager.
                IEnumerable<ISessionContext> contextList = RemoveTimeoutSessionContext(false);

                if (contextList != null)
                    foreach (ISessionContext context in contextList)
                        CloseSessionResources(context);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so one failing cleanup does not escape
                // the timer thread; the remaining contexts in that run are skipped until the next
                // tick.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);

            }
        }

        /// <summary>
        /// 프로바이더 세션 타임아웃 시간(초) 반환
        /// </summary>
        /// <param name="consumerID"></param>
        /// <returns></returns>
        public virtual int GetProviderSessionTimeout(string consumerID)
        {
            ISessionContext sessionContext = GetSessionContext(consumerID);
            return sessionContext.ProviderSessionTimeout;
        }

        /// <summary>
        /// 프로바이더 세션 타임아웃 시간 초기화
        /// </summary>
        /// <param name="ConsumerID"></param>
        public virtual void KeepAlive(string ConsumerID)
        {
            // The returned context is discarded; the lookup itself is relied on to refresh the
            // keep-alive time.
            GetSessionContext(ConsumerID);    // KeepAliveTime 을 갱신해줌
        }

        #region Common methods (They use by other method in this class & Provider class)

        /// <summary>
        /// 컨슈머 ID 자동 생성
        /// </summary>
        /// <returns>생성된 컨슈머 ID 문자열</returns>
        public string GenerateConsumerID()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 베이스 Close
        /// </summary>
        /// <param name="sessionContext"></param>
        /// <param name="serviceDataEventHandler"></param>
        /// <param name="serviceDirectIOEventHandler"></param>
        /// <param name="serviceErrorEventHandler"></param>
        /// <param name="serviceOutputCompleteEventHandler"></param>
        /// <param name="serviceStatusUpdateEventHandler"></param>
        /// <param name="serviceTransitionEventHandler"></param>
        protected virtual void CloseSessionBase(ISessionContext sessionContext,
            EventHandler<DataEventArgs> serviceDataEventHandler,
            EventHandler<DirectIOEventArgs> serviceDirectIOEventHandler,
            EventHandler<DeviceErrorEventArgs> serviceErrorEventHandler,
            EventHandler<OutputCompleteEventArgs> serviceOutputCompleteEventHandler,
            EventHandler<StatusUpdateEventArgs> serviceStatusUpdateEventHandler,
            EventHandler<TransitionEventArgs> serviceTransitionEventHandler = null)
        {
            // 이벤트 핸들러 제거
            if (serviceDataEventHandler != null)
            {
                // Handlers are detached first, so device events stop reaching the client before
                // its channel is closed.
                sessionContext.ServiceDataEvent -= serviceDataEventHandler;
            }

            if (serviceDirectIOEventHandler != null)
            {
                sessionContext.ServiceDirectIOEvent -= serviceDirectIOEventHandler;
            }

            if (serviceErrorEventHandler != null)
            {
                sessionContext.ServiceErrorEvent -= serviceErrorEventHandler;
            }

            if (serviceOutputCompleteEventHandler != null)
            {
                sessionContext.ServiceOutputCompleteEvent -= serviceOutputCompleteEventHandler;
            }

            if (serviceStatusUpdateEventHandler != null)
            {
                sessionContext.ServiceStatusUpdateEvent -= serviceStatusUpdateEventHandler;
            }

            if (serviceTransitionEventHandler != null)
            {
                sessionContext.ServiceTransitionEvent -= serviceTransitionEventHandler;
            }

            // 컨슈머 이벤트 리스너 채널 해제
            if (sessionContext.ConsumerEventPort != null)
            {
                (sessionContext.ConsumerEventPort as IClientChannel).Close();
                (sessionContext.ConsumerEventPort as IClientChannel).Dispose();
            }
            else
            {
                // In polling mode a pending poll is woken and given up to EventPollingTimeout to
                // finish before its wait handles are disposed.
                if (sessionContext.IsPollingNow)
                {
                    sessionContext.OtherPollForUPOSEventCalled.Signal();
                    sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                }

                //리소스 정리
                sessionContext.DeviceEventHappened.Dispose();
                // These handles are disposed only in polling mode; with a duplex event port they
                // stay alive.
                sessionContext.SetEventResponseCalled.Dispose();
                sessionContext.OtherPollForUPOSEventCalled.Dispose();
                sessionContext.PreviousPollForUPOSEventEnded.Dispose();
            }

            // 프린터 파일 물리적 삭제
            DeleteAsyncTemporaryFiles(sessionContext);

            //디바이스 스레드 핸들 정리
            sessionContext.DeviceThread.Dispose();

            // IsClosed is set only after every step has succeeded; an exception earlier leaves it
            // false.
            sessionContext.IsClosed = true;
        }

        /// <summary>
        /// WS-POS 의 Close() 에 해당. 세션 리소스를 정리하고 세션을 제거
        /// </summary>
        /// <param name="consumerID"></param>
        protected virtual void Close(string consumerID)
        {
            try
            {
                // Resources are closed before the session is removed; if closing throws, the
                // session stays registered and the exception is rethrown.
                ISessionContext sessionContext = GetSessionContext(consumerID);
                CloseSessionResources(sessionContext);
                RemoveSessionContext(consumerID);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// KeepAlive 타임아웃이 지난 세션 컨텍스트 삭제
        /// </summary>
        /// <param name="all">true 이면 타임아웃이 지나지 않아도 삭제 (프로바이더 종료시)</param>
        protected IEnumerable<ISessionContext> RemoveTimeoutSessionContext(bool all)
        {
            return _sessionManager.RemoveTimeoutSessionContext(all);
        }

        #endregion

        #region Log writing method

        /// <summary>
        /// 로그 출력
        /// </summary>
        /// <param name="currentMethod"></param>
        /// <param name="message"></param>
        protected virtual void LogWriteLineMessage(MethodBase currentMethod, string message)
        {
            _log.LogWriteLineMessage(currentMethod, message);
        }

        /// <summary>
        /// 예외로그 출력
        /// </summary>
        /// <param name="currentMethod"></param>
        /// <param name="ex"></param>
        protected virtual void LogWriteLineException(MethodBase currentMethod, Exception ex)
        {
            _log.LogWriteLineException(currentMethod, ex);
        }

        /// <summary>
        /// 예외로그 출력
        /// </summary>
        /// <param name="currentMethod"></param>
        /// <param name="ex"></param>
        /// <param name="message"></param>
        protected virtual void LogWriteLineException(MethodBase currentMethod, Exception ex, string message)
        {
            _log.LogWriteLineException(currentMethod, ex, message);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// IDisposable.Dispose 구현
        /// </summary>
        public virtual void Dispose()
        {
            // Every remaining session is closed regardless of timeout, and the manager is cleared
            // so a second Dispose skips this block.
            if (_sessionManager != null)
            {
                // 남아있는 모든 세션 컨텍스트를 강제로 삭제
                IEnumerable<ISessionContext> contextList = _sessionManager.RemoveTimeoutSessionContext(true);

                if (contextList != null)
                    foreach (ISessionContext context in contextList)
                        CloseSessionResources(context);

                _sessionManager = null;
            }

            if (_keepAliveTimer != null)
            {
                // The timer is disposed after the sessions are closed, so a callback could still
                // be running while this happens.
                _keepAliveTimer.Dispose();
                _keepAliveTimer = null;
            }
        }

        #endregion

        #region 이스케이프 관련 메서드

        /// <summary>
        /// UniCode 이스케이프 시퀀스 처리 (ex. \t -> \u0009)
        /// </summary>
        /// <param name="data">이스케이프 시퀀스가 있는 문자열</param>
        /// <returns>이스케이프된 문자열</returns>
        protected virtual string ProcessEscapeSequence(string data)
        {
            Regex regex = new Regex(@"\\u([0-9a-fA-F]{4})|(\\\\)|(\\n)|(\\r)|(\\t)|(\\f)|(\\b)",
                RegexOptions.Compiled);
            Match match = regex.Match(data);

            StringBuilder sb = new StringBuilder();
            int sourceIndex = 0;

            while (match.Success)
            {
                // The text between the previous match and this one is copied unchanged.
                sb.Append(data.Substring(sourceIndex, match.Index - sourceIndex));

                if (match.Groups[1].Length > 0)
                {
                    sb.Append(Convert.ToChar(Convert.ToInt32(match.Groups[1].Value, 16)));
                }
                else if (match.Groups[2].Length > 0)
                {
                    sb.Append("\\");
                }
                else if (match.Groups[3].Length > 0)
                {
                    sb.Append("\n");
                }
                else if (match.Groups[4].Length > 0)
                {
                    sb.Append("\r");
                }
                else if (match.Groups[5].Length > 0)
                {
                    sb.Append("\t");
                }
                else if (match.Groups[6].Length > 0)
                {
                    sb.Append("\f");
                }
                else if (match.Groups[7].Length > 0)
                {
                    sb.Append("\b");
                }

                sourceIndex = match.Index + match.Length;
                match = match.NextMatch();
            }

            // The tail after the last match is appended; if nothing matched, the whole input is
            // returned.
            sb.Append(data.Substring(sourceIndex));

            return sb.ToString();
        }

        #endregion

        #region 프린터에서 비동기 인쇄 요청시 전송된 파일들 닫힐 때 제거

        /// <summary>
        /// 프린터에서 비동기 인쇄 요청시 전송된 파일들 닫힐 때 제거
        /// </summary>
        /// <param name="sessionContext"></param>
        protected virtual void DeleteAsyncTemporaryFiles(ISessionContext sessionContext)
        {
            IList<string> deviceFileList = new List<string>();

            #region 프린터 파일 물리적 삭제

            // Names are collected first and removed after the loop, because removing during the
            // foreach would break the enumeration.
            foreach (string fileName in sessionContext.TempFileNamesForDeleteWhenCloseDevice)
            {
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    // A name is recorded only if deletion did not throw; names that are already
                    // missing also count as done. Files that failed stay listed for a later
                    // attempt.
                    deviceFileList.Add(fileName);
                }
                catch (Exception ex)
                {
                    _log.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                }
            }

            #endregion

            #region TempFileNamesForDeleteWhenCloseDevice 상태 업데이트

            foreach (string fileName in deviceFileList)
            {
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Remove(fileName);
            }

            #endregion
        }

        #endregion

        #region 이벤트 처리 시 프로바이더에서 클라이언트로 Duplex 방식으로 UPOS 이벤트를 보낼 때 클라이언트에서 이벤트 처리 완료한 후 리턴 될 때까지 기다리는 메서드

        /// <summary>
        /// 이벤트 처리 시 프로바이더에서 클라이언트로 Duplex 방식으로 UPOS 이벤트를 보낼 때 
        /// 클라이언트에서 이벤트 처리 완료한 후 리턴 될 때까지 기다리는 메서드
        /// </summary>
        /// <param name="sessionContext">클라이언트의 이벤트 핸들러 종료를 확인할 세션이 저장된 컨텍스트 객체</param>
        protected virtual void WaitForEventHandlerReturned(ISessionContext sessionContext)
        {
            // Only while an event handler is running: in polling mode the handler waiting on
            // SetEventResponseCalled is released; in duplex mode the consumer's channel is closed.
            if (sessionContext.UPOSEventHandlingOnGoing)
            {
                if (sessionContext.ConsumerEventPort == null)
                {
                    sessionContext.SetEventResponseCalled.Signal();
                }
                else
                {
                    if ((sessionContext.ConsumerEventPort as IClientChannel).State != CommunicationState.Closed)  // 컨슈머 이벤트 리스너 채널이 닫히지 않은 경우 채널을 닫음
                    {
                        (sessionContext.ConsumerEventPort as IClientChannel).Close();
                    }
                }
            }

            // Busy-waits, yielding the thread each turn, until event handling finishes; there is
            // no timeout.
            while (sessionContext.UPOSEventHandlingOnGoing)
            {
                Thread.Sleep(0);
            }
            // A fixed 100 ms pause runs after the handling flag clears, even if it was already
            // clear.
            Thread.Sleep(100);
        }

        #endregion

        #region Escape sequence converting
        /// <summary> WS-POS 표준에 정의된 형태로 문자열을 변환
        /// <para>기본 구현은 문자열을 그대로 반환합니다.</para>
        /// </summary>
        /// <param name="isLegacySO">레거시 객체 여부</param>
        /// <param name="codePageConversion">코드페이지 변환 사용 여부</param>
        /// <param name="bin">문자열</param>
        /// <returns></returns>
        protected virtual string ConvertARTSBinaryToString(bool isLegacySO, bool codePageConversion, string bin)
        {
            // The default passes the text through unchanged; derived providers override this to
            // apply ARTS and code page rules.
            return bin;
        }

        /// <summary> 일반 문자열을 ARTS Binary 형식으로 바꿈
        /// <para>기본 구현은 문자열을 그대로 반환합니다.</para>
        /// </summary>
        /// <param name="str">문자열</param>
        /// <returns></returns>
        protected virtual string ConvertStringToARTSBinary(bool isLegacySO, bool codePageConversion, string str)
        {
            return str;
        }

        /// <summary> Legacy OPOS 장치에 WSPOS Bytes 를 어떻게 변환해서 보낼 지 결정합니다.
        /// <para>기본 구현은 Bytes 를 그대로 반환합니다.</para>
        /// </summary>
        /// <param name="isLegacySO">해당 Device 가 Legacy</param>
        /// <param name="wsposBytes">WS-POS Host 로 부터 온 Bytes (Unicode encoding)</param>
        /// <returns>Legacy OPOS 객체 / UPOS 객체가 받을 Bytes</returns>
        protected virtual byte[] ConvertWSPOSBytesToDeviceBytes(bool isLegacySO, bool codePageConversion, byte[] wsposBytes)
        {
            // The default does no code page conversion and returns the same array instance.
            return wsposBytes;
        }

        /// <summary> Legacy OPOS 장치에서 받은 Bytes 를 WSPOS Bytes 로 어떻게 변환할 지 결정합니다.
        /// <para>기본 구현은 Bytes 를 그대로 반환합니다.</para>
        /// </summary>
        /// <param name="isLegacySO">해당 Device 가 Legacy</param>
        /// <param name="deviceBytes">Legacy OPOS 객체 / UPOS 객체가 보낸 Bytes</param>
        /// <returns> WS-POS Host 로 보낼 Bytes (Unicode encoding)</returns>
        protected virtual byte[] ConvertDeviceBytesToWSPOSBytes(bool isLegacySO, bool codePageConversion, byte[] deviceBytes)
        {
            return deviceBytes;
        }
        #endregion
    }
}
