using System;
using System.Reflection;
using System.ServiceModel;

using TorteRo.Common;
using Microsoft.PointOfService;
using UnifiedPOS.FiscalPrinter.V1_3;
using ErrorCode = UnifiedPOS.FiscalPrinter.V1_3.ErrorCode;

namespace TorteRo.FiscalPrinter
{
    #region Service Provider Behavior※

    /// <summary>
    /// Class that implements the FiscalPrinter 1.3 Interface FiscalPrinterServiceProviderBehavior
    /// This class contains the actual logic being performed by the sample.
    /// </summary>
    /// <remarks>The attributes applied such as implementation of the interface 1.3 contract
    /// ensures this class is exported as a service contract when integrated with
    /// the WCF plugin framework.</remarks>
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter
    {
        #region UnifiedPOSDevice Members 一括枠
        #endregion  //UnifiedPOSDevice Members 一括枠


        #region PublicMethods 一括枠
        #endregion  //PublicMethods 一括枠


        #region OPOSMethods 一括枠

        #region Item01.プロパティ取得メソッド
        #endregion // Item01.プロパティ取得メソッド

        #region Item02.その他のメソッド

        #region Item02-01.メソッド（省略）

        #endregion // Item02-01.メソッド（省略）

        #region Item02-02.メソッド

        #region Item02-02-01. メソッド名:GetCapPackageAdjustment(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPackageAdjustmentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPackageAdjustment取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPackageAdjustment(string ConsumerID)
        {
            // Every capability getter in this file follows the same shape: resolve the caller's
            // session, read one property on the device's worker thread, and turn device errors
            // into typed service faults. A change to this pattern should be made in all
            // twenty-five methods, or callers will see different fault behaviour depending on
            // which capability they ask for.
            try
            {
                // The session lookup sits inside the try block, so a lookup failure for an unknown
                // ConsumerID is logged under this method's name before it propagates.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The property is read inside the delegate so that it only touches the device
                // object on that device's worker thread. The captured local is the only channel
                // back to this thread, and the return below reads it after this call returns. If
                // the delegate were ever queued instead of completed before the call returns, the
                // caller would silently get the initial false rather than the device's answer.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPackageAdjustment; });
                // False is the default only when the delegate did not assign a value; when the
                // read succeeds, this is the device's own answer.
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                // GetCurrentMethod is evaluated here in the outer catch, so the log entry names
                // this getter, not the anonymous delegate that actually read the property.
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // The Microsoft.PointOfService error code is translated through the Convert table
                // into the contract's ErrorCode before it crosses the service boundary.
                // ErrorCodeExtended passes through unchanged, and the device message becomes the
                // fault reason. A library code with no entry in Convert will fail inside this
                // catch, so the caller would not receive this typed fault.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                // This handler must stay after the PosControlException handler: C# rejects a catch
                // for a base type placed before a catch for a derived type.
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // The exception is rethrown with "throw;" so the original stack trace survives. It
                // is not wrapped in FaultException<UposException>, so only POS control errors
                // reach the client as the typed contract fault.
                throw;
            }
        }
        #endregion  // Item02-02-01. メソッド名:GetCapPackageAdjustment(From IFiscalPrinter)


        #region Item02-02-02. メソッド名:GetCapPercentAdjustment(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPercentAdjustmentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPercentAdjustment取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPercentAdjustment(string ConsumerID)
        {
            // The method has the same structure as GetCapPackageAdjustment; only the property read
            // on the worker thread differs.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The property is read on the worker thread. The captured local is assigned there
                // and read back here once the call returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPercentAdjustment; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // Contract error codes come from the Convert table, never from a direct cast of
                // the library enum. The two enum types are separate and are bridged only through
                // that table.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A failure that is not a POS control error is rethrown unwrapped after logging.
                throw;
            }
        }
        #endregion  // Item02-02-02. メソッド名:GetCapPercentAdjustment(From IFiscalPrinter)


        #region Item02-02-03. メソッド名:GetCapPositiveAdjustment(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPositiveAdjustmentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPositiveAdjustment取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPositiveAdjustment(string ConsumerID)
        {
            try
            {
                // The session is resolved per call from ConsumerID. Nothing is cached between
                // getters, so each call sees the session's current FiscalPrinter.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The captured value is written on the worker thread and read back on the calling
                // thread after this returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPositiveAdjustment; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // The same mapping applies here: the error code goes through Convert, and the
                // extended code and message are passed through unchanged.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-03. メソッド名:GetCapPositiveAdjustment(From IFiscalPrinter)


        #region Item02-02-04. メソッド名:GetCapPositiveSubtotalAdjustment(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPositiveSubtotalAdjustmentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPositiveSubtotalAdjustment取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPositiveSubtotalAdjustment(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The property is read through the worker thread like every other capability here.
                // The device object is never touched directly from the service thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPositiveSubtotalAdjustment; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // The typed fault lets the client receive the UnifiedPOS error code and extended
                // code. A plain rethrow here would lose them.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-04. メソッド名:GetCapPositiveSubtotalAdjustment(From IFiscalPrinter)


        #region Item02-02-05. メソッド名:GetCapPostPreLine(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPostPreLineを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPostPreLine取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPostPreLine(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the device worker thread. False is returned only if the
                // delegate never assigned it.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPostPreLine; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error becomes a FaultException<UposException> carrying the converted
                // code.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-05. メソッド名:GetCapPostPreLine(From IFiscalPrinter)


        #region Item02-02-06. メソッド名:GetCapPowerLossReport(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPowerLossReportを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPowerLossReport取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPowerLossReport(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The property is read on the worker thread. The result returns through the
                // captured local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPowerLossReport; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A PosControlException is logged and then reissued as a contract fault; other
                // exceptions take the generic path below.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-06. メソッド名:GetCapPowerLossReport(From IFiscalPrinter)


        #region Item02-02-07. メソッド名:GetCapPredefinedPaymentLines(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapPredefinedPaymentLinesを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapPredefinedPaymentLines取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapPredefinedPaymentLines(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapPredefinedPaymentLines; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-07. メソッド名:GetCapPredefinedPaymentLines(From IFiscalPrinter)


        #region Item02-02-08. メソッド名:GetCapReceiptNotPaid(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapReceiptNotPaidを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapReceiptNotPaid取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapReceiptNotPaid(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapReceiptNotPaid; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-08. メソッド名:GetCapReceiptNotPaid(From IFiscalPrinter)


        #region Item02-02-09. メソッド名:GetCapRecEmptySensor(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapRecEmptySensorを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapRecEmptySensor取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapRecEmptySensor(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapRecEmptySensor; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-09. メソッド名:GetCapRecEmptySensor(From IFiscalPrinter)


        #region Item02-02-10. メソッド名:GetCapRecNearEndSensor(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapRecNearEndSensorを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapRecNearEndSensor取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapRecNearEndSensor(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapRecNearEndSensor; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-10. メソッド名:GetCapRecNearEndSensor(From IFiscalPrinter)


        #region Item02-02-11. メソッド名:GetCapRecPresent(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapRecPresentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapRecPresent取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapRecPresent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapRecPresent; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-11. メソッド名:GetCapRecPresent(From IFiscalPrinter)


        #region Item02-02-12. メソッド名:GetCapRemainingFiscalMemory(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapRemainingFiscalMemoryを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapRemainingFiscalMemory取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapRemainingFiscalMemory(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The contract exposes CapRemainingFiscalMemory as a bool, matching the local's
                // type here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapRemainingFiscalMemory; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-12. メソッド名:GetCapRemainingFiscalMemory(From IFiscalPrinter)


        #region Item02-02-13. メソッド名:GetCapReservedWord(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapReservedWordを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapReservedWord取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapReservedWord(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapReservedWord; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-13. メソッド名:GetCapReservedWord(From IFiscalPrinter)


        #region Item02-02-14. メソッド名:GetCapSetCurrency(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetCurrencyを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetCurrency取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetCurrency(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetCurrency; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-14. メソッド名:GetCapSetCurrency(From IFiscalPrinter)


        #region Item02-02-15. メソッド名:GetCapSetHeader(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetHeaderを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetHeader取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetHeader(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetHeader; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-15. メソッド名:GetCapSetHeader(From IFiscalPrinter)


        #region Item02-02-16. メソッド名:GetCapSetPOSID(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetPOSIDを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetPOSID取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetPOSID(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetPosId; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-16. メソッド名:GetCapSetPOSID(From IFiscalPrinter)


        #region Item02-02-17. メソッド名:GetCapSetStoreFiscalID(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetStoreFiscalIDを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetStoreFiscalID取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetStoreFiscalID(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetStoreFiscalId; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-17. メソッド名:GetCapSetStoreFiscalID(From IFiscalPrinter)


        #region Item02-02-18. メソッド名:GetCapSetTrailer(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetTrailerを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetTrailer取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetTrailer(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetTrailer; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-18. メソッド名:GetCapSetTrailer(From IFiscalPrinter)


        #region Item02-02-19. メソッド名:GetCapSetVatTable(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSetVatTableを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSetVatTable取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSetVatTable(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSetVatTable; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-19. メソッド名:GetCapSetVatTable(From IFiscalPrinter)


        #region Item02-02-20. メソッド名:GetCapSlpEmptySensor(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpEmptySensorを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpEmptySensor取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpEmptySensor(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpEmptySensor; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-20. メソッド名:GetCapSlpEmptySensor(From IFiscalPrinter)


        #region Item02-02-21. メソッド名:GetCapSlpFiscalDocument(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpFiscalDocumentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpFiscalDocument取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpFiscalDocument(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpFiscalDocument; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-21. メソッド名:GetCapSlpFiscalDocument(From IFiscalPrinter)


        #region Item02-02-22. メソッド名:GetCapSlpFullSlip(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpFullSlipを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpFullSlip取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpFullSlip(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpFullSlip; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-22. メソッド名:GetCapSlpFullSlip(From IFiscalPrinter)


        #region Item02-02-23. メソッド名:GetCapSlpNearEndSensor(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpNearEndSensorを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpNearEndSensor取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpNearEndSensor(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpNearEndSensor; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-23. メソッド名:GetCapSlpNearEndSensor(From IFiscalPrinter)


        #region Item02-02-24. メソッド名:GetCapSlpPresent(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpPresentを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpPresent取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpPresent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpPresent; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion  // Item02-02-24. メソッド名:GetCapSlpPresent(From IFiscalPrinter)


        #region Item02-02-25. メソッド名:GetCapSlpValidation(From IFiscalPrinter)
        //
        // 事前条件
        //  1. open:openが実行されていること
        //  2. claim:claimが実行されていること
        //  3. deviceEnabled:device enabled=trueであること
        //
        // 実行内容
        //  実行環境のCapSlpValidationを取得します。
        //
        // 事後条件
        //  1. 実行時に発生した事象が作用して、UposException(失敗または、エラーあり)である場合、
        //     ErrorCodeは以下の通りです。
        //        ・CapSlpValidation取得失敗 → UposExceptionとして処理(Failure)
        //  2. 上記以外は既定の処理
        //
        public virtual bool GetCapSlpValidation(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // In a pure perfect implementation our return type from BeginExecute would be the method result for this property.
                // but our adapter library requires the behavior parameters to be returned synchronously from this method when it is a sync behavior,
                // so we can't do that.
                bool value = false;
                // The value is read on the worker thread and passed back through the captured
                // local.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate { value = ConcretizationDevice(sessionContext.Device).CapSlpValidation; });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException posEx)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), posEx);
                // A device error is translated through Convert into the contract ErrorCode.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)(Convert[posEx.ErrorCode]), ErrorCodeExtended = posEx.ErrorCodeExtended }, posEx.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A non-POS failure is rethrown unchanged after logging, keeping its original
                // stack trace.
                throw;
            }
        }
        #endregion  // Item02-02-25. メソッド名:GetCapSlpValidation(From IFiscalPrinter)

        #endregion // Item02-02 メソッド

        #endregion // Item02.その他のメソッド

        #endregion  //OPOSMethods 一括枠


        #region 拡張メソッド 一括枠
        #endregion  //拡張メソッド 一括枠

        #region private methods 一括枠

        #region Item06. Common Method
        #endregion // Item06. Common Method

        #endregion  //private methods メソッド 一括枠


        #region Linux用　拡張メソッド 一括枠
        #endregion  //Linux用　拡張メソッド 一括枠

    }

    #endregion

}
