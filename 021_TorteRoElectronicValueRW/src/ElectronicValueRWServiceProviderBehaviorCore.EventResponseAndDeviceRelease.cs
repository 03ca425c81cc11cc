/*
 * Lets a remote consumer of an ElectronicValueRW device answer device events, tears down a
 * session's device, and reads or writes BinaryConversion on it. SetEventResponse is for sessions
 * without a consumer event port. It checks the reply against the event args held in the session
 * context, by type and by EventID. It stores any reply data there, then signals
 * SetEventResponseCalled. DisposeDevice freezes events and waits for running handlers before
 * closing the device and detaching its handlers. Property access runs on the session's device
 * worker thread, and PosControlException is turned into a UposException fault.
 */
using System;
using System.ServiceModel;
using System.Reflection;

using Microsoft.PointOfService;

using TorteRo.Common;
using UnifiedPOS.ElectronicValueRW.V1_3;

using ErrorCode = UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode;
using ControlState = Microsoft.PointOfService.ControlState;

namespace TorteRo.ElectronicValueRW
{
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, IDisposable
    {
		#region UnifiedPOS.ElectronicValueRW.ElectronicValueRW パブリックメソッド

        /// <summary>
        /// Only the first non-null member of Response is handled, checked in this order: DirectIO,
        /// Data, DataContained, Error, OutputComplete, StatusUpdate. Every check failure raises an
        /// Illegal fault. A null Response fails on the first property access, and that error is
        /// logged and rethrown by the catch below.
        /// </summary>
        public virtual void SetEventResponse(
            string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRWEventResponse Response)
        {
            try
            {
                // セッションコンテキストと動作状態の取得
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // バイ指向だったら
                if (sessionContext.ConsumerEventPort != null)
                {
                    // A session that has a consumer event port is in bi-directional mode, so a
                    // response sent through this call is refused there.
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }

				// イベントタイプに対応した処理
				if (Response.DirectIOEventResponse != null)
				{
					// The held event args must be of the type this response answers. For example,
					// a DirectIO response while DataEventArgs is held gives "Invalid Operation.",
					// as does a response when no event args are held.
					var posEventArgs = sessionContext.DeviceEventArgs as DirectIOEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.DirectIOEventResponse.EventID != posEventArgs.EventId)
					{
						// The EventID must equal the held event's EventId, so a reply to an
						// earlier or later event is rejected.
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

					// 受け取り
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.DataEventResponse != null)
				{
					// Data and DataContained responses both need DataEventArgs. A plain Data
					// response stores nothing and only leads to the Signal below.
					var posEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.DataEventResponse.EventID != posEventArgs.EventId)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}
				}
				else if (Response.DataContainedEventResponse != null)
				{
					var posEventArgs = sessionContext.DeviceEventArgs as DataEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.DataContainedEventResponse.EventID != posEventArgs.EventId)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

					// 受け取り
					sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
					// Both flags from the consumer's reply are copied into the session context,
					// where the side waiting on SetEventResponseCalled can read them.
					sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
				}
				else if (Response.ErrorEventResponse != null)
				{
					// The error reply is stored in DeviceEventResponse, the same slot that
					// DirectIO replies use for their data.
					var posEventArgs = sessionContext.DeviceEventArgs as DeviceErrorEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.ErrorEventResponse.EventID != posEventArgs.EventId)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}

					// 受け取り
					sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
				}
				else if (Response.OutputCompleteEventResponse != null)
				{
					// OutputComplete and StatusUpdate replies carry nothing to store. They are
					// only validated before the signal.
					var posEventArgs = sessionContext.DeviceEventArgs as OutputCompleteEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.OutputCompleteEventResponse.EventID != posEventArgs.EventId)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					var posEventArgs = sessionContext.DeviceEventArgs as StatusUpdateEventArgs;
					if (posEventArgs == null)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
					}

					// イベントIDチェック
					if (Response.StatusUpdateEventResponse.EventID != posEventArgs.EventId)
					{
						throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
					}
				}
				else
				{
					// A Response with every member null is refused, and no signal is sent.
					throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
				}

                // SetEventResponseが呼ばれたことを通知
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                // Any exception thrown above, including the validation faults, skips the Signal
                // call. It is logged and rethrown unchanged, so the waiting side is not released
                // by a rejected response.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// リソース解放
        /// </summary>
        public override void Dispose()
        {
            // Adds no cleanup of its own and only delegates to the base class.
            base.Dispose();
        }

        #endregion

        #region バリデーションメソッド

        /// <summary>
        /// SessionID関連のバリデーション
        /// </summary>
        /// <param name="consumerID">ConsumerID</param>
        /// <param name="throwWhenExistId">trueの場合は、存在する場合に例外。falseの場合は存在しない場合に例外。</param>
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // 無効なSessionIDチェック
            if (!IsValidSessionID(consumerID))
            {
                // The ID format is checked before session existence, so a malformed ID always gets
                // "Invalid sessionID." whatever the flag.
                throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }

            // セッションの有無
            if (throwWhenExistId)
            {
                // trueの場合は、存在する場合に例外
                if (IsExistSession(consumerID))
                {
                    // With throwWhenExistId true, an ID that already has a session is refused.
                    // With false, the else branch refuses an ID that has none.
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                // falseの場合は、存在しない場合に例外
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UposException>(new UposException() { ErrorCode = ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        #endregion

        #region 各種リソース解放メソッド

		// リソース解放
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			//デバイスの解放
			DisposeDevice(sessionContext);

			//デバイス共通のセッションリソース解放。サブ側でフックするイベントは第2引数を指定すること
			base.CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent, SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent, SessionContext_ServiceStatusUpdateEvent, SessionContext_ServiceTransitionEvent);
		}

        /// <summary>
        /// デバイス解放処理 
        /// </summary>
        /// <param name="sessionContext">SessionID</param>
        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
			// Returns early when there is no device. ConcretizationDevice would otherwise throw a
			// Closed PosControlException on the null device.
			if (sessionContext.Device == null)
			{
				return;
			}

            var device = ConcretizationDevice(sessionContext.Device);
            // A device already in Closed state is skipped entirely. In that case Device stays set
            // and the temporary files are not deleted.
            if (device.State != ControlState.Closed)
            {
                // Freezing events comes before the wait, so no new events are delivered while the
                // pending handlers are being drained.
                device.FreezeEvents = true;

                // 待っているイベント処理を終了させるためにここでデバイスの解放を実施
                WaitForEventHandlerReturned(sessionContext);

                // デバイスOpenしていたら解放
                device.Close();

                // Removing an event handler needs the same delegate instances that were attached.
                // That is why the session context keeps each handler.
                device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
                device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
                device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                device.DataEvent -= sessionContext.DeviceDataEventHandler;
                device.TransitionEvent -= sessionContext.DeviceTransitionEventHandler;

                // 関連リソースのデータを消しとく
                sessionContext.Device = null;

                // 非同期実行用の一時ファイル削除
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

		//型変換メソッド
		protected virtual Microsoft.PointOfService.ElectronicValueRW ConcretizationDevice(PosDevice device)
		{
			// A null device is reported as the Closed error code, matching how a closed device
			// responds to access.
			if (device == null)
			{
    			throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
     		}

            // The `as` cast returns null for a device of any other type instead of throwing.
            return device as Microsoft.PointOfService.ElectronicValueRW;
		}

		//型変換メソッド
		protected virtual UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
            // Returns null when the object does not implement the ElectronicValueRW event
            // contract.
            return deviceEvent as UnifiedPOS.ElectronicValueRWEvents.V1_3.ElectronicValueRWEvent;
		}

        #endregion

		#region プロパティ

        /// <summary>
        /// ConsumerID生成
        /// </summary>
        /// <returns>生成したConsumerID</returns>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.GenerateConsumerID()
        {
             // Explicit interface implementation, so the service contract exposes the base class's
             // ConsumerID generator.
             return base.GenerateConsumerID();
        }

		
		/// <summary>BinaryConversion</summary>
		public int GetBinaryConversion(string consumerID)
		{
			// binaryConversion starts at 0 and is written inside the delegate through the captured
			// local. The method then returns that local after ExecuteOnWorkerThread.
			try
			{
				// デバイス取得
				int binaryConversion = 0;
				var sessionContext = GetSessionContext(consumerID);
				// The device is touched only inside this delegate, on the session's DeviceThread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// デバイスアクセス

					// レスポンスへセット
					binaryConversion = GetLegacyBinaryConversion(sessionContext);
				});

				// レスポンスを返却
				return binaryConversion;
			}
			catch (PosControlException posEx)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
				// The POS for .NET error code is mapped to the UPOS ErrorCode through the Convert
				// table, and ErrorCodeExtended and the message are kept. Unlike the validation
				// faults, no FaultCode is given.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// Any other exception, including faults from GetSessionContext, is logged and
				// rethrown unchanged.
				throw;
			}
		}
		
		/// <summary>BinaryConversion</summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{
				// デバイスプロセス実行待ち合わせ
				var sessionContext = GetSessionContext(consumerID);
				// Follows the same worker-thread and error-translation pattern as
				// GetBinaryConversion, with no value to return.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate() {
					// デバイスアクセス
					SetLegacyBinaryConversion(sessionContext, binaryConversion);
				});
			}
			catch (PosControlException posEx)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
				// Same mapping as the getter, so both accessors report device errors with
				// identical fault contents.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[posEx.ErrorCode], ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
        }

        #endregion

        #region "Private method helper"

        /// <summary>
        /// Used by GetBinaryConversion on the worker thread.
        /// </summary>
        private int GetLegacyBinaryConversion(ISessionContext sessionContext)
        {
            int returnValue;

            // Only a legacy service object is read through ILegacyControlObject. Any other device
            // reports 0 without being accessed.
            if (sessionContext.IsLegacySO)
            {
                // The enum value is cast to int for the service contract.
                returnValue = (int)((ILegacyControlObject)(sessionContext.Device)).BinaryConversion;
            }
            else
            {
                returnValue = 0;
            }

            return returnValue;
        }

        /// <summary>
        /// Used by SetBinaryConversion on the worker thread.
        /// </summary>
        private void SetLegacyBinaryConversion(ISessionContext sessionContext, int binaryConversion)
        {
            // For a non-legacy device the write is silently ignored. For a legacy one the int is
            // cast to BinaryConversion without any range check, so any int value is passed
            // through.
            if (sessionContext.IsLegacySO)
            {
                ((ILegacyControlObject)(sessionContext.Device)).BinaryConversion = (BinaryConversion)binaryConversion;
            }
        }

        #endregion
    }
}
