/*
 * Connects to a scanner service over a basic HTTP channel, opens a session under a new GUID and
 * keeps it alive with a timer that fires at half the provider's session timeout. A background task
 * long-polls for device events, turns each one into a matching response through EventHandling, and
 * sends that response back. Test must run before CloseDevice, because it creates the channel and
 * the keep-alive timer that CloseDevice uses. Log text from any thread is queued under a lock and
 * moved onto the list box by a UI timer.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ServiceModel;
using UnifiedPOS;
using UnifiedPOS.Scanner.V1_3;

namespace WinRT_ConsumerLongPollingSample
{
    class ScannerTest
    {
        /// <summary>
        /// Sent with every service call to identify this client's session; each instance gets its
        /// own GUID.
        /// </summary>
        private string consumerID;

        private Scanner scannerChannel;

        private Windows.UI.Xaml.Controls.ListBox logListBox;
        /// <summary>
        /// Shared between LogStr callers on any thread and the UI-thread log timer; the list itself
        /// is the lock object.
        /// </summary>
        private IList<string> logListItems;

        private Windows.UI.Xaml.DispatcherTimer keepAliveTimer;

        public ScannerTest(Windows.UI.Xaml.Controls.ListBox logListBox)
        {
            this.consumerID = Guid.NewGuid().ToString();
            this.logListBox = logListBox;
            this.logListItems = new List<string>();

            var logTimer = new Windows.UI.Xaml.DispatcherTimer();
            // The tick runs on the UI thread, so this is the only place items reach the list box;
            // copying and then clearing under the lock shows each message exactly once.
            logTimer.Tick += (s, o) =>
            {
                lock (this.logListItems) {
                    foreach (var item in this.logListItems)
                        this.logListBox.Items.Add(item);
                    this.logListItems.Clear();
                }
            };
            logTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            logTimer.Start();
        }

        /// <summary>
        /// Only queues the text, because the polling task runs off the UI thread and must not touch
        /// the list box directly.
        /// </summary>
        private void LogStr(string logString)
        {
            lock (this.logListItems)
                this.logListItems.Add(logString);
        }

        public async void Test()
        {
            try {
            BasicHttpBinding binding = new BasicHttpBinding();
            EndpointAddress address = new EndpointAddress("http://localhost:8087/Scanner.svc/ScannerSimulator");
            ChannelFactory<Scanner> channelFactory = new ChannelFactory<Scanner>(binding, address);
            this.scannerChannel = channelFactory.CreateChannel();
            this.scannerChannel.OpenSession(this.consumerID, null);
            // The value is used as seconds below, and integer division halves it: 60 gives a
            // keep-alive every 30 seconds, while 1 gives a zero interval.
            int timeout = this.scannerChannel.GetProviderSessionTimeout(this.consumerID);

            this.keepAliveTimer = new Windows.UI.Xaml.DispatcherTimer();
            this.keepAliveTimer.Tick += KeepAliveTimer_TimerCallback;
            this.keepAliveTimer.Interval = new TimeSpan(0, 0, timeout / 2);
            this.keepAliveTimer.Start();
            // Polling starts before the device is opened and runs on a thread-pool thread. It
            // stops only if an exception other than a timeout escapes the loop.
            Task ScannerEvent_LongPollingTask = Task.Factory.StartNew(this.ScannerEvent_LongPolling);

            var dialog1 = new Windows.UI.Popups.MessageDialog("OpenDevice, Claim, Enable.");
            // The device calls wait until the user dismisses this dialog.
            await dialog1.ShowAsync();

            this.scannerChannel.OpenDevice(this.consumerID);
            this.scannerChannel.Claim(this.consumerID, 1000);
            this.scannerChannel.SetDeviceEnabled(this.consumerID, true);
            // Turning on data events lets DataEvents be delivered; EventHandling turns them on
            // again after each one.
            this.scannerChannel.SetDataEventEnabled(this.consumerID, true);

            return;
            }
            catch (Exception ex) {
                var message = new Windows.UI.Popups.MessageDialog(ex.ToString());
                // The dialog is started but not awaited, so the method returns right away.
                var task = message.ShowAsync();
            }
        }

        public async void CloseDevice()
        {
            try {
            var dialog1 = new Windows.UI.Popups.MessageDialog("Disable, Release, Close.");
            await dialog1.ShowAsync();

            // The keep-alive timer is stopped before the session closes, so no further keep-alive
            // is sent for a closed session.
            this.scannerChannel.CloseDevice(this.consumerID);
            this.keepAliveTimer.Stop();
            this.scannerChannel.CloseSession(this.consumerID);

            return;
            }
            catch (Exception ex) {
                var message = new Windows.UI.Popups.MessageDialog(ex.ToString());
                var task = message.ShowAsync();
            }
        }

        private void KeepAliveTimer_TimerCallback(object s, Object o)
        {
            try {
                this.scannerChannel.KeepAlive(this.consumerID);
            }
            catch ( TimeoutException ) {
                // Only timeouts are caught here; the next tick tries again.
                LogStr("WS-POS KeepAlive Timeout happend.");
            }
        }

        private void ScannerEvent_LongPolling()
        {
            while (true) {
                try {
                    // A null result means no event arrived in this poll, so the loop polls again.
                    ScannerEvent deviceEvent = this.scannerChannel.PollForUPOSEvent(this.consumerID);
                    if (deviceEvent == null)
                        continue;

                    ScannerEventResponse response = this.EventHandling(this.scannerChannel, deviceEvent);
                    // A timed-out response is resent until it succeeds. A Closed error code gives
                    // up on this response, while any other UposException fault is rethrown and
                    // ends the task, because the outer catch handles only TimeoutException.
                    while (true) {
                        try {
                            this.scannerChannel.SetEventResponse(this.consumerID, response);
                            break;
                        }
                        catch ( TimeoutException) {}
                        catch ( FaultException<UposException> e ) {
                            LogStr("FaultException<UposException>" + e.ToString());
                            if (e.Detail.ErrorCode == ErrorCode.Closed)
                                break;
                            throw;
                        }
                    }
                }
                catch ( TimeoutException ) {
                    LogStr("EventPolling TimeoutException");
                    continue;
                }
            }
        } 

        /// <summary>
        /// Event kinds are checked in a fixed order and only the first non-null one is handled. Its
        /// EventID is copied into the response, and if no kind is set the response comes back
        /// empty.
        /// </summary>
        private ScannerEventResponse EventHandling(Scanner scannerChannel, ScannerEvent deviceEvent)
        {
            ScannerEventResponse response = new ScannerEventResponse();

            if (deviceEvent.DirectIOEvent != null) {
                DirectIOEvent directIOEvent = deviceEvent.DirectIOEvent;
                LogStr( String.Format(
                    "DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}",
                    directIOEvent.EventNumber, directIOEvent.Data, directIOEvent.Obj
                ));

                response.DirectIOEventResponse = new DirectIOEventResponse();
                response.DirectIOEventResponse.EventID = directIOEvent.EventID;
            }
            else if(deviceEvent.DataEvent != null) { 
                // The scanned bytes come from a separate call, not from the event. They are
                // formatted as space-prefixed hex pairs: bytes 0x41 and 0x0A give " 41 0A", and an
                // empty array gives an empty string.
                Byte[] scanData = scannerChannel.GetScanData(this.consumerID);
                String sScanData = String.Empty;
                foreach (Byte d in scanData)
                    sScanData += String.Format(" {0:X2}", d);

                DataEvent dataEvent = deviceEvent.DataEvent;
                LogStr( String.Format(
                    "DataEvent: ScanData = {0}", sScanData
                ));
                // In UnifiedPOS, delivering a data event clears DataEventEnabled, so it is set
                // again here to let the next scan come through.
                scannerChannel.SetDataEventEnabled(this.consumerID, true);

                response.DataEventResponse = new DataEventResponse();
                response.DataEventResponse.EventID = dataEvent.EventID;
            }
            else if(deviceEvent.ErrorEvent != null) {
                ErrorEvent errorEvent = deviceEvent.ErrorEvent;
                LogStr( String.Format(
                    "ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}",
                    errorEvent.ErrorCode, errorEvent.ErrorCodeExtended
                ));

                response.ErrorEventResponse = new ErrorEventResponse();
                response.ErrorEventResponse.EventID = errorEvent.EventID;
                // Clear asks the service to clear the error rather than retry the operation.
                response.ErrorEventResponse.ErrorResponse = ErrorResponse.Clear;
            }
            else if(deviceEvent.StatusUpdateEvent != null) {
                StatusUpdateEvent statusUpdateEvent = deviceEvent.StatusUpdateEvent;
                LogStr( String.Format(
                    "StatusUpdateEvent: Status={0}",
                    statusUpdateEvent.Status
                ));

                response.StatusUpdateEventResponse = new StatusUpdateEventResponse();
                response.StatusUpdateEventResponse.EventID = statusUpdateEvent.EventID;
            }

            return response;
        }
    }
}
