/*
 * Exercises the SignatureCapture service run by the shared HostFixture, through a client channel
 * and a fresh Guid ConsumerID per test. Each test opens a session, takes the device through
 * OpenDevice, Claim, SetDeviceEnabled and SetDataEventEnabled as far as it needs, and closes the
 * session in a finally block. Signatures reach the service as lines appended to the simulator's
 * input file. The tests then check the data or error event that follows, the ErrorCode each
 * out-of-order call faults with, that only one consumer can claim the pad, and how often an
 * unanswered push is retried.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.SignatureCapture.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// xUnit runs the test classes of one collection one at a time, which keeps these tests from
    /// racing on the shared simulator files and retry counters.
    /// </summary>
    [Collection("Host")]
    public class SignatureCaptureTests
    {
        private readonly HostFixture host;

        public SignatureCaptureTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Every test gets its proxy from HostFixture.Channel under the service name
        /// "SignatureCapture".
        /// </summary>
        private static UnifiedPOS.SignatureCapture.V1_3.SignatureCapture Client()
        {
            return HostFixture.Channel<UnifiedPOS.SignatureCapture.V1_3.SignatureCapture>("SignatureCapture");
        }

        /// <summary>
        /// The trailing newline ends the line, so one call is one signature as the service sees it.
        /// </summary>
        private static void Sign(string signature)
        {
            File.AppendAllText(HostFixture.SimulatorFile("SignatureCapture.in"), signature + "\n");
        }

        /// <summary>
        /// Assert.Throws matches the exact exception type, so a plain FaultException without a
        /// UposException detail fails the test instead of returning a code.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>Opens, claims and enables the device for a new session with data events on.</summary>
        private static void Enable(UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad, string id)
        {
            // The order matters: RefusesCallsOutOfOrder shows that enabling before Claim faults
            // with NotClaimed.
            pad.OpenDevice(id);
            pad.Claim(id, 1000);
            pad.SetDeviceEnabled(id, true);
            pad.SetDataEventEnabled(id, true);
        }

        [Fact]
        public void CapturesASignatureAsADataEvent()
        {
            // Checks the host's captured output for the service's ready line before making the
            // first call.
            Assert.Contains("TorteRo.SignatureCapture.SignatureCaptureService Ready.", host.Output);
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string id = Guid.NewGuid().ToString();
            // With no event endpoint, this test collects its events through PollForUPOSEvent.
            pad.OpenSession(id, null);
            try
            {
                Enable(pad, id);
                // BeginCapture comes before Sign so that the pad is capturing when the line
                // arrives.
                pad.BeginCapture(id, "Sign here");
                Sign("10,20 30,40 / 50,60");

                SignatureCaptureEvent e = HostFixture.Poll(() => pad.PollForUPOSEvent(id));

                Assert.NotNull(e.DataEvent);
                // The event is acknowledged by its own EventID before the captured data is read.
                pad.SetEventResponse(id, new SignatureCaptureEventResponse { DataEventResponse = new DataEventResponse { EventID = e.DataEvent.EventID } });
                // Traced: "10,20 30,40 / 50,60" gives 10,20 and 30,40, then a 65535,65535 point
                // where the slash splits the strokes, then 50,60 and a closing 65535,65535.
                Assert.Equal(new[] { "10,20", "30,40", "65535,65535", "50,60", "65535,65535" },
                    pad.GetPointArray(id).Select(p => p.X + "," + p.Y));
                // The raw data is the signature line as written, without its newline.
                Assert.Equal("10,20 30,40 / 50,60", Encoding.ASCII.GetString(pad.GetRawData(id)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => pad.EndCapture(id))); // the signature ended the capture
                pad.Release(id);
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void ReportsAnUnreadableSignatureAsAnErrorEvent()
        {
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string id = Guid.NewGuid().ToString();
            pad.OpenSession(id, null);
            try
            {
                Enable(pad, id);
                pad.BeginCapture(id, "Sign here");
                // The test expects the pad to reject this line rather than return points.
                Sign("10,20 999,999");

                SignatureCaptureEvent e = HostFixture.Poll(() => pad.PollForUPOSEvent(id));

                // Rejected input surfaces as an ErrorEvent with code Failure and locus Input, not
                // as a DataEvent.
                Assert.Equal(ErrorCode.Failure, e.ErrorEvent.ErrorCode);
                Assert.Equal(ErrorLocus.Input, e.ErrorEvent.ErrorLocus);
                pad.SetEventResponse(id, new SignatureCaptureEventResponse
                {
                    ErrorEventResponse = new ErrorEventResponse { EventID = e.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear },
                });
                // After the error is answered with Clear, no points are left from the rejected
                // line.
                Assert.Empty(pad.GetPointArray(id));
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrder()
        {
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string id = Guid.NewGuid().ToString();
            // ThrowsAny accepts any kind of FaultException here, because no UposException detail
            // is checked.
            Assert.ThrowsAny<FaultException>(() => pad.OpenDevice(id)); // no session for this ConsumerID
            pad.OpenSession(id, null);
            try
            {
                // Each assertion probes the next missing step: Closed before OpenDevice,
                // NotClaimed before Claim, Disabled before enabling.
                Assert.Equal(ErrorCode.Closed, Fault(() => pad.BeginCapture(id, "Sign here")));
                pad.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => pad.SetDeviceEnabled(id, true)));
                pad.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => pad.BeginCapture(id, "Sign here")));
                pad.SetDeviceEnabled(id, true);
                // Once enabled, EndCapture with no capture in progress and SetRealTimeDataEnabled
                // both fault with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => pad.EndCapture(id)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => pad.SetRealTimeDataEnabled(id, true)));
                pad.CloseDevice(id);
                // After CloseDevice even a getter faults with Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => pad.GetPointArray(id)));
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesFreezeEventsAsItWas()
        {
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string id = Guid.NewGuid().ToString();
            pad.OpenSession(id, null);
            try
            {
                pad.OpenDevice(id);
                // Release without a claim faults with NotClaimed, and FreezeEvents must still read
                // false afterwards.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => pad.Release(id)));
                Assert.False(pad.GetFreezeEvents(id));
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void LetsOnlyOneConsumerClaimThePad()
        {
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            pad.OpenSession(first, null);
            pad.OpenSession(second, null);
            try
            {
                pad.OpenDevice(first);
                pad.OpenDevice(second);
                pad.Claim(first, 1000);

                // While the first consumer holds the claim, a 100 ms Claim by the second times
                // out. Release by the non-owner faults with NotClaimed, and after the owner
                // releases, the same Claim succeeds.
                Assert.Equal(ErrorCode.Timeout, Fault(() => pad.Claim(second, 100)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => pad.Release(second)));
                pad.Release(first);
                pad.Claim(second, 100);
                Assert.True(pad.GetClaimed(second));
            }
            finally
            {
                pad.CloseSession(first);
                pad.CloseSession(second);
            }
        }

        [Fact]
        public void APushedDataEventWaitsBetweenRetriesWhileNobodyListens()
        {
            UnifiedPOS.SignatureCapture.V1_3.SignatureCapture pad = Client();
            string id = Guid.NewGuid().ToString();
            // The endpoint given here is one the test never serves, so every push of the event
            // fails and is retried.
            pad.OpenSession(id, "http://localhost:8088/SignatureCaptureEvents");
            try
            {
                Enable(pad, id);
                pad.BeginCapture(id, "Sign here");
                // This baseline is taken before signing, so only retries caused by this signature
                // count.
                int retries = host.Retries("SignatureCapture");
                Sign("10,20 30,40");
                // Waits up to 15000 ms for the first retry, which proves the service tried to push
                // the data event.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("SignatureCapture") > retries, 15000), "the data event was not pushed");
                retries = host.Retries("SignatureCapture");
                Thread.Sleep(2000);
                // Worked bound: over the 2000 ms sleep at most 5 further retries may occur, which
                // a loop retrying without a pause would exceed.
                Assert.True(host.Retries("SignatureCapture") - retries <= 5, "the push was retried with no pause");
            }
            finally
            {
                pad.CloseSession(id);
            }
        }
    }
}
