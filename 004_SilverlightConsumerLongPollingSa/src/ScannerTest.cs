/*
 * Runs a Silverlight test client for a scanner web service through a fixed sequence of
 * asynchronous calls. Each call's completion handler logs the outcome to the supplied ListBox and,
 * on success, starts the next step: open session, read the session timeout, open, claim and enable
 * the device. Alongside that chain, two loops keep going: a timer that sends keep-alives at half
 * the provider's session timeout, and a long-polling loop that fetches one device event at a time
 * and answers it. Every request carries the same consumer ID, and CloseDevice tears the session
 * down in the reverse order.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Browser;
using Silverlight_ConsumerLongPollingSample.ScannerService;

namespace Silverlight_ConsumerLongPollingSample
{
    public class ScannerTest
    {
        ScannerClient scannerChannel;
        /// <summary>
        /// Generated once per instance and sent with every service call, so the provider ties all
        /// of them to one session.
        /// </summary>
        private string consumerID = Guid.NewGuid().ToString();

        private Timer keepAliveTimer;

        /// <summary>
        /// Holds the last response sent, so a SetEventResponse that times out can be resent without
        /// rebuilding it from the event.
        /// </summary>
        private ScannerEventResponse responseSave = null;
        private ListBox logListBox;

        public ScannerTest(ListBox logListBox)
        {
            this.logListBox = logListBox;
        }

        /// <summary>
        /// Every completion handler is attached before the first request goes out, because each
        /// handler issues the next call in the chain.
        /// </summary>
        public void Test()
        {
            Binding binding = new BasicHttpBinding();
            EndpointAddress address = new EndpointAddress("http://localhost:8087/Scanner.svc/ScannerSimulator");
            scannerChannel = new ScannerClient(binding, address);
            scannerChannel.OpenSessionCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_OpenSessionCompleted);
            scannerChannel.GetProviderSessionTimeoutCompleted += new EventHandler<GetProviderSessionTimeoutCompletedEventArgs>(Scanner_GetProviderSessionTimeoutCompleted);
            scannerChannel.KeepAliveCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_KeepAliveCompleted);
            scannerChannel.OpenDeviceCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_OpenDeviceCompleted);
            scannerChannel.ClaimCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_ClaimCompleted);
            scannerChannel.SetDeviceEnabledCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_SetDeviceEnabledTrueCompleted);
            scannerChannel.CloseDeviceCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_CloseDeviceCompleted);
            scannerChannel.PollForUPOSEventCompleted += new EventHandler<PollForUPOSEventCompletedEventArgs>(Scanner_PollForUPOSEventCompleted);
            scannerChannel.SetEventResponseCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_SetEventResponseCompleted);
            scannerChannel.GetScanDataCompleted += new EventHandler<GetScanDataCompletedEventArgs>(Scanner_GetScanDataCompleted);
            scannerChannel.SetDataEventEnabledCompleted += new EventHandler<AsyncCompletedEventArgs>(Scanner_SetDataEventEnabledCompleted);
            scannerChannel.OpenSessionAsync(consumerID, null);
        }

        private void Scanner_OpenSessionCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("OpenSession succeed.");
                scannerChannel.GetProviderSessionTimeoutAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("OpenSession error" + e.Error.ToString());
            }
        }

        private void Scanner_GetProviderSessionTimeoutCompleted(object s, GetProviderSessionTimeoutCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("GetProviderSessionTimeout succeed.");
                int timeoutSec = e.Result;
                // Due time 0 sends a keep-alive at once, then the period repeats at half the
                // provider timeout; for example, 60 seconds gives 60 * 1000 / 2 = 30000 ms. The
                // callback runs on a thread-pool thread and ignores the state argument, using the
                // scannerChannel field instead.
                keepAliveTimer = new Timer(new TimerCallback(KeepAliveTimer_TimerCallback), scannerChannel, 0, 
                    timeoutSec * 1000 / 2);

                // Polling starts before the device is opened, so events raised during open, claim
                // and enable are still received.
                scannerChannel.PollForUPOSEventAsync(consumerID);

                // The message box blocks until the user confirms, so OpenDevice is not sent before
                // then.
                MessageBox.Show("OK to OpenDevice, Claim, Enable.");
                scannerChannel.OpenDeviceAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("GetProviderSessionTimeout error" + e.Error.ToString());
            }
        }

        private void Scanner_OpenDeviceCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("OpenDevice succeed.");
                scannerChannel.ClaimAsync(consumerID, 1000);
            }
            else
            {
                logListBox.Items.Add("OpenDevice error" + e.Error.ToString());
            }
        }

        private void Scanner_ClaimCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("Claim succeed.");
                scannerChannel.SetDeviceEnabledAsync(consumerID, true);
            }
            else
            {
                logListBox.Items.Add("Claim error" + e.Error.ToString());
            }
        }

        private void Scanner_SetDeviceEnabledTrueCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("SetDeviceEnabled succeed.");
                // Data events must be enabled before the device delivers scan data. GetScanData
                // completion enables them again after each scan.
                scannerChannel.SetDataEventEnabledAsync(consumerID, true);
                MessageBox.Show("OK to Scan.");
            }
            else
            {
                logListBox.Items.Add("SetDeviceEnabled error" + e.Error.ToString());
            }
        }

        /// <summary>
        /// Only issues CloseDevice; the keep-alive timer, polling loop and session are shut down in
        /// its completion handler.
        /// </summary>
        public void CloseDevice()
        {
            MessageBox.Show("OK to Disable, Release, Close.");
            scannerChannel.CloseDeviceAsync(consumerID);
        }

        private void Scanner_CloseDeviceCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("CloseDevice succeed.");
                // Detaching the handler means a poll still in flight no longer issues a new poll
                // when it completes. Removal works with a new delegate instance because delegates
                // compare equal by target and method.
                scannerChannel.PollForUPOSEventCompleted -= new EventHandler<PollForUPOSEventCompletedEventArgs>(Scanner_PollForUPOSEventCompleted);
                // Disposing stops further keep-alives before the session is closed.
                keepAliveTimer.Dispose();
                scannerChannel.CloseSessionAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("CloseDevice error" + e.Error.ToString());
            }
        }

        private void Scanner_CloseSessionCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("CloseSession succeed.");
            }
            else
            {
                logListBox.Items.Add("CloseSession error" + e.Error.ToString());
            }
        }

        private void KeepAliveTimer_TimerCallback(object o)
        {
            // Only catches a timeout thrown while the request is being started. Errors from the
            // call itself arrive in Scanner_KeepAliveCompleted.
            try 
            {
                scannerChannel.KeepAliveAsync(consumerID);
            }
            catch (System.TimeoutException)
            {
                Console.WriteLine("WS-POS KeepAlive Timeout happend.");
            }
        }


        /// <summary>
        /// Completion results are not acted on. A failed keep-alive neither stops the timer nor is
        /// logged.
        /// </summary>
        private void Scanner_KeepAliveCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // do nothing
            }
            else
            {
                if (e.Error is System.TimeoutException)
                {
                    // do nothing
                }
            }
        }

        /// <summary>
        /// Keeps at most one poll outstanding: a new poll is issued only here on an empty or
        /// timed-out result, or after the response to an event has been sent. A null result means
        /// the poll ended without an event, so polling resumes at once. Any error other than a
        /// timeout is logged and no new poll is issued.
        /// </summary>
        private void Scanner_PollForUPOSEventCompleted(object s, PollForUPOSEventCompletedEventArgs e)
        {
            ScannerClient channel = s as ScannerClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("PollForUPOSEvent succeed.");
                ScannerEvent deviceEvent = e.Result;
                if (deviceEvent == null)
                {
                    // Timeout
                    channel.PollForUPOSEventAsync(consumerID);
                }
                else
                {
                    // The response is saved before sending so a timed-out send can be retried with
                    // the same object.
                    ScannerEventResponse response = EventHandling(deviceEvent);
                    responseSave = response;
                    channel.SetEventResponseAsync(consumerID, response);
                }
            }
            else
            {
                logListBox.Items.Add("PollForUPOSEvent error" + e.Error.ToString());
                if (e.Error is System.TimeoutException)
                {
                    logListBox.Items.Add("EventPolling TimeoutException");
                    channel.PollForUPOSEventAsync(consumerID);
                }
            }
        }

        /// <summary>
        /// A successful acknowledgement restarts polling. A timeout resends the saved response. A
        /// UposException fault with ErrorCode.Illegal is treated as recoverable and polling
        /// resumes. Any other UposException fault is rethrown on the completion callback. Any other
        /// error is only logged, and polling is not restarted.
        /// </summary>
        private void Scanner_SetEventResponseCompleted(object s, AsyncCompletedEventArgs e)
        {
            ScannerClient channel = s as ScannerClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("SetEventResponse succeed.");
                channel.PollForUPOSEventAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("SetEventResponse error" + e.Error.ToString());
                if (e.Error is System.TimeoutException)
                {
                    logListBox.Items.Add("EventPolling TimeoutException");
                    channel.SetEventResponseAsync(consumerID, responseSave);
                }
                else if (e.Error is System.ServiceModel.FaultException<UposException>)
                {
                    logListBox.Items.Add("FaultException<UposException>" + e.Error.ToString());
                    System.ServiceModel.FaultException<UposException> ex = e.Error as System.ServiceModel.FaultException<UposException>;
                    if (ex.Detail.ErrorCode == ErrorCode.Illegal)
                    {
                        channel.PollForUPOSEventAsync(consumerID);
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the event members in a fixed order and handles only the first non-null one. The
        /// response copies that event's EventID so the provider can match the answer to the event.
        /// If every member is null, an empty response is returned.
        /// </summary>
        private ScannerEventResponse EventHandling(ScannerEvent deviceEvent)
        {
            ScannerEventResponse returnValue = new ScannerEventResponse();

            if (deviceEvent.DirectIOEvent != null)
            {
                DirectIOEvent data = deviceEvent.DirectIOEvent;
                logListBox.Items.Add(string.Format("DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}", data.EventNumber, data.Data, data.Obj));

                returnValue.DirectIOEventResponse = new DirectIOEventResponse();
                returnValue.DirectIOEventResponse.EventID = data.EventID;
            }
            else if (deviceEvent.DataEvent != null)
            {
                DataEvent data = deviceEvent.DataEvent;
                logListBox.Items.Add(string.Format("DataEvent: Status={0}", data.Status));

                returnValue.DataEventResponse = new DataEventResponse();
                returnValue.DataEventResponse.EventID = data.EventID;

                // Scan data is requested alongside the event response, not after it, so the two
                // replies may arrive in either order.
                scannerChannel.GetScanDataAsync(consumerID);
            }
            else if (deviceEvent.ErrorEvent != null)
            {
                ErrorEvent data = deviceEvent.ErrorEvent;
                logListBox.Items.Add(string.Format("ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}", data.ErrorCode, data.ErrorCodeExtended));

                returnValue.ErrorEventResponse = new ErrorEventResponse();
                returnValue.ErrorEventResponse.EventID = data.EventID;
                // Clear is the chosen answer to every error event, whatever its ErrorCode.
                returnValue.ErrorEventResponse.ErrorResponse = ErrorResponse.Clear;
            }
            else if (deviceEvent.StatusUpdateEvent != null)
            {
                StatusUpdateEvent data = deviceEvent.StatusUpdateEvent;
                logListBox.Items.Add(string.Format("StatusUpdateEvent: Status={0}", data.Status));
                returnValue.StatusUpdateEventResponse = new StatusUpdateEventResponse();
                returnValue.StatusUpdateEventResponse.EventID = data.EventID;
            }

            return returnValue;
        }

        /// <summary>
        /// Formats each byte as two uppercase hex digits with a leading space; for example, the
        /// bytes 0x41 and 0x0A give " 41 0A".
        /// </summary>
        private void Scanner_GetScanDataCompleted(object sender, GetScanDataCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("GetScanData succeed.");
                string m = string.Empty;
                foreach (byte b in e.Result)
                {
                    m += string.Format(" {0:X2}", b);
                }
                logListBox.Items.Add("ScanData :" + m);
                // UnifiedPOS turns DataEventEnabled off when it delivers a DataEvent, so it is
                // enabled again here to receive the next scan.
                scannerChannel.SetDataEventEnabledAsync(consumerID, true);
            }
            else
            {
                logListBox.Items.Add("GetScanData error" + e.Error.ToString());
            }
        }

        private void Scanner_SetDataEventEnabledCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                logListBox.Items.Add("SetDataEventEnabled succeed.");
            }
            else
            {
                logListBox.Items.Add("SetDataEventEnabled error" + e.Error.ToString());
            }
        }
    }
}
