/*
 * Exposes a POS printer through the UnifiedPOS POSPrinter V1_3 interface by forwarding each
 * property read, property write and method call to the session's Microsoft.PointOfService
 * PosPrinter device. Each member fetches the current session context and runs its device access
 * inside a delegate handed to that session's DeviceThread.ExecuteOnWorkerThread, so the device is
 * touched from that worker rather than from the caller's thread. Getters write the device value
 * into a captured local and return it after the call, so they depend on the delegate having run by
 * then. Enum values cross between the UnifiedPOS and library types through the Convert indexer,
 * while some integer arguments are cast straight to library enums, and Point, Rectangle and
 * Version results go back as strings. Text to print passes through Format and ToEncodingData under
 * the session's settings, and bitmap file names are recorded in the session before the device uses
 * them.
 */
namespace TorteRo.POSPrinter
{
    using System;
    using System.Drawing;
    using Microsoft.PointOfService;
    using TorteRo.Common;
    /// <summary>
    /// Port-Device Service Implementation.
    /// </summary>
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, IDisposable
    {
        #region Methods

        /// <summary>
        /// PageModeAreaプロパティ
        /// </summary>
        /// <returns>有効印字領域を含む文字列型</returns>
        public string PageModeArea()
        {
            // Stays the default Point (0,0) unless the delegate assigns it; the returned text
            // comes from Point.ToString, so a device value of (512, 832) is returned as
            // "{X=512,Y=832}".
            Point value = new Point();
            // Fetched once on the caller's thread; the delegate closes over this local, so the
            // worker reads the device of the same session the caller belongs to.
            ISessionContext sessionContext = this.GetSessionContext();
            // The device is reached only inside this delegate, and the value is read back after
            // the call returns, which relies on the delegate having finished by then.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate
                {
                    // ConcretizationDevice turns the session's stored device into the PosPrinter
                    // type whose members are used here and in the rest of this class.
                    value = ConcretizationDevice(sessionContext.Device).PageModeArea;
                });

            return value.ToString();
        }

        /// <summary>
        /// PageModeDescriptorプロパティ
        /// </summary>
        /// <returns>ページ印刷領域の方向と位置の初期値を参照するための整数定数</returns>
        public int PageModeDescriptor()
        {
            // Stays 0 unless the delegate assigns it.
            int value = 0;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Cast to int without going through Convert, so the caller receives the
                    // library enum's underlying number, including any combined flag bits, exactly
                    // as the device reports it.
                    value = (int)ConcretizationDevice(sessionContext.Device).PageModeDescriptor;
                });

            return value;
        }

        /// <summary>
        /// PageModeHorizontalPositionプロパティ(get)
        /// </summary>
        /// <returns>印字開始水平位置</returns>
        public int PageModeHorizontalPosition()
        {
            // Stays 0 unless the delegate assigns it.
            int value = 0;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Read straight from the device; the value is in the device's own units with
                    // no scaling here.
                    value = ConcretizationDevice(sessionContext.Device).PageModeHorizontalPosition;
                });

            return value;
        }

        /// <summary>
        ///  PageModeHorizontalPositionプロパティ(set)
        /// </summary>
        /// <param name="PageModeHorizontalPosition">印字開始水平位置</param>
        public void PageModeHorizontalPosition(int PageModeHorizontalPosition)
        {
            // The setter does no range check of its own, so any validation or error for an
            // out-of-range position comes from the device call inside the delegate.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The parameter shares the property's name, so this assigns the argument value
                    // to the device property.
                    ConcretizationDevice(sessionContext.Device).PageModeHorizontalPosition = PageModeHorizontalPosition;
                });
        }

        /// <summary>
        /// PageModePrintAreaプロパティ
        /// </summary>
        /// <returns>印刷領域情報を含む文字列型</returns>
        public string PageModePrintArea()
        {
            // Rectangle.ToString produces the text returned, so a 512 by 400 area at the origin
            // comes back as "{X=0,Y=0,Width=512,Height=400}".
            Rectangle value = new Rectangle();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).PageModePrintArea;
                });
            // An empty "{X=0,Y=0,Width=0,Height=0}" is returned if the delegate never assigns the
            // value.
            return value.ToString();
        }

        /// <summary>
        /// PageModePrintAreaプロパティ
        /// </summary>
        public void PageModePrintArea(UnifiedPOS.POSPrinter.V1_3.Rectangle PageModePrintArea)
        {
            // The UnifiedPOS rectangle is converted field by field inside the delegate, so it is
            // read on the worker thread.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // X, Y, Width and Height are copied one to one into a
                    // System.Drawing.Rectangle, so a UnifiedPOS area of (0, 0, 512, 400) becomes
                    // Rectangle(0, 0, 512, 400) with no unit change.
                    ConcretizationDevice(sessionContext.Device).PageModePrintArea = new Rectangle(PageModePrintArea.X, PageModePrintArea.Y, PageModePrintArea.Width, PageModePrintArea.Height);
                });
        }

        /// <summary>
        /// PageModePrintDirectionプロパティ
        /// </summary>
        /// <returns>印刷方向</returns>
        public UnifiedPOS.POSPrinter.V1_3.PageModePrintDirection PageModePrintDirection()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.PageModePrintDirection value = new UnifiedPOS.POSPrinter.V1_3.PageModePrintDirection();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The Convert indexer maps the library enum to its UnifiedPOS counterpart, and
                    // its result is cast back to the UnifiedPOS type before being returned.
                    value = (UnifiedPOS.POSPrinter.V1_3.PageModePrintDirection)Convert[ConcretizationDevice(sessionContext.Device).PageModePrintDirection];
                });
            return value;
        }

        /// <summary>
        /// PageModePrintDirectionプロパティ
        /// </summary>
        public void PageModePrintDirection(UnifiedPOS.POSPrinter.V1_3.PageModePrintDirection PageModePrintDirection)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The mapping runs the other way here: the UnifiedPOS value is looked up in
                    // Convert and cast to the library enum before it is written to the device.
                    ConcretizationDevice(sessionContext.Device).PageModePrintDirection = (Microsoft.PointOfService.PageModePrintDirection)Convert[PageModePrintDirection];
                });
        }

        /// <summary>
        /// PageModeStationプロパティ(get)
        /// </summary>
        /// <returns>プリントステーション</returns>
        public UnifiedPOS.POSPrinter.V1_3.PrinterStation PageModeStation()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.PrinterStation value = new UnifiedPOS.POSPrinter.V1_3.PrinterStation();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Station values are mapped through Convert rather than cast by number, so the
                    // two enum types need not share numeric values.
                    value = (UnifiedPOS.POSPrinter.V1_3.PrinterStation)Convert[ConcretizationDevice(sessionContext.Device).PageModeStation];
                });

            return value;
        }

        /// <summary>
        /// PageModeStationプロパティ(set)
        /// </summary>
        public void PageModeStation(UnifiedPOS.POSPrinter.V1_3.PrinterStation PageModeStation)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Goes through the same Convert mapping as the getter, so a value read and
                    // then written back passes through both directions of the table.
                    ConcretizationDevice(sessionContext.Device).PageModeStation = (Microsoft.PointOfService.PrinterStation)Convert[PageModeStation];
                });
        }

        /// <summary>
        /// PageModeVerticalPositionプロパティ(get)
        /// </summary>
        /// <returns>印字開始垂直位置</returns>
        public int PageModeVerticalPosition()
        {
            // Stays 0 unless the delegate assigns it.
            int value = 0;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).PageModeVerticalPosition;
                });
            return value;
        }

        /// <summary>
        /// PageModeVerticalPositionプロパティ(set)
        /// </summary>
        /// <param name="PageModeVerticalPosition">印字開始垂直位置</param>
        public void PageModeVerticalPosition(int PageModeVerticalPosition)
        {
            // As with the horizontal position, the value goes to the device unchecked.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PageModeVerticalPosition = PageModeVerticalPosition;
                });
        }

        /// <summary>
        /// CapPowerReportingプロパティ (get)
        /// </summary>
        /// <returns>電源状態の通知能力</returns>
        public UnifiedPOS.POSPrinter.V1_3.PowerReporting CapPowerReporting()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.PowerReporting value = new UnifiedPOS.POSPrinter.V1_3.PowerReporting();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The device is read through its PosCommon base type, and the library value is
                    // mapped to the UnifiedPOS enum through Convert.
                    value = (UnifiedPOS.POSPrinter.V1_3.PowerReporting)Convert[((PosCommon)ConcretizationDevice(sessionContext.Device)).CapPowerReporting];
                });

            return value;
        }

        /// <summary>
        /// CapStatisticsReportingプロパティ (get)
        /// </summary>
        /// <returns>CapStatisticsReportingプロパティ値</returns>
        public bool CapStatisticsReporting()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });

            return value;
        }

        /// <summary>
        /// CapUpdateStatisticsプロパティ (get)
        /// </summary>
        /// <returns>CapUpdateStatisticsプロパティ値</returns>
        public bool CapUpdateStatistics()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
            return value;
        }

        /// <summary>
        /// CheckHealthTextプロパティ (get)
        /// </summary>
        /// <returns>障害診断結果</returns>
        public string CheckHealthText()
        {
            // Stays null unless the delegate assigns it, and the device's text is returned
            // unchanged.
            string value = null;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
            return value;
        }

        /// <summary>
        /// Claimedプロパティ (get)
        /// </summary>
        /// <returns>共用状態での使用許可</returns>
        public bool Claimed()
        {
            // Reports the claim state held by the device itself, the same flag
            // OnClaimDeviceHandler checks.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
            return value;
        }

        /// <summary>
        /// DeviceEnabledプロパティ (get)
        /// </summary>
        /// <returns>プリンターの電源（ON/OFFフラグ）</returns>
        public bool DeviceEnabled()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
            return value;
        }

        /// <summary>
        /// DeviceEnabledプロパティ (set)
        /// </summary>
        public void DeviceEnabled(bool DeviceEnabled)
        {
            // Enabling or disabling is carried out by the device inside the delegate, so any
            // exception it raises happens on the worker side of the call.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
        }

        /// <summary>
        /// FreezeEventsプロパティ (get)
        /// </summary>
        /// <returns>プリンターイベントを配信するか否かのフラグ</returns>
        public bool FreezeEvents()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
            return value;
        }

        /// <summary>
        /// FreezeEventsプロパティ (set)
        /// </summary>
        public void FreezeEvents(bool FreezeEvents)
        {
            // Written straight to the device; no state is kept in this class.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
        }

        /// <summary>
        /// PowerNotifyプロパティ (get)
        /// </summary>
        /// <returns>電源管理の入力イベントを発行するかどうかのフラグ</returns>
        public UnifiedPOS.POSPrinter.V1_3.PowerNotification PowerNotify()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.PowerNotification value = new UnifiedPOS.POSPrinter.V1_3.PowerNotification();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Read through PosCommon and mapped to the UnifiedPOS enum through Convert.
                    value = (UnifiedPOS.POSPrinter.V1_3.PowerNotification)Convert[((PosCommon)ConcretizationDevice(sessionContext.Device)).PowerNotify];
                });
            return value;
        }

        /// <summary>
        /// PowerNotifyプロパティ (set)
        /// </summary>
        public void PowerNotify(UnifiedPOS.POSPrinter.V1_3.PowerNotification PowerNotify)
        {
            // Mapped through Convert and cast to the library PowerNotification before being
            // written to the device.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
        }

        /// <summary>
        /// PowerStateプロパティ (get)
        /// </summary>
        /// <returns>ハードウェアの状態</returns>
        public UnifiedPOS.POSPrinter.V1_3.PowerState PowerState()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.PowerState value = new UnifiedPOS.POSPrinter.V1_3.PowerState();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Read-only here; the library power state is mapped through Convert to its
                    // UnifiedPOS counterpart.
                    value = (UnifiedPOS.POSPrinter.V1_3.PowerState)Convert[((PosCommon)ConcretizationDevice(sessionContext.Device)).PowerState];
                });
            return value;
        }

        /// <summary>
        /// Stateプロパティ (get)
        /// </summary>
        /// <returns>Service Objectのコントロールステート</returns>
        public UnifiedPOS.POSPrinter.V1_3.ControlState State()
        {
            // Holds the enum's default value unless the delegate assigns it.
            UnifiedPOS.POSPrinter.V1_3.ControlState value = new UnifiedPOS.POSPrinter.V1_3.ControlState();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The device's control state is mapped through Convert, so it crosses from the
                    // library enum to the UnifiedPOS one by lookup, not by number.
                    value = (UnifiedPOS.POSPrinter.V1_3.ControlState)Convert[((PosCommon)ConcretizationDevice(sessionContext.Device)).State];
                });
            return value;
        }

        /// <summary>
        /// CapCompareFirmwareVersionプロパティ (get)
        /// </summary>
        /// <returns>CapCompareFirmwareVersionプロパティ値</returns>
        public bool CapCompareFirmwareVersion()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Read through the PosCommon base type like the other common capability flags.
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).CapCompareFirmwareVersion;
                });
            return value;
        }

        /// <summary>
        /// CapUpdateFirmwareプロパティ (get)
        /// </summary>
        /// <returns>CapUpdateFirmwareプロパティ値</returns>
        public bool CapUpdateFirmware()
        {
            // Stays false unless the delegate assigns it.
            bool value = false;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).CapUpdateFirmware;
                });
            return value;
        }

        /// <summary>
        /// ServiceObjectDescriptionプロパティ(get)
        /// </summary>
        /// <returns>サービスオブジェクトの説明</returns>
        public string ServiceObjectDescription()
        {
            // Stays null unless the delegate assigns it.
            string value = null;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).ServiceObjectDescription;
                });
            return value;
        }

        /// <summary>
        /// ServiceObjectVersionプロパティ(get)
        /// </summary>
        /// <returns>サービスオブジェクトのバージョン</returns>
        public string ServiceObjectVersion()
        {
            // A new Version() is 0.0, so "0.0" is returned if the delegate never assigns it.
            Version value = new Version();
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The Version object is kept and turned into text only after the worker call.
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).ServiceObjectVersion;
                });
            // Version.ToString prints only the parts that are set, so version 1.13.0 is returned
            // as "1.13.0" and version 1.13 as "1.13".
            return value.ToString();
        }

        /// <summary>
        /// DeviceDescriptionプロパティ(get)
        /// </summary>
        /// <returns>デバイスの説明</returns>
        public string DeviceDescription()
        {
            // Stays null unless the delegate assigns it.
            string value = null;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).DeviceDescription;
                });
            return value;
        }

        /// <summary>
        /// DeviceNameプロパティ (get)
        /// </summary>
        /// <returns>デバイスの名前</returns>
        public string  DeviceName()
        {
            // Stays null unless the delegate assigns it; the device's name is returned unchanged.
            string value = null;
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    value = ((PosCommon)ConcretizationDevice(sessionContext.Device)).DeviceName;
                });
            return value;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// ClaimDevice時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>WSPOSでの共有の為のオーバーライド</remarks>
        protected override void OnClaimDeviceHandler(object sender, UnifiedPOS.POSPrinter.V1_3.ClaimDeviceEventArgs e)
        {
            // UPOSの場合はClaimedプロパティはUPOS デバイス内で排他制御するので
            // その制御に依存する
            string claimedConsumerID = null;
            // Stays null unless the worker finds the device claimed.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate
                {
                    // The claim state is read on the worker thread and only the consumer ID from
                    // the event is captured; the session is updated afterwards on the caller's
                    // side.
                    if (ConcretizationDevice(sessionContext.Device).Claimed)
                    {
                        // Taken from the event arguments, not from the device, so the ID is
                        // whichever consumer raised this claim event.
                        claimedConsumerID = e.Id;
                    }
                });
            // When the device is not claimed, SessionId keeps its previous value; only a
            // successful claim replaces it.
            if (claimedConsumerID != null)
            {
                // The session context is fetched again here rather than reusing the local, and its
                // SessionId is set to the claiming consumer's ID.
                this.GetSessionContext().SessionId = claimedConsumerID;
            }
        }

        /// <summary>
        /// コントロールオブジェクトに関連付けられているデバイスオブジェクトのDispose
        /// </summary>
        protected override void DisposeDevice()
        {
            // Disposal runs on the worker thread like every other device access in this class.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate
                {
                    // Calls the overload that takes the session context, handing it the session
                    // fetched above.
                    this.DisposeDevice(sessionContext);
                });
        }

        /// <summary>
        /// ClearPrintArea
        /// </summary>
        public void ClearPrintArea()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Takes no arguments; the clearing itself is done by the device.
                    ConcretizationDevice(sessionContext.Device).ClearPrintArea();
                });
        }

        /// <summary>
        /// PageModePrint
        /// </summary>
        public void PageModePrint(UnifiedPOS.POSPrinter.V1_3.PageModePrintControl Control)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The UnifiedPOS control value is mapped through Convert to the library
                    // PageModePrintControl before the device prints.
                    ConcretizationDevice(sessionContext.Device).PageModePrint((Microsoft.PointOfService.PageModePrintControl)Convert[Control]);
                });
        }

        /// <summary>
        /// BeginInsertion
        /// </summary>
        public void BeginInsertion(int Timeout)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Timeout is passed through unchanged, so its units and any special values are
                    // those the device accepts.
                    ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
                });
        }

        /// <summary>
        /// BeginRemoval
        /// </summary>
        public void BeginRemoval(int Timeout)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Timeout is passed through unchanged, as in BeginInsertion.
                    ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
                });
        }

        /// <summary>
        /// ChangePrintSide
        /// </summary>
        public void ChangePrintSide(UnifiedPOS.POSPrinter.V1_3.PrinterSide Side)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Side is mapped through Convert to the library PrinterSide.
                    ConcretizationDevice(sessionContext.Device).ChangePrintSide((Microsoft.PointOfService.PrinterSide)Convert[Side]);
                });
        }

        /// <summary>
        /// CutPaper
        /// </summary>
        public void CutPaper(int Percentage)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Percentage is passed through unchanged; this method does not check its
                    // range.
                    ConcretizationDevice(sessionContext.Device).CutPaper(Percentage);
                });
        }

        /// <summary>
        /// EndInsertion
        /// </summary>
        public void EndInsertion()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Takes no arguments and runs on the worker thread like BeginInsertion.
                    ConcretizationDevice(sessionContext.Device).EndInsertion();
                });
        }

        /// <summary>
        /// EndRemoval
        /// </summary>
        public void EndRemoval()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Takes no arguments and runs on the worker thread like BeginRemoval.
                    ConcretizationDevice(sessionContext.Device).EndRemoval();
                });
        }

        /// <summary>
        /// MarkFeed
        /// </summary>
        public void MarkFeed(int Type)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Type is cast straight to PrinterMarkFeeds, not mapped through Convert, so
                    // the caller's integer must already use the library enum's numeric values.
                    ConcretizationDevice(sessionContext.Device).MarkFeed((Microsoft.PointOfService.PrinterMarkFeeds)Type);
                });
        }

        /// <summary>
        /// PrintBarCode
        /// </summary>
        public void PrintBarCode(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, UnifiedPOS.POSPrinter.V1_3.BarCodeTextPosition TextPosition)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Data is first passed through Format with the session's legacy flag and code
                    // page setting, so the same input can yield different text for different
                    // sessions.
                    string buf = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data); 
                    // The formatted text is converted by ToEncodingData before sending; Station
                    // and TextPosition go through Convert, while Symbology is a plain integer cast
                    // and Height, Width and Alignment pass through unchanged.
                    ConcretizationDevice(sessionContext.Device).PrintBarCode((Microsoft.PointOfService.PrinterStation)Convert[Station], this.ToEncodingData(buf), (Microsoft.PointOfService.BarCodeSymbology)Symbology, Height, Width, Alignment, (Microsoft.PointOfService.BarCodeTextPosition)Convert[TextPosition]);
                });
        }

        /// <summary>
        /// PrintBitmap
        /// </summary>
        public void PrintBitmap(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string FileName, int Width, int Alignment)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            // The device is resolved on the caller's thread before any worker call, and the inner
            // delegate uses this captured reference.
            Microsoft.PointOfService.PosPrinter device = ConcretizationDevice(sessionContext.Device);

            // This overload takes a delegate with a string parameter plus FileName, and the name
            // the delegate receives, tempFileName, is what is recorded and printed below.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
            delegate(string tempFileName)
            {
                // A second ExecuteOnWorkerThread wraps the record and print steps inside the outer
                // delegate.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // The name is recorded before the print call, so it stays in
                        // TempFileNamesForDeleteWhenCloseDevice even if PrintBitmap throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // Prints from tempFileName rather than FileName, with Station mapped
                        // through Convert and Width and Alignment passed through unchanged.
                        device.PrintBitmap((Microsoft.PointOfService.PrinterStation)Convert[Station], tempFileName, Width, Alignment);
                    });
            },
            // 引数で渡したファイル名リソースは別スレッドでの処理となるが、非同期処理ではないので
            // このファイルはここで削除してくれてよい。
            FileName);
            
        }

        /// <summary>
        /// PrintImmediate
        /// </summary>
        public void PrintImmediate(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string Data)
        {
            // Follows the same format-then-encode path as PrintNormal.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Formatting uses the session's legacy flag and code page conversion setting.
                    string buf = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data); 
                    // Only the encoded form of the formatted text reaches the device, and Station
                    // is mapped through Convert.
                    ConcretizationDevice(sessionContext.Device).PrintImmediate((Microsoft.PointOfService.PrinterStation)Convert[Station], this.ToEncodingData(buf));
                });
        }

        /// <summary>
        /// PrintNormal
        /// </summary>
        public void PrintNormal(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string Data)
        {
            // The text and station are both prepared inside the delegate, so all conversion work
            // happens on the worker thread.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Format runs before ToEncodingData; the encoding step works on text that has
                    // already been formatted.
                    string buf = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                    // Station is mapped through Convert, and the data is the encoded form of the
                    // formatted text.
                    ConcretizationDevice(sessionContext.Device).PrintNormal((Microsoft.PointOfService.PrinterStation)Convert[Station], this.ToEncodingData(buf));
                });
        }

        /// <summary>
        /// PrintTwoNormal
        /// </summary>
        public void PrintTwoNormal(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string Data1, string Data2)
        {
            // Both data strings are prepared independently with the same session settings.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Each string is formatted separately, so a control sequence is not carried
                    // over from Data1 into Data2.
                    string buf1 = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data1);
                    string buf2 = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data2); 
                    // The two buffers are encoded separately and passed in order, Data1 then
                    // Data2, to one PrintTwoNormal call.
                    ConcretizationDevice(sessionContext.Device).PrintTwoNormal((Microsoft.PointOfService.PrinterStation)Convert[Station], this.ToEncodingData(buf1), this.ToEncodingData(buf2));
                });
        }

        /// <summary>
        /// RotatePrint
        /// </summary>
        public void RotatePrint(UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, int Rotation)
        {
            // Rotation is not mapped through Convert.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Station is mapped through Convert while Rotation is cast straight to
                    // PrintRotation, so the caller's integer must use the library enum's numeric
                    // values.
                    ConcretizationDevice(sessionContext.Device).RotatePrint((Microsoft.PointOfService.PrinterStation)Convert[Station], (Microsoft.PointOfService.PrintRotation)Rotation);
                });
        }

        /// <summary>
        /// SetBitmap
        /// </summary>
        public void SetBitmap(int BitmapNumber, UnifiedPOS.POSPrinter.V1_3.PrinterStation Station, string FileName, int Width, int Alignment)
        {
            // Uses the same file handling as PrintBitmap, with the bitmap number passed along as
            // well.
            ISessionContext sessionContext = this.GetSessionContext();
            // Resolved on the caller's thread and captured by the inner delegate, as in
            // PrintBitmap.
            Microsoft.PointOfService.PosPrinter device = ConcretizationDevice(sessionContext.Device);

            // The delegate receives tempFileName from this overload, which is given FileName as
            // its last argument.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
            delegate(string tempFileName)
            {
                // The record and register steps run in a nested worker call, as in PrintBitmap.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        // Recorded before SetBitmap, so the name stays in the session list even if
                        // the device call throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // BitmapNumber, Width and Alignment pass through unchanged, Station goes
                        // through Convert, and the device is given tempFileName rather than the
                        // caller's FileName.
                        device.SetBitmap(BitmapNumber, (Microsoft.PointOfService.PrinterStation)Convert[Station], tempFileName, Width, Alignment);
                    });
            },
            // 引数で渡したファイル名リソースは別スレッドでの処理となるが、非同期処理ではないので
            // このファイルはここで削除してくれてよい。
            FileName);
        }

        /// <summary>
        /// SetLogo
        /// </summary>
        public void SetLogo(UnifiedPOS.POSPrinter.V1_3.PrinterLogoLocation Location, string Data)
        {
            // Logo data takes the same format-then-encode path as the print methods.
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Formatted with the session's legacy flag and code page setting before
                    // encoding.
                    string buf = this.Format(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                    // Location is mapped through Convert to the library PrinterLogoLocation, and
                    // the device stores the encoded form of the formatted text.
                    ConcretizationDevice(sessionContext.Device).SetLogo((Microsoft.PointOfService.PrinterLogoLocation)Convert[Location], this.ToEncodingData(buf));
                });
        }

        #endregion
    }
}
