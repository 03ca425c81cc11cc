/*
 * Acts as a console client of a WS-POS printer service over a WCF channel. It opens a session
 * under a per-instance consumer ID, keeps the session alive with a timer, and runs a background
 * thread that long-polls for device events and answers each one. The foreground steps, each gated
 * by ENTER, open, claim and enable the device, turn on async mode, send five ARTSBinary-encoded
 * print jobs, then close the device and the session. The main thread, the timer callback and the
 * polling thread all use the same proxy and consumer ID.
 */
using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using System.Threading;
using System.Diagnostics;

using UnifiedPOS.POSPrinter.V1_3;

namespace Console_POSPrinterConsumerLongPollingSample
{
    class POSPrinterTest
    {
        /// <summary>
        /// Generated once per instance; the session, keep-alives, polls and event responses are all
        /// tied to this one value.
        /// </summary>
        private string consumerID = Guid.NewGuid().ToString(); //unique Consumer ID

        public void Test()
        {
            //Create Channnel
            ChannelFactory<POSPrinter> f = new ChannelFactory<POSPrinter>("POSPrinterPort");
            // The endpoint settings come from the configuration entry named POSPrinterPort.
            POSPrinter proxy = f.CreateChannel();

            //OpenSession
            proxy.OpenSession(this.consumerID, null);

            //Prepare KeepAlive
            int keepAlive = proxy.GetProviderSessionTimeout(this.consumerID);
            // The session timeout is multiplied by 1000 and halved to get the period in
            // milliseconds, so 30 gives 15000 ms. A due time of 0 sends the first KeepAlive at
            // once.
            Timer t = new Timer(this.KeepAliveTimer_TimerCallback, proxy, 0, (keepAlive * 1000) / 2);

            //Start Long Polling
            Thread pollingThread = new Thread(this.POSPrinterEvent_LongPolling);
            pollingThread.IsBackground = true;
            // Polling starts before the device is opened, so the thread is already waiting when
            // the device begins raising events.
            pollingThread.Start(proxy);

            //OpenDevice
            Console.WriteLine("Press ENTER to OpenDevice, Claim, Enable.");
            Console.ReadLine();
            proxy.OpenDevice(this.consumerID);
            // Claim follows OpenDevice and enabling follows Claim; 1000 is the claim timeout
            // passed to the service.
            proxy.Claim(this.consumerID, 1000);
            proxy.SetDeviceEnabled(this.consumerID, true);

            //Async On
            proxy.SetAsyncMode(this.consumerID, true);

            //PrintNormal
            Console.WriteLine("Press ENTER to PrintNormal");
            Console.ReadLine();
            // With async mode on, each of the five calls is queued, and its completion arrives as
            // an OutputCompleteEvent on the polling thread.
            for (int i = 0; i < 5; ++i)
            {
                proxy.PrintNormal(this.consumerID, PrinterStation.Receipt, this.ConvertStringToARTSBinary(String.Format("12あ\r\n", i)));
            }

            //Release
            Console.WriteLine("Press ENTER to Disable, Release, Close");
            Console.ReadLine();
            // The polling thread and keep-alive timer stay active until the device is closed, and
            // are stopped only after that, before CloseSession ends the session.
            proxy.CloseDevice(this.consumerID);
            pollingThread.Abort();
            t.Dispose();
            
            //CloseSession
            proxy.CloseSession(this.consumerID);
        }

        /// <summary>
        /// Text to ARTSBinary string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected virtual string ConvertStringToARTSBinary(string str)
        {
            var buf = new StringBuilder();
            foreach (char c in str)
            {
                var code = (ushort)c;
                buf.AppendFormat("\\u{0,0:x4}", code);
            }
            return buf.ToString();
        }

        /// <summary>
        /// ARTSBinary string to Text
        /// </summary>
        /// <param name="bin"></param>
        /// <returns></returns>
        protected virtual string ConvertARTSBinaryToString(string bin)
        {
            var tokens = bin.Split(new[] { "\\u" }, StringSplitOptions.None);
            if (tokens.Length < 2)
            {
                throw new ArgumentException("Bad ARTSBinary format.");
            }

            if (tokens[0] != String.Empty)
            {
                throw new ArgumentException("Bad ARTSBinary format. ARTSBinary must be begun \\u");
            }
            var buf = new StringBuilder();
            for (var i = 1; i < tokens.Length; ++i)
            {
                var token = tokens[i];
                if (token.Length != 4)
                {
                    throw new ArgumentException("Bad ARTSBinary format.");
                }
                if (!ValidateARTSBinaryToken(token))
                {
                    throw new ArgumentException("Bad ARTSBinary format.");
                }
                var intCode = Convert.ToInt32(token, 16);
                var code = (char)intCode;
                buf.Append(code);
            }
            return buf.ToString();
        }

        /// <summary>
        /// Accepts only the digits 0 to 9 and lowercase a to f, matching the x4 format used when
        /// encoding. An uppercase token such as 00FF fails.
        /// </summary>
        private bool ValidateARTSBinaryToken(string token)
        {
            foreach (var c in token)
            {
                if (
                    c != '0' &&
                    c != '1' &&
                    c != '2' &&
                    c != '3' &&
                    c != '4' &&
                    c != '5' &&
                    c != '6' &&
                    c != '7' &&
                    c != '8' &&
                    c != '9' &&
                    c != 'a' &&
                    c != 'b' &&
                    c != 'c' &&
                    c != 'd' &&
                    c != 'e' &&
                    c != 'f')
                {
                    return false;
                }
            }
            return true;
        }

        #region Thread

        /// <summary>
        /// Runs on a thread-pool thread each period. A TimeoutException is only logged, so the next
        /// tick simply tries again.
        /// </summary>
        private void KeepAliveTimer_TimerCallback(object o)
        {
            POSPrinter proxy = o as POSPrinter;
            try
            {
                proxy.KeepAlive(this.consumerID);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("WS-POS KeepAlive Timeout happend.");
            }
        }

        private void POSPrinterEvent_LongPolling(object o)
        {
            POSPrinter proxy = o as POSPrinter;

            while (true)
            {
                // A TimeoutException from the long poll is caught by the outer handler and polling
                // resumes; a null event is skipped.
                try
                {
                    //Polling
                    POSPrinterEvent posPrinterEvent = proxy.PollForUPOSEvent(this.consumerID); //(Long Polling)

                    if (posPrinterEvent != null)
                    {
                        POSPrinterEventResponse response = EventHandling(posPrinterEvent);

                        // The response is resent until the service accepts it. A TimeoutException
                        // retries the same response, and a UposException fault with
                        // ErrorCode.Timeout drops it and goes back to polling. Any other fault is
                        // rethrown past the outer handler, which only catches TimeoutException.
                        while (true)
                        {
                            try
                            {
                                proxy.SetEventResponse(this.consumerID, response);
                                break; //Success
                            }
                            catch (TimeoutException) //Re-connect
                            {
                            }
                            catch (FaultException<UposException> fe)
                            {
                                Console.WriteLine("FaultException<UposException>" + fe.ToString());
                                if (fe.Detail.ErrorCode == ErrorCode.Timeout)
                                {
                                    break; //Re-polling
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                catch (TimeoutException) //Re-polling
                {
                    Console.WriteLine("EventPolling TimeoutException");
                }
            }
        }

        private POSPrinterEventResponse EventHandling(POSPrinterEvent deviceEvent)
        {
            // The kinds are checked in the order DirectIO, Error, OutputComplete, StatusUpdate.
            // Only the first non-null kind gets a response, with its EventID copied back. If none
            // is set, the returned response has every part unset.
            var response = new POSPrinterEventResponse();

            //Switch EventHandling
            if (deviceEvent.DirectIOEvent != null)
            {//DirectIOEvent
                var ev = deviceEvent.DirectIOEvent;
                Console.WriteLine(String.Format("DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}",
                                                ev.EventNumber, ev.Data, ev.Obj));
                //Just reply
                response.DirectIOEventResponse = new DirectIOEventResponse();
                response.DirectIOEventResponse.EventID = ev.EventID;
            }
            else if (deviceEvent.ErrorEvent != null)
            { //ErrorEvent
                var ev = deviceEvent.ErrorEvent;
                Console.WriteLine("ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}",
                                                ev.ErrorCode, ev.ErrorCodeExtended);

                response.ErrorEventResponse = new ErrorEventResponse();
                response.ErrorEventResponse.EventID = ev.EventID;
                // Every error event is answered with Clear, whatever its error code.
                response.ErrorEventResponse.ErrorResponse = ErrorResponse.Clear;
            }
            else if (deviceEvent.OutputCompleteEvent != null)
            { //OutputCompleteEvent
                var ev = deviceEvent.OutputCompleteEvent;
                Console.WriteLine(String.Format("OutputCompleteEvent: OutputID={0}, TimeStamp={1}",
                                                ev.OutputID, ev.TimeStamp));
                //Just reply
                response.OutputCompleteEventResponse = new OutputCompleteEventResponse();
                response.OutputCompleteEventResponse.EventID = ev.EventID;
            }
            else if (deviceEvent.StatusUpdateEvent != null)
            { //StatusUpdateEvent
                var ev = deviceEvent.StatusUpdateEvent;
                Console.WriteLine(String.Format("StatusUpdateEvent: Status={0}",
                                                ev.Status));
                //Just reply
                response.StatusUpdateEventResponse = new StatusUpdateEventResponse();
                response.StatusUpdateEventResponse.EventID = ev.EventID;
            }
            return response;
        }
        #endregion
    }
}
