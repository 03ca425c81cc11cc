/*
 * Tests the scale service against a simulator whose input file holds one weight in kilograms per
 * line and whose output file records display text. Weights are read both synchronously with
 * ReadWeight and asynchronously through data events, with the service applying tare and unit
 * price. The other tests cover faults for calls out of order, missing or unreadable weights,
 * competing claims and paced push retries.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.Scale.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs one after another with the other Host collection tests, which share the simulator files
    /// and retry counters.
    /// </summary>
    [Collection("Host")]
    public class ScaleTests
    {
        private readonly HostFixture host;

        public ScaleTests(HostFixture host)
        {
            this.host = host;
        }

        private static Scale Client()
        {
            return HostFixture.Channel<Scale>("Scale");
        }

        /// <summary>
        /// Stops after Claim; each test enables the device itself.
        /// </summary>
        private static string OpenClaimed(Scale scale)
        {
            string id = Guid.NewGuid().ToString();
            scale.OpenSession(id, null);
            scale.OpenDevice(id);
            scale.Claim(id, 1000);
            return id;
        }

        private static void Close(Scale scale, string id)
        {
            scale.CloseDevice(id);
            scale.CloseSession(id);
        }

        /// <summary>
        /// Each appended line is one weight placed on the scale.
        /// </summary>
        private static void PutOnScale(string kilograms)
        {
            File.AppendAllText(HostFixture.SimulatorFile("Scale.in"), kilograms + "\n");
        }

        [Fact]
        public void WeightIsReadSyncAndAsyncAndItsDataEventAnswered()
        {
            Scale scale = Client();
            string id = OpenClaimed(scale);
            Assert.True(scale.GetProviderSessionTimeout(id) > 0);
            scale.SetDeviceEnabled(id, true);
            // With a tare of 0.1 and a unit price of 10, the 1.350 put on next reads back as a net
            // 1.25 and a sales price of 1.25 × 10 = 12.5.
            scale.SetTareWeight(id, 0.1m);
            scale.SetUnitPrice(id, 10m);

            PutOnScale("1.350");
            Assert.Equal(1.25m, scale.ReadWeight(id, 5000));
            Assert.Equal(12.5m, scale.GetSalesPrice(id));
            scale.DisplayText(id, "1.250kg 12.50");
            Assert.Contains("DisplayText 1.250kg 12.50", File.ReadAllText(HostFixture.SimulatorFile("Scale.out")));

            // In async mode ReadWeight returns 0 at once, and the weight arrives instead as a data
            // event.
            scale.SetAsyncMode(id, true);
            scale.SetDataEventEnabled(id, true);
            Assert.Equal(0m, scale.ReadWeight(id, 5000));
            PutOnScale("0.600");
            // 0.600 minus the 0.1 tare leaves 0.5, so the sales price becomes 0.5 × 10 = 5.
            ScaleEvent polled = HostFixture.Poll(() => scale.PollForUPOSEvent(id));
            Assert.Equal(500, polled.DataEvent.Status);
            Assert.Equal(5m, scale.GetSalesPrice(id));
            scale.SetEventResponse(id, new ScaleEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });

            scale.Release(id);
            Close(scale, id);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            Scale scale = Client();
            string id = Guid.NewGuid().ToString();
            scale.OpenSession(id, null);
            try
            {
                Assert.Equal(ErrorCode.Closed, Assert.Throws<FaultException<UposException>>(() => scale.ReadWeight(id, 0)).Detail.ErrorCode);
                scale.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<FaultException<UposException>>(() => scale.SetDeviceEnabled(id, true)).Detail.ErrorCode);
                scale.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Assert.Throws<FaultException<UposException>>(() => scale.ReadWeight(id, 0)).Detail.ErrorCode);
                // A consumer ID with no session also faults on ReadWeight.
                Assert.ThrowsAny<FaultException>(() => scale.ReadWeight(Guid.NewGuid().ToString(), 0));
            }
            finally
            {
                Close(scale, id);
            }
        }

        [Fact]
        public void ReadWeightFaultsWithoutAWeightOrOnAnUnreadableOne()
        {
            Scale scale = Client();
            string id = OpenClaimed(scale);
            scale.SetDeviceEnabled(id, true);

            // With nothing on the scale, a 200 ms read times out. A line that is not a number then
            // makes the next read fail with Failure.
            Assert.Equal(ErrorCode.Timeout, Assert.Throws<FaultException<UposException>>(() => scale.ReadWeight(id, 200)).Detail.ErrorCode);
            PutOnScale("---");
            Assert.Equal(ErrorCode.Failure, Assert.Throws<FaultException<UposException>>(() => scale.ReadWeight(id, 5000)).Detail.ErrorCode);

            Close(scale, id);
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            Scale scale = Client();
            string holder = OpenClaimed(scale);
            string other = Guid.NewGuid().ToString();
            scale.OpenSession(other, null);
            scale.OpenDevice(other);

            // A 100 ms claim times out while the holder keeps its claim; after Release, the other
            // consumer's claim succeeds.
            Assert.Equal(ErrorCode.Timeout, Assert.Throws<FaultException<UposException>>(() => scale.Claim(other, 100)).Detail.ErrorCode);
            scale.Release(holder);
            scale.Claim(other, 1000);
            Assert.True(scale.GetClaimed(other));

            Close(scale, holder);
            Close(scale, other);
        }

        [Fact]
        public void ADataEventForAnUnreachableConsumerIsRetriedWithAPause()
        {
            Scale scale = Client();
            string id = Guid.NewGuid().ToString();
            scale.OpenSession(id, "http://localhost:8088/ScaleEvents");
            try
            {
                scale.OpenDevice(id);
                scale.Claim(id, 1000);
                scale.SetDeviceEnabled(id, true);
                scale.SetAsyncMode(id, true);
                scale.SetDataEventEnabled(id, true);
                // The async ReadWeight returns 0 at once. The weight put on afterwards raises the
                // data event that is pushed to the event address.
                Assert.Equal(0m, scale.ReadWeight(id, 5000));
                int retries = host.Retries("Scale");
                PutOnScale("0.600");
                Thread.Sleep(2000);
                // At least one retry shows the push was retried, and allowing at most 5 in 2 s
                // limits how quickly the attempts repeat.
                Assert.InRange(host.Retries("Scale") - retries, 1, 5);
            }
            finally
            {
                scale.CloseSession(id);
            }
        }
    }
}
