/*
 * Tests the Gate service through client channels: opening the gate, the simulator closing it from
 * an input line, and the StatusUpdateEvents that report each change. Answer polls the next event,
 * checks its status against Closed or Opened, and acknowledges it by EventID, so each gate change
 * must be answered before the next one is checked. The other tests check how WaitForGateClose
 * waits and times out, and the error codes of calls made out of the open, claim, enable order or
 * against another session's claim. They also check the FreezeEvents flag after a failed Release
 * and how often a push to a consumer with no listener is retried.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using UnifiedPOS.Gate.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class GateTests
    {
        // The UnifiedPOS StatusUpdateEvent statuses GATE_SUE_CLOSED and GATE_SUE_OPEN.
        private const int Closed = 11, Opened = 12;

        /// <summary>
        /// Gives access to the host's console output and its per-device retry counter.
        /// </summary>
        private readonly HostFixture host;

        public GateTests(HostFixture host)
        {
            this.host = host;
        }

        private static Gate Client()
        {
            return HostFixture.Channel<Gate>("Gate");
        }

        /// <summary>
        /// Fails the test unless the call faults with a UposException, then returns only its
        /// ErrorCode.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        private static void CloseGateByHand()
        {
            // A "close" line in the simulator input shuts the gate as if by hand, which raises the
            // Closed status update.
            File.AppendAllText(HostFixture.SimulatorFile("Gate.in"), "close\n");
        }

        private static void Answer(Gate gate, string id, int status)
        {
            // The status is checked before acknowledging, so an unexpected event fails the test
            // with that event left unanswered.
            StatusUpdateEvent update = HostFixture.Poll(() => gate.PollForUPOSEvent(id)).StatusUpdateEvent;
            Assert.Equal(status, update.Status);
            gate.SetEventResponse(id, new GateEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = update.EventID },
            });
        }

        [Fact]
        public void OpensTheGateAndReportsItsClosing()
        {
            // The host's console output must already hold the service's ready message.
            Assert.Contains("TorteRo.Gate.GateService Ready.", host.Output);
            Gate gate = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("Gate.out");
            // The output file's length before the test marks where this test's writes begin; a
            // missing file counts as 0.
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;
            gate.OpenSession(id, null);
            try
            {
                // The session timeout is pinned at 180, and KeepAlive is called once while the
                // session is open.
                Assert.Equal(180, gate.GetProviderSessionTimeout(id));
                gate.KeepAlive(id);
                gate.OpenDevice(id);
                gate.Claim(id, 1000);
                gate.SetDeviceEnabled(id, true);
                Assert.True(gate.GetCapGateStatus(id));
                Assert.Equal(GateStatus.Closed, gate.GetGateStatus(id));

                // Opening is reported with status Opened and the hand closing with Closed.
                // WaitForGateClose with 0 then returns without a fault because the gate is already
                // closed.
                gate.OpenGate(id);
                Answer(gate, id, Opened);
                Assert.Equal(GateStatus.Open, gate.GetGateStatus(id));
                CloseGateByHand();
                Answer(gate, id, Closed);
                Assert.Equal(GateStatus.Closed, gate.GetGateStatus(id));
                gate.WaitForGateClose(id, 0);

                gate.Release(id);
                gate.CloseDevice(id);
            }
            finally
            {
                gate.CloseSession(id);
            }
            // FileShare.ReadWrite lets the file be read while another handle may still have it
            // open for writing. Reading from the saved offset expects exactly one OpenGate line
            // from this test.
            using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                Assert.Equal("OpenGate\n", new StreamReader(stream).ReadToEnd());
            }
        }

        [Fact]
        public void WaitsForTheGateToCloseOrTimesOut()
        {
            Gate gate = Client();
            string id = Guid.NewGuid().ToString();
            gate.OpenSession(id, null);
            try
            {
                gate.OpenDevice(id);
                gate.Claim(id, 1000);
                // Before enabling, OpenGate faults with Disabled.
                Assert.Equal(ErrorCode.Disabled, Fault(() => gate.OpenGate(id)));
                gate.SetDeviceEnabled(id, true);
                gate.OpenGate(id);
                Answer(gate, id, Opened);
                // A second OpenGate while the gate is open is Illegal, and waiting 200 ms for a
                // close that never comes is Timeout.
                Assert.Equal(ErrorCode.Illegal, Fault(() => gate.OpenGate(id)));
                Assert.Equal(ErrorCode.Timeout, Fault(() => gate.WaitForGateClose(id, 200)));

                // The hand close is scheduled 500 ms ahead so that WaitForGateClose, allowed 10 s,
                // returns once it happens. close.Wait makes sure the input line was written before
                // the Closed event is answered.
                Task close = Task.Delay(500).ContinueWith(t => CloseGateByHand());
                gate.WaitForGateClose(id, 10000);
                close.Wait();
                Answer(gate, id, Closed);
                gate.CloseDevice(id);
            }
            finally
            {
                gate.CloseSession(id);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesEventsUnfrozen()
        {
            Gate gate = Client();
            string id = Guid.NewGuid().ToString();
            gate.OpenSession(id, null);
            try
            {
                gate.OpenDevice(id);
                // Release without a claim faults with NotClaimed, and FreezeEvents is false
                // afterwards.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => gate.Release(id)));
                Assert.False(gate.GetFreezeEvents(id));
                gate.CloseDevice(id);
            }
            finally
            {
                gate.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndAClaimHeldByAnotherConsumer()
        {
            // Two separate channels stand for two consumers.
            Gate owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            // OpenDevice for an ID with no session faults.
            Assert.ThrowsAny<FaultException>(() => owner.OpenDevice(Guid.NewGuid().ToString()));
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                // Opening the same session ID twice is Illegal, and a gate getter before
                // OpenDevice is Closed.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.OpenSession(ownerId, null)));
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetGateStatus(ownerId)));
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);
                // While owner holds the claim, other's claim times out after 100 ms, and other's
                // enable and OpenGate fault with NotClaimed.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 100)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.SetDeviceEnabled(otherId, true)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.OpenGate(otherId)));
                // After CloseDevice, device calls on the owner's session are back to Closed.
                owner.CloseDevice(ownerId);
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.OpenGate(ownerId)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void RetriesAPushToAConsumerThatDoesNotListenOnlyOnceASecond()
        {
            Gate gate = Client();
            string id = Guid.NewGuid().ToString();
            // No listener is set up at this endpoint.
            gate.OpenSession(id, "http://localhost:8088/GateEvents");
            try
            {
                gate.OpenDevice(id);
                gate.Claim(id, 1000);
                gate.SetDeviceEnabled(id, true);
                // Retries are counted from just before OpenGate, whose Opened event is pushed. The
                // next two seconds may add 1 to 5.
                int retries = host.Retries("Gate");
                gate.OpenGate(id);
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("Gate") - retries, 1, 5);
            }
            finally
            {
                gate.CloseSession(id);
            }
        }
    }
}
