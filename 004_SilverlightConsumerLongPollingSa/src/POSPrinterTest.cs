/*
 * Drives a WS-POS POSPrinter service through a fixed chain of asynchronous WCF calls and logs each
 * outcome to a ListBox. Each Completed handler starts the next call only when the previous one
 * succeeded, so the first error logs and ends the chain. The chain runs OpenSession,
 * GetProviderSessionTimeout, OpenDevice, Claim, SetDeviceEnabled, SetAsyncMode, PrintNormal,
 * CloseDevice, then CloseSession, with message boxes pausing it between stages. Alongside it, a
 * keep-alive timer and a long-poll loop run: PollForUPOSEvent, EventHandling, SetEventResponse,
 * then poll again. Every call carries the same per-instance consumerID.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.Threading;
using Silverlight_ConsumerLongPollingSample.POSPrinterService;


namespace Silverlight_ConsumerLongPollingSample
{
    /// <summary>
    /// WS-POS POSPrinter‚Ì³í³ƒVƒiƒŠƒIƒeƒXƒgƒN[ƒ‰ƒX
    /// </summary>
    public class POSPrinterTest
    {
        /// <summary>
        /// Created once the session timeout is known and disposed after CloseDevice succeeds.
        /// </summary>
        private Timer keepAliveTimer;
        /// <summary>
        /// The last response sent for a device event, kept so it can be sent again when
        /// SetEventResponse times out.
        /// </summary>
        private POSPrinterEventResponse responseSave = null;
        /// <summary>
        /// A fresh GUID for each instance, passed as the first argument of every service call made
        /// by this class.
        /// </summary>
        private string consumerID = System.Guid.NewGuid().ToString();
        private ListBox logListBox;

        public POSPrinterTest(ListBox logListBox)
        {
             this.logListBox = logListBox;
        }

        /// <summary>
        /// Builds the binding and endpoint in code and attaches every Completed handler before the
        /// first call, because each handler starts the next step. Only OpenSessionAsync is started
        /// here; everything else follows from its completion.
        /// </summary>
        public void Test()
        {
            // WCF ‚ÌŒÄ‚Ño‚µİ’è
            BasicHttpBinding binding = new BasicHttpBinding();
            // The service address is fixed here, so pointing at another host or port means editing
            // this line.
            EndpointAddress endpoint = new EndpointAddress("http://localhost:8087/POSPrinter.svc/POSPrinterSimulator"); // ‚±‚±‚Å Endpoint XML ¦–{‚Æ‚µ‚Ä‚Í app.config ‚ÌXML‚ÍŒß“I
            POSPrinterClient client = new POSPrinterClient(binding, endpoint);
            client.OpenSessionCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_OpenSessionCompleted);
            client.GetProviderSessionTimeoutCompleted += new EventHandler<GetProviderSessionTimeoutCompletedEventArgs>(POSPrinter_GetProviderSessionTimeoutCompleted);
            client.KeepAliveCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_KeepAliveCompleted);
            client.OpenDeviceCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_OpenDeviceCompleted);
            client.ClaimCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_ClaimCompleted);
            client.SetDeviceEnabledCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_SetDeviceEnabledTrueCompleted);
            client.SetAsyncModeCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_SetAsyncModeCompleted);
            client.PrintNormalCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_PrintNormalCompleted);
            client.CloseDeviceCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_CloseDeviceCompleted);
            client.PollForUPOSEventCompleted += new EventHandler<PollForUPOSEventCompletedEventArgs>(POSPrinter_PollForUPOSEventCompleted);
            client.SetEventResponseCompleted += new EventHandler<AsyncCompletedEventArgs>(POSPrinter_SetEventResponseCompleted);
            client.OpenSessionAsync(consumerID, null);
        }

        private void POSPrinter_OpenSessionCompleted(object s, AsyncCompletedEventArgs e)
        {
            // The sender is the client that raised the event. Reusing it keeps every call in the
            // chain on the same proxy and handler set.
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("OpenSession succeed.");
                client.GetProviderSessionTimeoutAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("OpenSession error" + e.Error.ToString());
            }
        }

        private void POSPrinter_GetProviderSessionTimeoutCompleted(object s, GetProviderSessionTimeoutCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("GetProviderSessionTimeout succeed.");
                int sessionTimeout = e.Result;
                // The timer fires immediately (due time 0) and then repeats at half the session
                // timeout, which the code treats as seconds. For example, 30 gives 30 * 1000 / 2 =
                // 15000 ms, so two keep-alives fall in each timeout window. A result of 0 gives a
                // period of 0, and the timer then fires only once.
                keepAliveTimer = new Timer(KeepAliveTimer_TimerCallback, client, 0, sessionTimeout * 1000 / 2);
                // ƒCƒxƒ“ƒgóMŠJn
                client.PollForUPOSEventAsync(consumerID);
                // The poll issued just before is already outstanding while this modal box waits.
                // Device events can therefore be received from the OpenDevice step onward.
                MessageBox.Show("OK to OpenDevice, Claim, Enable.");
                client.OpenDeviceAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("GetProviderSessionTimeout error" + e.Error.ToString());
            }
        }

        private void POSPrinter_OpenDeviceCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("OpenDevice succeed.");
                client.ClaimAsync(consumerID, 1000);
            }
            else
            {
                logListBox.Items.Add("OpenDevice error" + e.Error.ToString());
            }
        }

        private void POSPrinter_ClaimCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("Claim succeed.");
                client.SetDeviceEnabledAsync(consumerID, true);
            }
            else
            {
                logListBox.Items.Add("Claim error" + e.Error.ToString());
            }
        }

        private void POSPrinter_SetDeviceEnabledTrueCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("SetDeviceEnabled succeed.");
                client.SetAsyncModeAsync(consumerID, true);
            }
            else
            {
                logListBox.Items.Add("SetDeviceEnabled error" + e.Error.ToString());
            }
        }

        private void POSPrinter_SetAsyncModeCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("SetAsyncMode succeed.");
                MessageBox.Show("OK to PrintNormal.");
                // Printing starts only after SetAsyncMode succeeded and the user confirmed, and it
                // goes to the receipt station.
                client.PrintNormalAsync(consumerID, PrinterStation.Receipt, "WS-POS Test Print");
            }
            else
            {
                logListBox.Items.Add("SetAsyncMode error" + e.Error.ToString());
            }
        }

        private void POSPrinter_PrintNormalCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("PrintNormal succeed.");
                MessageBox.Show("OK to Disable, Release, Close.");
                // Closing is started only after the print call succeeded and the user confirmed.
                client.CloseDeviceAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("PrintNormal error" + e.Error.ToString());
            }
        }

        private void POSPrinter_CloseDeviceCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("CloseDevice succeed.");
                // ƒCƒxƒ“ƒg‚Ì‹z‚¢ã‚°’âq‚Ì‘—M
                client.PollForUPOSEventCompleted -= POSPrinter_PollForUPOSEventCompleted;
                // The poll handler is detached just before this, so a poll still outstanding
                // completes without restarting the loop. The timer is disposed so no keep-alives
                // follow the session close.
                keepAliveTimer.Dispose();
                client.CloseSessionAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("CloseDevice error" + e.Error.ToString());
            }
        }

        private void POSPrinter_CloseSessionCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("CloseSession succeed.");
            }
            else
            {
                logListBox.Items.Add("CloseSession error" + e.Error.ToString());
            }
        }

        /// <summary>
        /// Runs on a timer thread once per period and sends a KeepAlive for this consumer. Only a
        /// TimeoutException thrown while starting the call is caught here.
        /// </summary>
        private void KeepAliveTimer_TimerCallback(object o)
        {
            POSPrinterClient client = o as POSPrinterClient;
            try
            {
                client.KeepAliveAsync(consumerID);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("WS-POS KeepAlive Timeout happend.");
            }
        }

        private void POSPrinter_KeepAliveCompleted(object s, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
            }
            else
            {
                if (e.Error is TimeoutException)
                {
                }
            }
        }

        /// <summary>
        /// The long-poll loop. A null result means the poll ended without an event, so it is
        /// reissued at once. An event is answered through SetEventResponse, whose handler starts
        /// the next poll, so at most one poll from this loop is outstanding at a time.
        /// </summary>
        private void POSPrinter_PollForUPOSEventCompleted(object s, PollForUPOSEventCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("PollForUPOSEvent succeed.");
                POSPrinterEvent deviceEvent = e.Result;
                // Null is the empty-poll case; the loop continues without sending any response.
                if (deviceEvent == null)
                {
                    client.PollForUPOSEventAsync(consumerID);
                }
                else
                {
                    // ƒCƒxƒ“ƒg‚ÌˆÀ‘S‘¤‚Ö‚Ì”½‰‚ğì¬
                    POSPrinterEventResponse response = EventHandling(deviceEvent);
                    // ƒŠƒgƒ‰ƒCˆ——p‚É•ÛŠÇ
                    responseSave = response;
                    // ‘—M
                    client.SetEventResponseAsync(consumerID, response);
                }
            }
            else
            {
                // Every error is logged, but only a timeout restarts polling. Any other error ends
                // the event loop.
                logListBox.Items.Add("PollForUPOSEvent error" + e.Error.ToString());

                if (e.Error is TimeoutException)
                {
                    logListBox.Items.Add("EventPolling TimeoutException");
                    //“Á‚É‰½Šò‚à‚È‚¢‚Ì‚Å‚¢‚«‚È‚èŒÄ‚ñ‚Å‚¢‚¢
                    client.PollForUPOSEventAsync(consumerID);
                }
            }
        }
        /// <summary>
        /// Finishes one event round trip. On success polling resumes. On a timeout the saved
        /// response is sent again, and this repeats for as long as timeouts continue. Errors of
        /// other types are only logged and stop the loop.
        /// </summary>
        private void POSPrinter_SetEventResponseCompleted(object s, AsyncCompletedEventArgs e)
        {
            POSPrinterClient client = s as POSPrinterClient;
            if (e.Error == null)
            {
                logListBox.Items.Add("SetEventResponse succeed.");
                //‰üM•Ô‚µí‚¦‚Ü‚µ‚½‚Ì‚Å
                client.PollForUPOSEventAsync(consumerID);
            }
            else
            {
                logListBox.Items.Add("SetEventResponse error" + e.Error.ToString());

                // Resends responseSave rather than rebuilding the response, because the event
                // itself is no longer available here.
                if (e.Error is TimeoutException)
                {
                    logListBox.Items.Add("EventPolling TimeoutException");
                    //—v‚·‚é‚É“¯‚¶ResponseŒp‘±
                    client.SetEventResponseAsync(consumerID, responseSave);
                }
                // YŠQƒtƒHƒ‹ƒg
                else if (e.Error is FaultException<UposException>)
                {
                    // A UPOS fault with ErrorCode.Illegal resumes polling. Any other code is
                    // rethrown from this event handler and escapes it.
                    logListBox.Items.Add("FaultException<UposException>" + e.Error.ToString());
                    FaultException<UposException> ex = e.Error as FaultException<UposException>;
                    if (ex.Detail.ErrorCode == ErrorCode.Illegal)
                    {
                        //ErrorCode.Illegal : ƒˆ ‚±‚±‚©‚ç–ß‚ç‚È‚¢‚Æ‚É’…‚­
                       client.PollForUPOSEventAsync(consumerID);
                    }
                    else
                    {
                        //ErrorCode.Illegal ˆÈŠO : ƒˆ ‚±‚±‚©‚ç–ß‚é‚æ‚¤‚É’…‚­
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the reply to one device event. The kinds are checked in a fixed order: DirectIO,
        /// Error, OutputComplete, StatusUpdate. Only the first non-null one is logged and answered,
        /// echoing its EventID. If none is set, an empty response is returned.
        /// </summary>
        private POSPrinterEventResponse EventHandling(POSPrinterEvent deviceEvent)
        {
            POSPrinterEventResponse response = new POSPrinterEventResponse();
            // DirectIOƒCƒxƒ“ƒgˆ— ¦‚±‚±‚©‚çƒlƒCƒeƒBƒuƒƒCƒ„[
            if (deviceEvent.DirectIOEvent != null)
            {
                DirectIOEvent directIOEvent = deviceEvent.DirectIOEvent;
                logListBox.Items.Add(string.Format("DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}", directIOEvent.EventNumber, directIOEvent.Data, directIOEvent.Obj));
                response.DirectIOEventResponse = new DirectIOEventResponse();
                response.DirectIOEventResponse.EventID = directIOEvent.EventID;
            }
            // ErrorƒCƒxƒ“ƒgˆ—
            else if (deviceEvent.ErrorEvent != null)
            {
                ErrorEvent errorEvent = deviceEvent.ErrorEvent;
                logListBox.Items.Add(string.Format("ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}", errorEvent.ErrorCode, errorEvent.ErrorCodeExtended));
                response.ErrorEventResponse = new ErrorEventResponse();
                response.ErrorEventResponse.EventID = errorEvent.EventID;
                // Every error event is answered with Clear, whatever its ErrorCode or
                // ErrorCodeExtended.
                response.ErrorEventResponse.ErrorResponse = ErrorResponse.Clear;
            }
            // OutputCompleteƒCƒxƒ“ƒgˆ—
            else if (deviceEvent.OutputCompleteEvent != null)
            {
                OutputCompleteEvent outputCompleteEvent = deviceEvent.OutputCompleteEvent;
                logListBox.Items.Add(string.Format("OutputCompleteEvent: OutputID={0}, TimeStamp={1}", outputCompleteEvent.OutputID, outputCompleteEvent.TimeStamp));
                response.OutputCompleteEventResponse = new OutputCompleteEventResponse();
                response.OutputCompleteEventResponse.EventID = outputCompleteEvent.EventID;
            }
            // StatusUpdateƒCƒxƒ“ƒgˆ—
            else if (deviceEvent.StatusUpdateEvent != null)
            {
                StatusUpdateEvent statusUpdateEvent = deviceEvent.StatusUpdateEvent;
                logListBox.Items.Add(string.Format("StatusUpdateEvent: Status={0}", statusUpdateEvent.Status));
                response.StatusUpdateEventResponse = new StatusUpdateEventResponse();
                response.StatusUpdateEventResponse.EventID = statusUpdateEvent.EventID;
            }
            // Exactly one sub-response is filled in, or none, so the service receives a reply for
            // a single event.
            return response;
        }
    }

}
