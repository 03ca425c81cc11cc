/*
 * Forwards events raised by a POS for .NET point-card device to the remote consumer's WS-POS event
 * endpoint held in the session context. There is one Notify method each for data, direct I/O,
 * error, output-complete and status-update events. Each one resolves the consumer event port,
 * calls the matching operation and, where the consumer replies, writes the reply back into the
 * event arguments so the device sees the consumer's decision. A TimeoutException or
 * EndpointNotFoundException is retried once a second until delivery succeeds or the session
 * closes; any other exception ends the attempt without notifying. PointCardRWService hosts all
 * this as one shared WCF instance that accepts concurrent calls.
 */
namespace TorteRo.PointCardRW
{
    using System;
    using System.Linq;
    using System.Security;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Reflection;
    using System.Configuration;
    using System.Threading;
    using UnifiedPOS.PointCardRW.V1_3;
    using UnifiedPOS.PointCardRWEvents.V1_3;
    using Microsoft.PointOfService;
    using TorteRo.Common;

    /// <summary>
    ///   C'PointCardRWServiceProviderBehaviorCore' est la définition de classe pour WSPOSPointCardRWServiceProviderBehavior.exe.
    /// </summary>
    public partial class PointCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW
    {
        /// <summary>
        /// イベントの変換
        /// </summary>
        /// <param name="e"></param>
        private void NotifyDataEvent(ISessionContext sessionContext, DataEventArgs e)
        {
            #region フォーマット変換登録イベント内 引数の構造変更に伴う引数の追加

            // A null session means no consumer is attached, so the data event is dropped and the
            // device's properties are left as they are.
            if (sessionContext != null)
            {
                // ワイルドカードによるEndPoint.ConsumerAddressの補正
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent consumerEventPortEx = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                // There is no retry count, only a one-second pause between attempts, so this loop
                // holds the calling thread until delivery succeeds, the session closes, or a
                // different exception is thrown.
                var isRetry = false;
                do
                {
                    // The try block covers both the property reads and the remote call, so an
                    // exception from either one goes through the same retry test below.
                    try
                    {
                        // コンシューマーのノーティフィケイションに成功した場合は、ループを抜ける
                        if (sessionContext.EventRequestProperties != null)
                        {
                            // The device is resolved from the session on every attempt, so a retry
                            // reads the property values fresh instead of reusing those from the
                            // failed attempt.
                            var provider = ConcretizationDevice(sessionContext.Device);

                            // Reflection uses the runtime type of the resolved provider, so
                            // properties declared on the concrete device class can be found as
                            // well as those on its base types.
                            Type type = provider.GetType();
                            // プロパティ参照クラス
                            var parameterList = new UnifiedPOS.PointCardRWEvents.V1_3.ParameterList();

                            // プロパティ参照クラス取得
                            foreach (var name in sessionContext.EventRequestProperties)
                            {
                                // SetEventRequestProperties stores only names of public properties
                                // of the device, so GetProperty finds each.
                                var value = type.GetProperty(name).GetValue(provider, null);
                                // Entries are added in the order of EventRequestProperties, so the
                                // consumer receives the requested values in the order it asked for
                                // them.
                                parameterList.Add(name, value);
                            }

                            // When the consumer has asked for properties, the data values travel
                            // with the event itself, and the reply carries two flags that say what
                            // to do to the device afterwards.
                            var retValue = consumerEventPortEx.DataContainedEvent(sessionContext.ConsumerID,
                                sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, parameterList);
                            // 戻り値にてPropatyの設定を許可するとき
                            if (retValue.CallClearInputProperties)
                            {
                                // The consumer decides in its reply whether the input buffered on
                                // the device is cleared now that the consumer has its values.
                                provider.ClearInputProperties();
                            }
                            // 戻り値にてDataEventの許可を行う時
                            if (retValue.SetDataEventEnabled)
                            {
                                // Re-enabling here lets the device deliver its next data event
                                // without the consumer sending a separate call to set
                                // DataEventEnabled.
                                provider.DataEventEnabled = true;
                            }
                        }
                        else
                        {
                            // With no requested properties, only the event header is sent and no
                            // reply is read, so the device's input properties and DataEventEnabled
                            // are left alone.
                            consumerEventPortEx.DataEvent(sessionContext.ConsumerID,
                                                      sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                        // イベントノーティフィケイションループ終了
                        break;
                    }
                    catch (Exception exc)
                    {
                        // 自パスの処理結果が「TimeoutException」Ｏｒ「EndpointNotFoundException」の時
                        if (exc is TimeoutException || exc is EndpointNotFoundException)
                        {
                            // isRetry is never set back to false, so after the first timeout the
                            // loop ends only through one of the breaks.
                            isRetry = true;

                            // セッションが閉じられていれば、通知処理を終わる。
                            if (sessionContext.IsClosed)
                            {
                                // Logged once, when the closed session is found, and the event is
                                // then given up.
                                this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }

                            // そうでなければリトライする。
                            this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            // The pause runs on the thread that raised the event, so other work on
                            // that thread waits too.
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            // 自パスの処理結果以外はループ終了
                            break;
                        }
                    }
                } while (isRetry);
            }

            #endregion
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        private void NotifyDirectIOEvent(ISessionContext sessionContext, DirectIOEventArgs e)
        {
            #region フォーマット変換登録イベント内 引数の構造変更に伴う引数の追加
            // Without a session the direct I/O event is not sent, and e.Data and e.Object keep the
            // device's values.
            if (sessionContext != null)
            {
                // ワイルドカードによるEndPoint.ConsumerAddressの補正
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent consumerEventPortEx = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                // Same retry rules as the data event: only a timeout or an endpoint-not-found
                // exception leads to another attempt.
                bool isRetry = false;
                do
                {
                    try
                    {
                        // e.Object must be a string. Any other type throws here, falls into the
                        // non-retry branch, and the event is not sent.
                        var obj = (string)e.Object;

                        // イベントに含まれるデータのコードページ変換を実施する場合
                        var tmpObj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, obj);
                        // The conversion is repeated on each retry, and the session flags choose
                        // whether and how the string is changed before it reaches the consumer.
                        var ret = consumerEventPortEx.DirectIOEvent(sessionContext.ConsumerID,
                                                      sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, tmpObj);

                        // Dataはこのメソッド以外では更新されないのでここのみVB側と同様に個別で設定する
                        e.Data = ret.Data;

                        // イベントに含まれるデータのコードページ変換を実施する場合
                        e.Object = this.ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)ret.Obj);

                        //成功で抜ける
                        break;
                    }
                    catch (Exception exc)
                    {
                        // 自パスの処理結果が「TimeoutException」Ｏｒ「EndpointNotFoundException」の時
                        if (exc is TimeoutException || exc is EndpointNotFoundException)
                        {
                            // isRetry only keeps the loop going; the successful path leaves the
                            // loop by break.
                            isRetry = true;

                            // セッションが閉じられていれば、通知処理を終わる。
                            if (sessionContext.IsClosed)
                            {
                                this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                                break;
                            }
                            // そうでなければリトライする。
                            this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            // For any other exception, e keeps the values the device passed in.
                            break;
                        }
                    }
                } while (isRetry);
            }

            #endregion
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        private void NotifyErrorEvent(ISessionContext sessionContext, DeviceErrorEventArgs e)
        {
            #region フォーマット変換登録イベント内 引数のListによるソート

            // Without a session the error is not reported, and e.ErrorResponse stays at whatever
            // the device set.
            if (sessionContext != null)
            {
                // ワイルドカードによるEndPoint.ConsumerAddressの補正
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent consumerEventPortEx = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                // Retry rules match the other Notify methods. The closed-session exit here also
                // sets a response, shown below.
                bool isRetry = false;
                do
                {
                    try
                    {
                        // EventConvert is indexed by each POS for .NET enum value to get its
                        // WS-POS counterpart. ErrorCodeExtended is passed through unchanged
                        // because it is a plain number.
                        var ret = consumerEventPortEx.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                          e.EventId, e.TimeStamp, (UnifiedPOS.PointCardRWEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode],
                                          e.ErrorCodeExtended, (UnifiedPOS.PointCardRWEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
                                          (UnifiedPOS.PointCardRWEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // The consumer's chosen response is mapped back through EventConvert and
                        // overwrites e.ErrorResponse, which tells the device whether to retry,
                        // clear or keep the input.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[ret];
                        // 成功で抜ける
                        break;
                    }
                    catch (Exception exc)
                    {
                        // 自パスの処理結果が「TimeoutException」Ｏｒ「EndpointNotFoundException」の時
                        if (exc is TimeoutException || exc is EndpointNotFoundException)
                        {
                            isRetry = true;

                            // セッションが閉じられていれば、通知処理を終わる。
                            if (sessionContext.IsClosed)
                            {
                                // This branch is the only place that picks a response without
                                // hearing from the consumer.
                                this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                                // ラージデータソリューションでのデバイスのステータスがオフラインのときの対処
                                // NormalがErrorResponseに設定されクライアントのRETURNが行われないため、明示的にCoreForDotNetと同じ振る舞いとする
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                break;
                            }
                            // そうでなければリトライする。
                            this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            // Exceptions other than timeouts leave e.ErrorResponse as the device
                            // set it, with no forced Clear.
                            break;
                        }
                    }
                } while (isRetry);
            }

            #endregion
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        private void NotifyOutputCompleteEvent(ISessionContext sessionContext, OutputCompleteEventArgs e)
        {
            #region フォーマット変換登録イベント内 編集追加箇所
            // セッションコンテキストが持つコンシューマのエンドポイントにノーティフィケーションイベントを投げる
            // Without a session the completion notice is dropped.
            if (sessionContext != null)
            {
                // ワイルドカードによるEndPoint.ConsumerAddressの補正
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent consumerEventPortEx = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                // Retried under the same rules; the consumer's reply is not used.
                bool isRetry = false;
                do
                {
                    try
                    {
                        // OutputId lets the consumer match this completion to the asynchronous
                        // output request that started it.
                        consumerEventPortEx.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                          e.EventId, e.TimeStamp, e.OutputId);
                        
                        // 成功で抜ける
                        break;
                    }
                    catch (Exception exc)
                    {
                        // 自パスの処理結果が「TimeoutException」Ｏｒ「EndpointNotFoundException」の時
                        if (exc is TimeoutException || exc is EndpointNotFoundException)
                        {
                            isRetry = true;

                            // セッションが閉じられていれば、通知処理を終わる。
                            if (sessionContext.IsClosed)
                            {
                                this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");

                                break;
                            }
                            // そうでなければリトライする。
                            this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            break;
                        }
                    }
                } while (isRetry);
            }

            #endregion
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        private void NotifyStatusUpdateEvent(ISessionContext sessionContext, StatusUpdateEventArgs e)
        {
            #region フォーマット変換登録イベント内 編集追加箇所
            // セッションコンテキストが持つコンシューマのエンドポイントにノーティフィケーションイベントを投げる
            // Without a session the status change is dropped.
            if (sessionContext != null)
            {
                // ワイルドカードによるEndPoint.ConsumerAddressの補正
                UnifiedPOS.PointCardRWEvents.V1_3.PointCardRWEvent consumerEventPortEx = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                // Retried under the same rules as the other events.
                bool isRetry = false;

                do
                {
                    try
                    {
                        // e.Status is passed through without conversion, and nothing is read back
                        // from the consumer.
                        consumerEventPortEx.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(),
                                          e.EventId, e.TimeStamp, e.Status);

                        // 成功で抜ける
                        break;
                    }
                    catch (Exception exc)
                    {
                        // 自パスの処理結果が「TimeoutException」Ｏｒ「EndpointNotFoundException」の時
                        if (exc is TimeoutException || exc is EndpointNotFoundException)
                        {
                            // Set on the first timeout and never cleared, so a status update is
                            // sent until it gets through or the session closes.
                            isRetry = true;

                            // セッションが閉じられていれば、通知処理を終わる。
                            if (sessionContext.IsClosed)
                            {
                                this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            // そうでなければリトライする。
                            this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            // Any exception other than a timeout or a missing endpoint ends the
                            // attempt, and the status update is lost without being logged.
                            break;
                        }
                    }
                } while (isRetry);
            }

            #endregion
        }
    }


    /// <summary>
    ///   C'PointCardRWService' est la définition de classe pour WSPOSPointCardRWServiceProviderBehavior.exe.
    /// </summary>
    // 注意: [リファクター]メニューの [名前の変更] コマンドを使用すると、コード、svc および config ファイルで
    // このクラス名を同時に変更できます。
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/",
        InstanceContextMode = System.ServiceModel.InstanceContextMode.Single,
        ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public class PointCardRWService : PointCardRWServiceProviderBehaviorCore
    {
        /// <summary>
        /// デバイスコントロールの説明
        /// </summary>
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net PointCardRW Device";

        //3　ＵｎｉｆｉｅｄＰＯＳ固有クラスプロデューサモジュール 
        //3.2（１）プロバイダの生成および公開方法　
        //3.2.2 プロパティ
        private static UnifiedPOS.PointCardRW.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.PointCardRW.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 13,
            Build = 0
        };

        //1.3　ＵｎｉｆｉｅｄＰＯＳ固有ＷＳ－ＰＯＳリリース情報　
        //1.3.1.3　次期規格策定内容
        // 本次期規格はUnifiedＰＯＳ規格Ｖ１．１３準拠を前提とし、下記を追加は作成したものです。
        private static UnifiedPOS.PointCardRW.V1_3.UposVersion _wsposVersion = new UnifiedPOS.PointCardRW.V1_3.UposVersion()
        {
            Major = 1,
            Minor = 2,
            Build = 1
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointCardRWService() :
            base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
            (StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "PointCardRWService_ProviderSessionTimeoutCheckPeriod"))
                ? int.Parse(ConfigurationManager.AppSettings["PointCardRWService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }
    }
}
