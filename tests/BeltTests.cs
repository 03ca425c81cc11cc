/*
 * Exercises the Belt service through a channel from the shared host fixture. Each test opens its
 * own session under a fresh GUID consumer ID and closes it in a finally block, so a failing
 * assertion does not leave the session open. The tests drive the device through the open, claim
 * and enable steps and check the fault code returned when a step is skipped. They also check that
 * one consumer's claim blocks another until released, and compare the simulator's output file with
 * the commands sent. Pushes to an events address with no listener are counted as retries. The
 * "Host" collection makes every test share one host and run one at a time against the same service
 * state.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.Belt.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class BeltTests
    {
        private readonly HostFixture host;

        public BeltTests(HostFixture host)
        {
            this.host = host;
        }

        private static Belt Client()
        {
            return HostFixture.Channel<Belt>("Belt");
        }

        /// <summary>
        /// Returns the UnifiedPOS error code carried in the fault detail; Assert.Throws fails the
        /// test if the call throws nothing or any exception other than exactly
        /// FaultException&lt;UposException&gt;.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>
        /// Returns only the text written after the given byte offset, so assertions see this test's
        /// commands and not lines left by earlier tests. FileShare.ReadWrite lets the file be read
        /// while the simulator may still have it open for writing.
        /// </summary>
        private static string OutputSince(long length)
        {
            using (StreamReader reader = new StreamReader(new FileStream(HostFixture.SimulatorFile("Belt.out"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                reader.BaseStream.Seek(length, SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void MovesTheBeltAndReportsItsAutomaticStop()
        {
            Assert.Contains("TorteRo.Belt.BeltService Ready.", host.Output);
            Belt belt = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("Belt.out");
            // A missing output file means nothing has been written yet, so reading starts at
            // offset 0.
            long before = File.Exists(output) ? new FileInfo(output).Length : 0;
            belt.OpenSession(id, null);
            try
            {
                Assert.Equal(180, belt.GetProviderSessionTimeout(id));
                belt.KeepAlive(id);
                belt.OpenDevice(id);
                belt.Claim(id, 1000);
                belt.SetDeviceEnabled(id, true);
                // Adjusting by 3 in the forward direction is read back as an auto-stop forward
                // item count of 3.
                belt.AdjustItemCount(id, BeltAICDirection.Forward, 3);
                Assert.Equal(3, belt.GetAutoStopForwardItemCount(id));
                belt.SetAutoStopForwardDelayTime(id, 200);
                belt.SetAutoStopForward(id, true);

                belt.MoveForward(id, 2);
                // HostFixture.Poll supplies the first event polled for this consumer; moving 2
                // steps with auto-stop on is expected to yield a status update rather than a data
                // event.
                StatusUpdateEvent status = HostFixture.Poll(() => belt.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(1, status.Status); // BELT_SUE_AUTO_STOP_FORWARD
                // A response naming an event ID one past the delivered one is refused as Illegal,
                // so the service matches the response against the ID it handed out; the correct ID
                // is then accepted.
                Assert.Equal(ErrorCode.Illegal, Fault(() => belt.SetEventResponse(id, new BeltEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID + 1 },
                })));
                belt.SetEventResponse(id, new BeltEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID },
                });
                Assert.Equal(BeltMotionStatus.Stopped, belt.GetMotionStatus(id));
                // The expected lines, in order, are the adjust (requested count = resulting
                // count), the move with its step count, and the automatic stop.
                Assert.Equal("AdjustItemCount Forward 3 = 3\nMoveForward 2\nAutoStopForward\n", OutputSince(before));

                belt.Release(id);
                belt.CloseDevice(id);
            }
            finally
            {
                belt.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndUnknownConsumers()
        {
            Belt belt = Client();
            string id = Guid.NewGuid().ToString();
            // An ID never passed to OpenSession is refused; ThrowsAny is used because the fault
            // need not carry a UposException detail.
            Assert.ThrowsAny<FaultException>(() => belt.OpenDevice(Guid.NewGuid().ToString()));
            belt.OpenSession(id, null);
            try
            {
                // Each call hits the next unmet precondition in turn: Closed before OpenDevice,
                // NotClaimed before Claim, Disabled before enabling.
                Assert.Equal(ErrorCode.Closed, Fault(() => belt.GetMotionStatus(id)));
                belt.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => belt.MoveForward(id, 1)));
                belt.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => belt.MoveForward(id, 1)));
                belt.SetDeviceEnabled(id, true);
                // One step above the reported forward speed capability is out of range: with a
                // capability of N, N + 1 is refused as Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => belt.MoveForward(id, belt.GetCapSpeedStepsForward(id) + 1)));
                belt.CloseDevice(id);
            }
            finally
            {
                belt.CloseSession(id);
            }
        }

        [Fact]
        public void AClaimHeldByAnotherConsumerTimesOut()
        {
            Belt belt = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            belt.OpenSession(first, null);
            belt.OpenSession(second, null);
            try
            {
                belt.OpenDevice(first);
                belt.OpenDevice(second);
                belt.Claim(first, 1000);
                // The second consumer waits only 100 ms while the first holds the claim and gets
                // Timeout; after the first releases, the same claim with 1000 ms succeeds.
                Assert.Equal(ErrorCode.Timeout, Fault(() => belt.Claim(second, 100)));
                belt.Release(first);
                belt.Claim(second, 1000);
                Assert.True(belt.GetClaimed(second));
            }
            finally
            {
                belt.CloseSession(first);
                belt.CloseSession(second);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesFreezeEventsAsItWas()
        {
            Belt belt = Client();
            string id = Guid.NewGuid().ToString();
            belt.OpenSession(id, null);
            try
            {
                belt.OpenDevice(id);
                // Releasing an opened but unclaimed device fails with NotClaimed, and FreezeEvents
                // must still read false afterwards, so the failed release leaves no frozen events
                // behind.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => belt.Release(id)));
                Assert.False(belt.GetFreezeEvents(id));
                belt.CloseDevice(id);
            }
            finally
            {
                belt.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdatePushedToNoListenerIsRetriedWithAPause()
        {
            Belt belt = Client();
            string id = Guid.NewGuid().ToString();
            // No listener is started at this events address, so every push of the status update
            // fails and is retried.
            belt.OpenSession(id, "http://localhost:8088/BeltEvents");
            try
            {
                belt.OpenDevice(id);
                belt.Claim(id, 1000);
                belt.SetDeviceEnabled(id, true);
                belt.SetAutoStopForwardDelayTime(id, 100);
                belt.SetAutoStopForward(id, true);
                // The retry count is taken before moving so that only retries caused by this test
                // are counted.
                int retries = host.Retries("Belt");
                belt.MoveForward(id, 1);
                // Waits up to 15 seconds for the first retry, which shows the auto-stop event was
                // pushed at all.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("Belt") > retries, 15000), "the StatusUpdateEvent was not pushed");
                Thread.Sleep(2000);
                // After 2 more seconds between 1 and 5 retries are allowed; a push retried without
                // a pause would exceed 5 in that time.
                Assert.InRange(host.Retries("Belt") - retries, 1, 5);
            }
            finally
            {
                belt.CloseSession(id);
            }
        }
    }
}
