/*
 * A page whose buttons run a point-of-sale printer test and a scanner test against a WS-POS web
 * service, writing log lines into two list boxes. POSPrinterTest opens a session over a basic HTTP
 * channel under a fresh GUID and keeps it alive with a timer at half the provider's session
 * timeout. It also starts a background loop that long-polls device events and sends back one
 * response per event. Log lines from any thread go into a locked list that a 100 ms UI timer
 * drains into the list box. Message dialogs pause the test between the open, print and close
 * steps.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WinRT_ConsumerLongPollingSample
{
    public sealed partial class MainPage
    {
        /// <summary>
        /// Holds the instance built by the last Scan click so CloseScanner can reach it; null
        /// before any Scan click and after closing.
        /// </summary>
        ScannerTest scannerTest;

        public MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// このページがフレームに表示されるときに呼び出されます。
        /// </summary>
        /// <param name="e">このページにどのように到達したかを説明するイベント データ。Parameter
        /// プロパティは、通常、ページを構成するために使用します。</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        private void Print_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each click builds a new POSPrinterTest with its own consumer ID and log timer.
                // Test is async void and catches its own exceptions, so this catch mainly covers
                // the constructor.
                new POSPrinterTest(posprinterLogListBox).Test();
            }
            catch (Exception ex)
            {
                var message = new MessageDialog(ex.ToString());
                // The dialog is not awaited, so the handler returns while the dialog is still
                // showing.
                var task = message.ShowAsync();
            }
        }

        private void PrintLogClear_OnClick(object sender, RoutedEventArgs e)
        {
            posprinterLogListBox.Items.Clear();
        }

        private void Scan_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Assigned before Test runs, so CloseScanner can still reach the instance if Test
                // throws.
                scannerTest = new ScannerTest(scannerLogListBox);
                scannerTest.Test();
            }
            catch (Exception ex)
            {
                var message = new MessageDialog(ex.ToString());
                var task = message.ShowAsync();
            }
        }

        private void ScanLogClear_OnClick(object sender, RoutedEventArgs e)
        {
            scannerLogListBox.Items.Clear();
        }

        private void CloseScanner_OnClick(object sender, RoutedEventArgs e)
        {
            // Clicking Close before any Scan, or twice in a row, does nothing.
            if (scannerTest != null)
            {
                scannerTest.CloseDevice();
                scannerTest = null;
            }
        }
    }

    class POSPrinterTest
    {
        private string consumerID;
        private UnifiedPOS.POSPrinter.V1_3.POSPrinter posprinterChannel;

        private Windows.UI.Xaml.Controls.ListBox logListBox;
        private IList<string> logListItems;

        public POSPrinterTest(Windows.UI.Xaml.Controls.ListBox logListBox)
        {
            // This GUID is passed with every service call as the session key, so separate Print
            // clicks use separate sessions.
            this.consumerID = Guid.NewGuid().ToString();

            this.logListBox = logListBox;
            this.logListItems = new List<string>();

            //
            // Setup DispatcherTimer for UI Log.
            //
            {
                // A DispatcherTimer ticks on the UI thread, so the list box is only touched there.
                // The timer is never stopped and keeps running after the test ends.
                var timer = new DispatcherTimer();
                timer.Tick += (s, o) =>
                {
                    // Uses the same lock as LogStr. Lines queued between ticks appear in their
                    // original order on the next tick, at most about 100 ms later.
                    lock (logListItems)
                    {
                        foreach (string logString in logListItems)
                        {
                            logListBox.Items.Add(logString);
                        }
                        logListItems.Clear();
                    }
                };
                timer.Interval = new TimeSpan(0, 0, 0, 0, 100);  // every 100ms.
                timer.Start();
            }
        }

        /// <summary>
        /// Safe to call from the polling thread because it only touches the locked list, never the
        /// list box.
        /// </summary>
        private void LogStr(string logString)
        {
            lock (logListItems)
            {
                logListItems.Add(logString);
            }
        }

        /// <summary>
        /// Service calls here are synchronous and run on the UI thread. Each awaited dialog holds
        /// the next step until the user dismisses it. Any exception ends the sequence and is shown
        /// in a dialog without stopping the keep-alive timer.
        /// </summary>
        public async void Test()
        {
            try
            {
            //
            // OpenSession via Service Contract.
            //
            var binding = new System.ServiceModel.BasicHttpBinding();
            var remoteAddress = new System.ServiceModel.EndpointAddress("http://localhost:8087/POSPrinter.svc/POSPrinterSimulator");
            var channelFactory = new System.ServiceModel.ChannelFactory<UnifiedPOS.POSPrinter.V1_3.POSPrinter>(binding, remoteAddress);
            this.posprinterChannel = channelFactory.CreateChannel();
            this.posprinterChannel.OpenSession(this.consumerID, null);

            //
            // Create KeepAlive Timer 
            //
            var providerSessionTimeout = this.posprinterChannel.GetProviderSessionTimeout(this.consumerID);

            var keepAliveTimer = new DispatcherTimer();
            keepAliveTimer.Tick += KeepAliveTimer_TimerCallback;
            // The session timeout is taken as seconds and halved with integer division. For
            // example, a timeout of 60 gives a KeepAlive every 30 seconds, well before the session
            // expires.
            keepAliveTimer.Interval = new TimeSpan(0, 0, providerSessionTimeout / 2); // KeepAliveRequest.
            keepAliveTimer.Start();

            //
            // Start Long Polling for WS-POS Device Event.
            //
            var t = System.Threading.Tasks.Task.Factory.StartNew(POSPrinterEvent_LongPolling);

            // From here on, the polling task runs on a thread-pool thread and shares
            // posprinterChannel with the UI-thread calls below.
            await new MessageDialog("OpenDevice, Claim, Enable.").ShowAsync();
            this.posprinterChannel.OpenDevice(this.consumerID);
            this.posprinterChannel.Claim(consumerID, 1000);
            this.posprinterChannel.SetDeviceEnabled(this.consumerID, true);
            // With async mode on, PrintNormal returns before printing finishes. Completion is then
            // reported as an OutputCompleteEvent through the polling loop.
            this.posprinterChannel.SetAsyncMode(this.consumerID, true);

            await new MessageDialog("PrintNormal").ShowAsync();
            this.posprinterChannel.PrintNormal(this.consumerID, UnifiedPOS.POSPrinter.V1_3.PrinterStation.Receipt, "WS-POS Test Print");

            await new MessageDialog("Disable, Release, Close").ShowAsync();
            this.posprinterChannel.CloseDevice(this.consumerID);

            // Stopping the timer first keeps KeepAlive from being sent for a session that
            // CloseSession is ending.
            keepAliveTimer.Stop();
            this.posprinterChannel.CloseSession(this.consumerID);
            }
            catch (Exception ex)
            {
                var message = new MessageDialog(ex.ToString());
                var task = message.ShowAsync();
            }
        }

        private void KeepAliveTimer_TimerCallback(object s, object o)
        {
            try
            {
                // Runs on the UI thread at each tick. A timeout is logged and the next tick tries
                // again; any other exception escapes the tick handler.
                this.posprinterChannel.KeepAlive(this.consumerID);
            }
            catch (TimeoutException)
            {
                LogStr("WS-POS KeepAlive Timeout happend.");
            }
        }

        /// <summary>
        /// Loops with no exit condition. A null event or a poll timeout simply leads to the next
        /// poll. Any other exception ends the task.
        /// </summary>
        private void POSPrinterEvent_LongPolling()
        {
            for (;;)
            {
                try
                {
                    // Event pooling
                    var deviceEvent = this.posprinterChannel.PollForUPOSEvent(this.consumerID);
                    if (deviceEvent == null)
                    {
                        continue;
                    }

                    // Handling the device event
                    var eventResponse = EventHandling(deviceEvent);

                    // Send the response back to the event consumer
                    for (;;)
                    {
                        // Retries the same response after each timeout until the service accepts
                        // it, so an event is never answered twice or skipped on a timeout.
                        try
                        {
                            this.posprinterChannel.SetEventResponse(this.consumerID, eventResponse);
                            break;
                        }
                        // Timeout exceptions can be ignored as they will occur if there are no events for a certain duration
                        catch (TimeoutException)
                        {
                        }
                        // Error Code POS_E_NOEVENT also means no events happened during event pooling. This is not a problem.
                        catch (System.ServiceModel.FaultException<UnifiedPOS.POSPrinter.V1_3.UposException> ex)
                        {
                            LogStr("FaultException<UposException>" + ex.ToString());
                            // A NoExist fault drops this response and returns to polling. Any
                            // other fault is rethrown and stops the polling task.
                            if (ex.Detail.ErrorCode == UnifiedPOS.POSPrinter.V1_3.ErrorCode.NoExist)
                            {
                                break;
                            }
                            throw;
                        }
                    }
                }
                // Timeout exceptions can be ignored as they will occur if there are no events for a certain duration
                catch (TimeoutException)
                {
                    LogStr("EventPolling TimeoutException");
                }
            }
        }

        /// <summary>
        /// Checks DirectIO, Error, OutputComplete and StatusUpdate in that order and answers only
        /// the first one that is set, copying its EventID into the matching response. If none is
        /// set, an empty response is returned.
        /// </summary>
        private UnifiedPOS.POSPrinter.V1_3.POSPrinterEventResponse EventHandling(UnifiedPOS.POSPrinter.V1_3.POSPrinterEvent deviceEvent)
        {
            var response = new UnifiedPOS.POSPrinter.V1_3.POSPrinterEventResponse();

            if (deviceEvent.DirectIOEvent != null)
            {
                var directIOEvent = deviceEvent.DirectIOEvent;
                LogStr(string.Format("DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}", directIOEvent.EventNumber, directIOEvent.Data, directIOEvent.Obj));

                response.DirectIOEventResponse = new UnifiedPOS.POSPrinter.V1_3.DirectIOEventResponse();
                response.DirectIOEventResponse.EventID = directIOEvent.EventID;
            }
            else if (deviceEvent.ErrorEvent != null)
            {
                var errorEvent = deviceEvent.ErrorEvent;
                LogStr(string.Format("ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}", errorEvent.ErrorCode, errorEvent.ErrorCodeExtended));

                response.ErrorEventResponse = new UnifiedPOS.POSPrinter.V1_3.ErrorEventResponse();
                response.ErrorEventResponse.EventID = errorEvent.EventID;
                // Clear tells the service to clear the error, rather than retry the failed output.
                response.ErrorEventResponse.ErrorResponse = UnifiedPOS.POSPrinter.V1_3.ErrorResponse.Clear;
            }
            else if (deviceEvent.OutputCompleteEvent != null)
            {
                var outputCompleteEvent = deviceEvent.OutputCompleteEvent;
                LogStr(string.Format("OutputCompleteEvent: OutputID={0}, TimeStamp={1}", outputCompleteEvent.OutputID, outputCompleteEvent.TimeStamp));

                response.OutputCompleteEventResponse = new UnifiedPOS.POSPrinter.V1_3.OutputCompleteEventResponse();
                response.OutputCompleteEventResponse.EventID = outputCompleteEvent.EventID;
            }
            else if (deviceEvent.StatusUpdateEvent != null)
            {
                var statusUpdateEvent = deviceEvent.StatusUpdateEvent;
                LogStr(string.Format("StatusUpdateEvent: Status={0}", statusUpdateEvent.Status));

                response.StatusUpdateEventResponse = new UnifiedPOS.POSPrinter.V1_3.StatusUpdateEventResponse();
                response.StatusUpdateEventResponse.EventID = statusUpdateEvent.EventID;
            }

            return response;
        }
    }
}
