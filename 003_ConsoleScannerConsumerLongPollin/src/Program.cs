/*
 * A console consumer that drives a WS-POS scanner service through a WCF channel and receives its
 * device events by long polling. Test runs the steps in a fixed order: open a session, start a
 * keep-alive timer, start the polling thread, then open, claim and enable the device after the
 * first ENTER and close everything after the second. The polling thread passes each event to
 * EventHandling, which prints the event and builds a matching response that is sent back with
 * retries. The timer, the polling thread and Test share one channel and one consumerID, which each
 * shown service call takes to name the session.
 */
using System;
using System.Threading;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;

using UnifiedPOS.Scanner.V1_3;
using V1_3 = UnifiedPOS.Scanner.V1_3;

namespace Console_ScannerConsumerLongPollingSample
{
    class Program
    {
        /// <summary>
        /// Any exception from Test is printed, and the console then waits for ENTER so the message
        /// stays visible; a normal run returns without waiting.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                ScannerTest testCase = new ScannerTest();
                testCase.Test();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Console.ReadLine();
            }
        }
    }

    class ScannerTest
    {
        V1_3.Scanner scannerChannel;
        /// <summary>
        /// A fresh GUID per ScannerTest names this consumer's session, and the same value is used
        /// from the main thread, the timer callback and the polling thread.
        /// </summary>
        string consumerID = Guid.NewGuid().ToString();

        public void Test()
        {
            // The string is the endpoint configuration name that ChannelFactory looks up in the
            // application's configuration.
            var channelFactory = new ChannelFactory<V1_3.Scanner>("ScannerSimulator");
            scannerChannel = channelFactory.CreateChannel();

            // open a WS-POS session
            scannerChannel.OpenSession(consumerID, null);

            // KeepAlive timer should be started.
            int timeout = scannerChannel.GetProviderSessionTimeout(consumerID);
            // The session timeout is in seconds and the period is in milliseconds, halved so two
            // keep-alives fit in each timeout; for example, 30 gives a call every 15000 ms. The
            // due time of 0 sends the first call at once, and the channel is handed to the
            // callback as its state.
            Timer keepAliveTimer = new Timer(KeepAliveTimer_TimerCallback, scannerChannel,
                0, timeout * 1000 / 2);

            // The thread starts before the device is opened, so it is already waiting when the
            // first events arrive.
            Thread eventPollingWorker = new Thread(this.ScannerEvent_LongPolling);
            // As a background thread it does not keep the process alive once Test and Main return.
            eventPollingWorker.IsBackground = true;     // for easy-exit
            eventPollingWorker.Start(scannerChannel);

            Console.WriteLine("Press ENTER to OpenDevice, Claim, Enable, DataEventEnable.");
            Console.ReadLine();

            // represent WS-POS device open
            scannerChannel.OpenDevice(consumerID);
            // The 1000 is Claim's timeout argument.
            scannerChannel.Claim(consumerID, 1000);
            scannerChannel.SetDeviceEnabled(consumerID, true);
            // decoded data gives each scan its label and symbology type
            scannerChannel.SetDecodeData(consumerID, true);

            // get first data
            scannerChannel.SetDataEventEnabled(consumerID, true);
            // The requested property name is the same key that EventHandling reads from a
            // DataContainedEvent's Parameters.
            scannerChannel.SetEventRequestProperties(consumerID, 
                new PropertyNameList { "ScanData" });
                
            Console.WriteLine("Press ENTER to Disable, Release, Close");
            Console.ReadLine();

            // represent WS-POS device close
            scannerChannel.CloseDevice(consumerID);

            // eventPollingWorker may be blocked in PollForUPOSEvent call
            eventPollingWorker.Abort();

            // KeepAlive timer should be stopped.
            keepAliveTimer.Dispose();

            // The session is closed only after the keep-alive timer is disposed.
            scannerChannel.CloseSession(consumerID);
        }

        /// <summary>
        /// This runs on a timer thread. Only TimeoutException is caught, so a missed keep-alive is
        /// reported and the next tick tries again.
        /// </summary>
        private void KeepAliveTimer_TimerCallback(object o)
        {
            var channel = o as V1_3.Scanner;
            try
            {
                channel.KeepAlive(consumerID);
            }
            catch (TimeoutException)
            {
                Console.WriteLine("WS-POS KeepAlive Timeout happend.");
            }
        }

        /// <summary>
        /// The loop has no exit of its own; it ends only through the Abort in Test or an exception
        /// other than TimeoutException. A null poll result returns straight to polling.
        /// </summary>
        private void ScannerEvent_LongPolling(object o)
        {
            var channel = o as V1_3.Scanner;
            while (true)
            {
                try
                {
                    // WS-POS V1.3 IDeviceService operation
                    var deviceEvent = channel.PollForUPOSEvent(consumerID);
                    if (deviceEvent == null)
                        continue;

                    V1_3.ScannerEventResponse deviceEventResponse = EventHandling(channel, deviceEvent);

                    // The response is resent until the service accepts it. A timeout retries
                    // immediately, while a NoExist fault drops the event. Any other fault is
                    // rethrown past the outer handler, which catches only timeouts, and so ends
                    // the thread.
                    while (true)
                    {
                        try
                        {
                            // WS-POS V1.3 IDeviceService operation
                            channel.SetEventResponse(consumerID, deviceEventResponse);
                            break;
                        }
                        catch (TimeoutException)
                        {
                            // keep on trying to deliver event response message
                        }
                        catch (FaultException<UposException> ex)
                        {
                            Console.WriteLine("FaultException<UposException>" + ex.ToString());
                            if (ex.Detail.ErrorCode == ErrorCode.NoExist)
                                break;      // ignore this event caused by closing
                            else
                                throw;
                        }
                    }
                }
                catch (TimeoutException)
                {
                    Console.WriteLine("EventPolling TimeoutException");
                }
            }
        }

        /// <summary>
        /// The event fields are checked in a fixed order and only the first non-null one is
        /// handled. Its EventID is echoed in the response, and an event with no known field gives
        /// an empty response.
        /// </summary>
        private ScannerEventResponse EventHandling(Scanner scannerChannel, ScannerEvent deviceEvent)
        {
            var result = new ScannerEventResponse();

            // Event Handling
            if (deviceEvent.DirectIOEvent != null)
            {
                var directIOEvent = deviceEvent.DirectIOEvent;
                Console.WriteLine("DirectIOEvent: EventNumber={0}, Data={1}, Obj={2}",
                    directIOEvent.EventNumber, directIOEvent.Data, directIOEvent.Obj);

                result.DirectIOEventResponse = new DirectIOEventResponse
                {
                    EventID = directIOEvent.EventID,
                };
            }
            else if (deviceEvent.DataEvent != null)
            {
                var dataEvent = deviceEvent.DataEvent;
                Console.WriteLine("{0}, {1}, Polling:DataEvent, {2}",
                    dataEvent.EventID, dataEvent.TimeStamp, dataEvent.Status);

                // A DataEvent does not carry the scan itself, so the data, label and type are
                // fetched with separate calls. ASCII decoding turns any byte above 127 into '?'.
                var scanData = scannerChannel.GetScanData(consumerID);
                var barcode = Encoding.ASCII.GetString(scanData);
                Console.WriteLine("ScanData = {0}", barcode);
                Console.WriteLine("ScanDataLabel = {0}, ScanDataType = {1}",
                    Encoding.ASCII.GetString(scannerChannel.GetScanDataLabel(consumerID)), scannerChannel.GetScanDataType(consumerID));

                // Data events are turned on again so the next scan is delivered.
                scannerChannel.SetDataEventEnabled(consumerID, true);

                result.DataEventResponse = new DataEventResponse
                {
                    EventID = dataEvent.EventID
                };
            }
            else if (deviceEvent.DataContainedEvent != null)
            {
                var dataContainedEvent = deviceEvent.DataContainedEvent;
                Console.WriteLine("{0}, {1}, Polling:DataContainedEvent, {2}",
                    dataContainedEvent.EventID, dataContainedEvent.TimeStamp, dataContainedEvent.Status);

                // Here the scan bytes come inside the event itself, and re-enabling data events
                // travels in the response instead of a separate call.
                var scanData = (byte[])deviceEvent.DataContainedEvent.Parameters["ScanData"];
                var barcode = Encoding.ASCII.GetString(scanData);
                Console.WriteLine("ScanData = {0}", barcode);
                Console.WriteLine("ScanDataLabel = {0}, ScanDataType = {1}",
                    Encoding.ASCII.GetString(scannerChannel.GetScanDataLabel(consumerID)), scannerChannel.GetScanDataType(consumerID));

                result.DataContainedEventResponse = new DataContainedEventResponse
                {
                    EventID = dataContainedEvent.EventID,
                    SetDataEventEnabled = true
                };
            }
            else if (deviceEvent.ErrorEvent != null)
            {
                var errorEvent = deviceEvent.ErrorEvent;
                 Console.WriteLine("ErrorEvent: ErrorCode={0}, ErrorCodeExtended={1}",
                    errorEvent.ErrorCode, errorEvent.ErrorCodeExtended);

                // The error is answered with ErrorResponse.Clear.
                result.ErrorEventResponse = new ErrorEventResponse
                {
                    EventID = errorEvent.EventID,
                    ErrorResponse = ErrorResponse.Clear,
                };
            }
            else if (deviceEvent.StatusUpdateEvent != null)
            {
                var statusUpdateEvent = deviceEvent.StatusUpdateEvent;

                Console.WriteLine(String.Format("StatusUpdateEvent: Status={0}",
                    statusUpdateEvent.Status));

                result.StatusUpdateEventResponse = new StatusUpdateEventResponse
                {
                    EventID = statusUpdateEvent.EventID,
                };
            }

            return result;
        }
    }
}
