/*
 * Drives the generated Scanner client through a session against the shared host. It writes one
 * barcode to the simulator's input file and polls until the scan arrives as a DataEvent. It
 * answers that event with a wrong ID that must fault and then with the right one, and reads the
 * scan data back. Completed turns each XAsync call and its XCompleted event into a blocking step,
 * subscribing a handler only for that call. Done adds the check that the call succeeded. The
 * session close runs in a finally block, and its result is checked afterwards.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Silverlight_ConsumerLongPollingSample.ScannerService;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Drives the Silverlight sample's Scanner proxy (004_, ScannerService/) against the Scanner
    /// provider the way its page (src/ScannerTest.cs) does: XAsync calls answered by XCompleted events.
    /// </summary>
    [Collection("Host")]
    public class SilverlightScannerProxyTests
    {
        private readonly HostFixture host;

        public SilverlightScannerProxyTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>Starts one XAsync call and returns the args of its XCompleted event.</summary>
        private static T Completed<T>(Action<EventHandler<T>> subscribe, Action<EventHandler<T>> unsubscribe, Action call)
            where T : AsyncCompletedEventArgs
        {
            // The TaskCompletionSource carries the event args from the proxy's completion thread
            // back to the waiting test, and TrySetResult keeps only the first raise.
            TaskCompletionSource<T> completed = new TaskCompletionSource<T>();
            EventHandler<T> handler = (s, e) => completed.TrySetResult(e);
            subscribe(handler);
            try
            {
                call();
                // Waits at most 60 seconds; a missing completion fails the test rather than
                // blocking it.
                Assert.True(completed.Task.Wait(TimeSpan.FromSeconds(60)), "no completion event");
            }
            finally
            {
                // Removing the handler in finally keeps handlers from piling up on the same event
                // across repeated calls, such as the polling loop.
                unsubscribe(handler);
            }
            return completed.Task.Result;
        }

        /// <summary>The same, for a call that must succeed.</summary>
        private static T Done<T>(Action<EventHandler<T>> subscribe, Action<EventHandler<T>> unsubscribe, Action call)
            where T : AsyncCompletedEventArgs
        {
            T e = Completed(subscribe, unsubscribe, call);
            // The failure message is the error's full text, which shows the server's fault when
            // the call did not succeed.
            Assert.True(e.Error == null, e.Error == null ? null : e.Error.ToString());
            return e;
        }

        [Fact]
        public void PollsAScanThroughTheProxyAsThePageDoes()
        {
            ScannerClient scanner = new ScannerClient(new BasicHttpBinding(),
                new EndpointAddress("http://localhost:8087/Scanner.svc/ScannerSimulator"));
            string id = Guid.NewGuid().ToString();
            // The host must have reported the Scanner service ready before its endpoint is called.
            Assert.Contains("TorteRo.Scanner.ScannerService Ready.", host.Output);
            Done<AsyncCompletedEventArgs>(h => scanner.OpenSessionCompleted += h, h => scanner.OpenSessionCompleted -= h, () => scanner.OpenSessionAsync(id, null));
            AsyncCompletedEventArgs closed;
            try
            {
                Done<GetProviderSessionTimeoutCompletedEventArgs>(h => scanner.GetProviderSessionTimeoutCompleted += h, h => scanner.GetProviderSessionTimeoutCompleted -= h, () => scanner.GetProviderSessionTimeoutAsync(id));
                Done<AsyncCompletedEventArgs>(h => scanner.OpenDeviceCompleted += h, h => scanner.OpenDeviceCompleted -= h, () => scanner.OpenDeviceAsync(id));
                Done<AsyncCompletedEventArgs>(h => scanner.ClaimCompleted += h, h => scanner.ClaimCompleted -= h, () => scanner.ClaimAsync(id, 1000));
                Done<AsyncCompletedEventArgs>(h => scanner.SetDeviceEnabledCompleted += h, h => scanner.SetDeviceEnabledCompleted -= h, () => scanner.SetDeviceEnabledAsync(id, true));
                // Data events are enabled before the scan is written, so the poll is expected to
                // deliver the scan as a DataEvent.
                Done<AsyncCompletedEventArgs>(h => scanner.SetDataEventEnabledCompleted += h, h => scanner.SetDataEventEnabledCompleted -= h, () => scanner.SetDataEventEnabledAsync(id, true));
                File.AppendAllText(HostFixture.SimulatorFile("Scanner.in"), "4901234567894\n");

                // A poll with no event within the provider's eventPollingTimeout returns null: poll again.
                ScannerEvent polled = null;
                // Polling stops at the first event or after 30 seconds, in which case the NotNull
                // check below fails.
                for (DateTime end = DateTime.Now.AddSeconds(30); polled == null && DateTime.Now < end;)
                {
                    polled = Done<PollForUPOSEventCompletedEventArgs>(h => scanner.PollForUPOSEventCompleted += h, h => scanner.PollForUPOSEventCompleted -= h, () => scanner.PollForUPOSEventAsync(id)).Result;
                }
                Assert.NotNull(polled);
                Assert.NotNull(polled.DataEvent);
                // The event ID is kept for the two responses: one off by one that must be refused,
                // then the matching one.
                int eventID = polled.DataEvent.EventID;

                // A response to another event is refused with the UposException fault the page tests for.
                AsyncCompletedEventArgs refused = Completed<AsyncCompletedEventArgs>(h => scanner.SetEventResponseCompleted += h, h => scanner.SetEventResponseCompleted -= h,
                    () => scanner.SetEventResponseAsync(id, new ScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = eventID + 1 } }));
                FaultException<UposException> fault = Assert.IsType<FaultException<UposException>>(refused.Error);
                Assert.Equal(ErrorCode.Illegal, fault.Detail.ErrorCode);
                Done<AsyncCompletedEventArgs>(h => scanner.SetEventResponseCompleted += h, h => scanner.SetEventResponseCompleted -= h,
                    () => scanner.SetEventResponseAsync(id, new ScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = eventID } }));

                // The scan data is read after the matching response and must decode as ASCII to
                // the digits that were written.
                byte[] scanData = Done<GetScanDataCompletedEventArgs>(h => scanner.GetScanDataCompleted += h, h => scanner.GetScanDataCompleted -= h, () => scanner.GetScanDataAsync(id)).Result;
                Assert.Equal("4901234567894", Encoding.ASCII.GetString(scanData));
                Done<AsyncCompletedEventArgs>(h => scanner.CloseDeviceCompleted += h, h => scanner.CloseDeviceCompleted -= h, () => scanner.CloseDeviceAsync(id));
            }
            finally
            {
                // Completed is used here instead of Done, and the result is checked only after the
                // finally, so an exception from the try block is not replaced by a close failure.
                closed = Completed<AsyncCompletedEventArgs>(h => scanner.CloseSessionCompleted += h, h => scanner.CloseSessionCompleted -= h, () => scanner.CloseSessionAsync(id));
            }
            Assert.Null(closed.Error);
        }
    }
}
