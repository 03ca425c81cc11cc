/*
 * Drives the generated POSPrinter client through a whole session against the shared host. After
 * open, claim, enable, async mode and a receipt print, it polls for the output-complete event. It
 * answers that event first with a wrong event ID that must fault and then with the right one.
 * Every step goes through Call, which starts the XAsync method and blocks until its XCompleted
 * event, turning the event-based proxy into sequential steps. The session is closed in a finally
 * block, so a failed step does not leave it open on the host.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Silverlight_ConsumerLongPollingSample.POSPrinterService;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Drives the Silverlight sample's POSPrinter proxy (004) the way its page (POSPrinterTest.cs)
    /// does: each XAsync call, then its XCompleted event, against the host's POSPrinter provider.
    /// </summary>
    [Collection("Host")]
    public class SilverlightPOSPrinterProxyTests
    {
        public SilverlightPOSPrinterProxyTests(HostFixture host)
        {
        }

        [Fact]
        public void ThePagesAsyncPathPrintsOnTheReceiptAndAnswersItsOutputComplete()
        {
            // A fresh GUID serves as the session ID and is also part of the printed text, so the
            // file check finds this run's line among those of earlier runs.
            string id = Guid.NewGuid().ToString();
            string text = "WS-POS Test Print " + id;
            POSPrinterClient client = new POSPrinterClient(new BasicHttpBinding(),
                new EndpointAddress("http://localhost:8087/POSPrinter.svc/POSPrinterSimulator"));

            // Opening the session happens before the try, so the finally only closes a session
            // that was opened.
            Call<AsyncCompletedEventArgs>(h => client.OpenSessionCompleted += h, () => client.OpenSessionAsync(id, null));
            try
            {
                Assert.True(Call<GetProviderSessionTimeoutCompletedEventArgs>(h => client.GetProviderSessionTimeoutCompleted += h, () => client.GetProviderSessionTimeoutAsync(id)).Result >= 0);
                Call<AsyncCompletedEventArgs>(h => client.OpenDeviceCompleted += h, () => client.OpenDeviceAsync(id));
                Call<AsyncCompletedEventArgs>(h => client.ClaimCompleted += h, () => client.ClaimAsync(id, 1000));
                Call<AsyncCompletedEventArgs>(h => client.SetDeviceEnabledCompleted += h, () => client.SetDeviceEnabledAsync(id, true));
                Call<AsyncCompletedEventArgs>(h => client.SetAsyncModeCompleted += h, () => client.SetAsyncModeAsync(id, true));
                Call<AsyncCompletedEventArgs>(h => client.PrintNormalCompleted += h, () => client.PrintNormalAsync(id, PrinterStation.Receipt, text));

                POSPrinterEvent done = null;
                // A null result means no event arrived within the polling timeout, so the loop
                // polls again.
                while (done == null)
                {
                    // Each pass goes through Call and so subscribes one more handler; earlier
                    // handlers already hold their result and ignore this completion.
                    done = Call<PollForUPOSEventCompletedEventArgs>(h => client.PollForUPOSEventCompleted += h, () => client.PollForUPOSEventAsync(id)).Result;
                }
                Assert.NotNull(done.OutputCompleteEvent);

                // The page's fault branch: a response with another EventID is refused as Illegal.
                AsyncCompletedEventArgs wrong = Call<AsyncCompletedEventArgs>(h => client.SetEventResponseCompleted += h, () => client.SetEventResponseAsync(id,
                    new POSPrinterEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.OutputCompleteEvent.EventID + 1 } }), false);
                // The refused response must come back as a typed UposException fault carrying the
                // Illegal code.
                Assert.Equal(ErrorCode.Illegal, Assert.IsType<FaultException<UposException>>(wrong.Error).Detail.ErrorCode);
                Call<AsyncCompletedEventArgs>(h => client.SetEventResponseCompleted += h, () => client.SetEventResponseAsync(id,
                    new POSPrinterEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.OutputCompleteEvent.EventID } }));

                // The file is read as UTF-8 so the printed line matches the test's text exactly.
                Assert.Contains("Receipt: " + text, File.ReadAllLines(HostFixture.SimulatorFile("POSPrinter.out"), Encoding.UTF8));
                Call<AsyncCompletedEventArgs>(h => client.CloseDeviceCompleted += h, () => client.CloseDeviceAsync(id));
            }
            finally
            {
                Call<AsyncCompletedEventArgs>(h => client.CloseSessionCompleted += h, () => client.CloseSessionAsync(id));
                client.Close();
            }
        }

        /// <summary>
        /// Starts one XAsync call and waits for the XCompleted event it raises (a handler added for
        /// this call only; it ignores later completions). The error is asserted null unless
        /// succeeded is false, when it is left to the caller.
        /// </summary>
        private static T Call<T>(Action<EventHandler<T>> subscribe, Action start, bool succeeded = true) where T : AsyncCompletedEventArgs
        {
            // completed and raised belong to this call alone, so the handler only reports the
            // operation started below.
            T completed = null;
            ManualResetEventSlim raised = new ManualResetEventSlim();
            subscribe((sender, e) =>
            {
                if (completed == null)
                {
                    completed = e;
                    raised.Set();
                }
            });
            start();
            // A completion that never comes fails the test after 30 seconds instead of hanging it.
            Assert.True(raised.Wait(TimeSpan.FromSeconds(30)), "no completed event");
            if (succeeded)
            {
                Assert.Null(completed.Error);
            }
            return completed;
        }
    }
}
