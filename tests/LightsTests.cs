/*
 * Drives the Lights service through a host-provided client channel, and each test opens its own
 * session under a fresh GUID as ConsumerID. The main test follows the order OpenSession,
 * OpenDevice, Claim, SetDeviceEnabled. It answers the status event it polls, switches a light, and
 * checks the lines the simulator appended to Lights.out. The other tests assert which ErrorCode
 * each out-of-order or refused call faults with, and how many push retries the host counts for a
 * consumer address given at OpenSession.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.Lights.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The "Host" collection makes xUnit share one HostFixture with the other device test classes
    /// in that collection, and keeps them from running in parallel.
    /// </summary>
    [Collection("Host")]
    public class LightsTests
    {
        private readonly HostFixture host;

        public LightsTests(HostFixture host)
        {
            this.host = host;
        }

        private static Lights Client()
        {
            return HostFixture.Channel<Lights>("Lights");
        }

        /// <summary>
        /// Passes only if the call throws exactly FaultException&lt;UposException&gt;, and hands
        /// back the UPOS error code carried in its detail.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void SwitchesLightsOnAndOffAndAnswersItsEvent()
        {
            Assert.Contains("TorteRo.Lights.LightsService Ready.", host.Output);
            Lights lights = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("Lights.out");
            // Remembers the current length of the file, or 0 when it does not exist yet, so the
            // comparison below sees only the lines this test caused.
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;

            lights.OpenSession(id, null);
            lights.OpenDevice(id);
            lights.Claim(id, 1000);
            lights.SetPowerNotify(id, PowerNotification.Enabled);
            lights.SetDeviceEnabled(id, true);

            // With power notification on, enabling is expected to queue a status update event, and
            // the test answers it with the same EventID.
            LightsEvent polled = HostFixture.Poll(() => lights.PollForUPOSEvent(id));
            Assert.Equal(2001, polled.StatusUpdateEvent.Status);
            lights.SetEventResponse(id, new LightsEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = polled.StatusUpdateEvent.EventID },
            });

            // Switches light 2 with blink cycles 500 and 250. The expected line below shows the
            // color argument 4 logged as Custom2 and the alarm argument 16 logged as Slow.
            lights.SwitchOn(id, 2, 500, 250, 4, 16);
            lights.SwitchOff(id, 2);
            lights.Release(id);
            lights.CloseDevice(id);
            lights.CloseSession(id);

            string written;
            // FileShare.ReadWrite lets this open succeed even if another handle has the file open
            // for writing.
            using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            Assert.Equal("SwitchOn 2 BlinkOnCycle=500 BlinkOffCycle=250 Color=Custom2 Alarm=Slow\nSwitchOff 2\n", written);
        }

        [Fact]
        public void RefusesCallsWithoutSessionOrOpenDevice()
        {
            Lights lights = Client();
            string id = Guid.NewGuid().ToString();

            // An unknown ConsumerID must fault. ThrowsAny accepts any FaultException subtype,
            // since no UPOS error code is checked for this case.
            Assert.ThrowsAny<FaultException>(() => lights.OpenDevice(Guid.NewGuid().ToString()));

            lights.OpenSession(id, null);
            // A second OpenSession under the same ID is Illegal, and Claim before OpenDevice
            // reports Closed.
            Assert.Equal(ErrorCode.Illegal, Fault(() => lights.OpenSession(id, null)));
            Assert.Equal(ErrorCode.Closed, Fault(() => lights.Claim(id, 0)));
            lights.OpenDevice(id);
            lights.CloseDevice(id);
            // After CloseDevice, device calls report Closed again while the session stays open.
            Assert.Equal(ErrorCode.Closed, Fault(() => lights.SwitchOff(id, 1)));
            lights.CloseSession(id);
        }

        [Fact]
        public void SwitchingNeedsTheClaimAnEnabledDeviceAndAnExistingLight()
        {
            Lights owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                // While the owner holds the claim, a Claim with timeout 0 fails at once with
                // Timeout. The other consumer's switch is NotClaimed, and the owner's own switch
                // is Disabled until SetDeviceEnabled.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.SwitchOn(otherId, 1, 0, 0, 1, 1)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.SwitchOn(ownerId, 1, 0, 0, 1, 1)));
                owner.SetDeviceEnabled(ownerId, true);
                // A light number one past GetMaxLights and the color value 8 are both rejected as
                // Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.SwitchOn(ownerId, owner.GetMaxLights(ownerId) + 1, 0, 0, 1, 1)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.SwitchOn(ownerId, 1, 0, 0, 8, 1)));
            }
            finally
            {
                // Cleanup calls only CloseSession, once for each consumer, so both sessions are
                // closed even when an assertion above fails.
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void FailedReleaseLeavesFreezeEventsAsItWas()
        {
            Lights lights = Client();
            string id = Guid.NewGuid().ToString();
            lights.OpenSession(id, null);
            try
            {
                lights.OpenDevice(id);
                // Release without a claim must fault with NotClaimed and leave FreezeEvents false.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => lights.Release(id)));
                Assert.False(lights.GetFreezeEvents(id));
            }
            finally
            {
                lights.CloseSession(id);
            }
        }

        [Fact]
        public void AnUnreachableConsumerIsRetriedOnlyAboutOnceASecond()
        {
            Lights lights = Client();
            string id = Guid.NewGuid().ToString();
            lights.OpenSession(id, "http://localhost:8088/LightsEvents");
            try
            {
                // The baseline is taken before the device is opened, so every retry caused by this
                // test is counted.
                int retries = host.Retries("Lights");
                lights.OpenDevice(id);
                lights.Claim(id, 1000);
                lights.SetPowerNotify(id, PowerNotification.Enabled);
                lights.SetDeviceEnabled(id, true);
                // Waits up to 15 seconds for the host's retry counter to show the first retry of
                // the pushed status event.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("Lights") > retries, 15000), "the StatusUpdateEvent was not pushed");
                Thread.Sleep(2000);
                // Two seconds later, the total since the baseline must be between 1 and 5. More
                // than that would mean the retries are not paused.
                Assert.InRange(host.Retries("Lights") - retries, 1, 5);
            }
            finally
            {
                lights.CloseSession(id);
            }
        }
    }
}
