/*
 * Exercises the motion sensor service. Motion is simulated by appending present or absent to
 * MotionSensor.in, and the tests check GetMotion, WaitForMotion and the status update events that
 * follow. Each test opens its own session under a fresh GUID and closes it in a finally block.
 * Besides the main flow, the tests check the ErrorCode of out-of-order calls, that a refused
 * Release leaves events unfrozen, claim contention between two sessions, and how often the host
 * retries pushes to a consumer address given at OpenSession.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using UnifiedPOS.MotionSensor.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class MotionSensorTests
    {
        private readonly HostFixture host;

        public MotionSensorTests(HostFixture host)
        {
            this.host = host;
        }

        private static MotionSensor Client()
        {
            return HostFixture.Channel<MotionSensor>("MotionSensor");
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>
        /// Appends one newline-terminated word to the simulator's input, and each line reports
        /// motion as present or absent.
        /// </summary>
        private static void Sense(string line)
        {
            File.AppendAllText(HostFixture.SimulatorFile("MotionSensor.in"), line + "\n");
        }

        [Fact]
        public void WaitsForMotionAndReportsItsPresenceAndAbsence()
        {
            Assert.Contains("TorteRo.MotionSensor.MotionSensorService Ready.", host.Output);
            MotionSensor sensor = Client();
            string id = Guid.NewGuid().ToString();
            sensor.OpenSession(id, null);
            try
            {
                // The provider's session timeout is expected to be exactly 180, and KeepAlive must
                // be accepted.
                Assert.Equal(180, sensor.GetProviderSessionTimeout(id));
                sensor.KeepAlive(id);
                sensor.OpenDevice(id);
                sensor.Claim(id, 1000);
                // The Timeout set here must survive the whole flow, and it is read back as 3000 at
                // the end.
                sensor.SetTimeout(id, 3000);
                sensor.SetDeviceEnabled(id, true);
                Assert.False(sensor.GetMotion(id));

                // The present line is written 500 ms later on another task, so WaitForMotion
                // blocks until then and returns once motion is seen, well within its own 20000
                // limit. Waiting on the task afterwards makes sure the write has finished before
                // the asserts.
                Task later = Task.Delay(500).ContinueWith(t => Sense("present"));
                sensor.WaitForMotion(id, 20000);
                later.Wait();
                Assert.True(sensor.GetMotion(id));
                StatusUpdateEvent status = HostFixture.Poll(() => sensor.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(1, status.Status); // MOTION_M_PRESENT
                sensor.SetEventResponse(id, new MotionSensorEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID },
                });

                Sense("absent");
                status = HostFixture.Poll(() => sensor.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(2, status.Status); // MOTION_M_ABSENT
                // An answer naming an EventID other than the pending one faults with Illegal. The
                // correct EventID is then accepted.
                Assert.Equal(ErrorCode.Illegal, Fault(() => sensor.SetEventResponse(id, new MotionSensorEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID + 1 },
                })));
                sensor.SetEventResponse(id, new MotionSensorEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID },
                });
                // After the absent line, GetMotion is false again.
                Assert.False(sensor.GetMotion(id));
                Assert.Equal(3000, sensor.GetTimeout(id));
                sensor.Release(id);
                sensor.CloseDevice(id);
            }
            finally
            {
                sensor.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndUnknownConsumers()
        {
            MotionSensor sensor = Client();
            string id = Guid.NewGuid().ToString();
            Assert.ThrowsAny<FaultException>(() => sensor.OpenDevice(Guid.NewGuid().ToString()));
            sensor.OpenSession(id, null);
            try
            {
                // GetMotion before OpenDevice reports Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => sensor.GetMotion(id)));
                sensor.OpenDevice(id);
                Assert.Equal(ErrorCode.Disabled, Fault(() => sensor.WaitForMotion(id, 0)));
                // Unlike the MICR and MSR services in these tests, enabling here succeeds without
                // a Claim. With no motion line written, a 100 wait ends in Timeout, and a negative
                // Timeout is Illegal.
                sensor.SetDeviceEnabled(id, true);
                Assert.Equal(ErrorCode.Timeout, Fault(() => sensor.WaitForMotion(id, 100)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => sensor.SetTimeout(id, -5)));
                sensor.CloseDevice(id);
                // After CloseDevice, WaitForMotion reports Closed even with the session still
                // open.
                Assert.Equal(ErrorCode.Closed, Fault(() => sensor.WaitForMotion(id, 0)));
            }
            finally
            {
                sensor.CloseSession(id);
            }
        }

        [Fact]
        public void ARefusedReleaseLeavesEventsUnfrozen()
        {
            MotionSensor sensor = Client();
            string id = Guid.NewGuid().ToString();
            sensor.OpenSession(id, null);
            try
            {
                sensor.OpenDevice(id);
                // Release without a claim must fault with NotClaimed and leave FreezeEvents false.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => sensor.Release(id)));
                Assert.False(sensor.GetFreezeEvents(id));
            }
            finally
            {
                sensor.CloseSession(id);
            }
        }

        [Fact]
        public void AClaimHeldByAnotherConsumerTimesOut()
        {
            MotionSensor sensor = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            sensor.OpenSession(first, null);
            sensor.OpenSession(second, null);
            try
            {
                sensor.OpenDevice(first);
                sensor.OpenDevice(second);
                sensor.Claim(first, 1000);
                // A 100 ms Claim by the second session times out while the first holds the device.
                // After Release, the second session's Claim succeeds.
                Assert.Equal(ErrorCode.Timeout, Fault(() => sensor.Claim(second, 100)));
                sensor.Release(first);
                sensor.Claim(second, 1000);
                Assert.True(sensor.GetClaimed(second));
            }
            finally
            {
                sensor.CloseSession(first);
                sensor.CloseSession(second);
            }
        }

        [Fact]
        public void APushToAConsumerWhoNeverListensIsRetriedWithAPause()
        {
            MotionSensor sensor = Client();
            string id = Guid.NewGuid().ToString();
            sensor.OpenSession(id, "http://localhost:8088/MotionSensorEvents");
            try
            {
                sensor.OpenDevice(id);
                // The device is enabled without a Claim. The present line then starts a push whose
                // retries must number 1 to 5 within two seconds of the baseline.
                sensor.SetDeviceEnabled(id, true);
                int retries = host.Retries("MotionSensor");
                Sense("present");
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("MotionSensor") - retries, 1, 5);
            }
            finally
            {
                sensor.CloseSession(id);
            }
        }
    }
}
