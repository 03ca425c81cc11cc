/*
 * Tests the POS power service: battery and fan conditions typed into POSPower.in come back as
 * StatusUpdateEvents. These are either polled or pushed to an endpoint the test hosts, and
 * StandbyPOS is checked by the last line of POSPower.out. Other tests compare the ErrorCode of
 * calls made out of order or against a claim held by another id. Every test closes its session in
 * a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.POSPower.V1_3;
using Xunit;
using Events = UnifiedPOS.POSPowerEvents.V1_3;

namespace Backend.Tests
{
    [Collection("Host")]
    public class POSPowerTests
    {
        private readonly HostFixture host;

        public POSPowerTests(HostFixture host)
        {
            this.host = host;
        }

        private static POSPower Client()
        {
            return HostFixture.Channel<POSPower>("POSPower");
        }

        /// <summary>
        /// Passes only if the call throws the typed UposException fault, and returns that fault's
        /// ErrorCode.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void ReportsABatteryEventAndPutsThePosOnStandby()
        {
            // The host's ready line for this service is checked first, so a failed start shows
            // here.
            Assert.Contains("TorteRo.POSPower.POSPowerService Ready.", host.Output);
            POSPower power = Client();
            string id = Guid.NewGuid().ToString();
            power.OpenSession(id, null);
            try
            {
                Assert.Equal(180, power.GetProviderSessionTimeout(id));
                power.KeepAlive(id);
                power.OpenDevice(id);
                power.Claim(id, 1000);
                power.SetBatteryLowThreshold(id, 30);
                power.SetDeviceEnabled(id, true);

                // The line "battery 25" makes the service report 25 as the remaining capacity,
                // which GetBatteryCapacityRemaining reads back below.
                File.AppendAllText(HostFixture.SimulatorFile("POSPower.in"), "battery 25\n");
                StatusUpdateEvent status = HostFixture.Poll(() => power.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(20, status.Status); // PWR_SUE_BAT_LOW: 25 % is at or below the threshold of 30
                Assert.Equal(25, power.GetBatteryCapacityRemaining(id));
                // An answer naming another EventID, here one higher, is refused as Illegal; the
                // answer with the event's own id is then accepted.
                Assert.Equal(ErrorCode.Illegal, Fault(() => power.SetEventResponse(id, new POSPowerEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID + 1 },
                })));
                power.SetEventResponse(id, new POSPowerEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = status.EventID },
                });

                power.StandbyPOS(id, SystemStateChangeReason.Request);
                // ReadAllLines reads the whole output file, so Last() is the newest line the
                // simulator wrote for the standby call.
                Assert.Equal("StandbyPOS Request", File.ReadAllLines(HostFixture.SimulatorFile("POSPower.out")).Last());
                power.Release(id);
                power.CloseDevice(id);
            }
            finally
            {
                power.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndUnknownConsumers()
        {
            POSPower power = Client();
            string id = Guid.NewGuid().ToString();
            // With no session opened, OpenDevice refuses an unknown consumer id; only the fault
            // type is checked.
            Assert.ThrowsAny<FaultException>(() => power.OpenDevice(Guid.NewGuid().ToString()));
            power.OpenSession(id, null);
            try
            {
                Assert.Equal(ErrorCode.Closed, Fault(() => power.GetClaimed(id)));
                power.OpenDevice(id);
                // ShutdownPOS faults with NotClaimed before Claim and with Disabled after Claim
                // but before enabling.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => power.ShutdownPOS(id)));
                power.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => power.ShutdownPOS(id)));
                power.CloseDevice(id);
            }
            finally
            {
                power.CloseSession(id);
            }
        }

        [Fact]
        public void AClaimHeldByAnotherConsumerTimesOut()
        {
            POSPower power = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            power.OpenSession(first, null);
            power.OpenSession(second, null);
            try
            {
                power.OpenDevice(first);
                power.OpenDevice(second);
                power.Claim(first, 1000);
                // While first holds the claim, second's 100 timeout runs out with Timeout; after
                // Release, second claims it.
                Assert.Equal(ErrorCode.Timeout, Fault(() => power.Claim(second, 100)));
                power.Release(first);
                power.Claim(second, 1000);
                Assert.True(power.GetClaimed(second));
            }
            finally
            {
                power.CloseSession(first);
                power.CloseSession(second);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesFreezeEventsAsItWas()
        {
            POSPower power = Client();
            string id = Guid.NewGuid().ToString();
            power.OpenSession(id, null);
            try
            {
                power.OpenDevice(id);
                // Release without a claim faults with NotClaimed, and FreezeEvents still reads
                // false afterwards.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => power.Release(id)));
                Assert.False(power.GetFreezeEvents(id));
            }
            finally
            {
                power.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdateRetriedUntilTheConsumerListensIsDeliveredOnce()
        {
            string address = "http://localhost:8089/POSPowerEvents";
            POSPower power = Client();
            string id = Guid.NewGuid().ToString();
            // The session names the consumer's address before its endpoint exists; the endpoint is
            // opened only after the retry check.
            power.OpenSession(id, address);
            Consumer consumer = new Consumer();
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.POSPowerEvent), new BasicHttpBinding(), "");
            try
            {
                power.OpenDevice(id);
                power.Claim(id, 1000);
                power.SetDeviceEnabled(id, true);
                // The consumer is not listening yet, so the push fails and is retried after a pause.
                int retries = host.Retries("POSPower");
                File.AppendAllText(HostFixture.SimulatorFile("POSPower.in"), "fan stopped\n");
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("POSPower") - retries, 0, 5); // without a pause between retries there are hundreds
                events.Open();

                int status;
                // TryTake waits up to 15000 ms for the pushed status. A further 2000 ms wait must
                // then find nothing, so one delivery ended the retries.
                Assert.True(consumer.Statuses.TryTake(out status, 15000), "no StatusUpdateEvent");
                Assert.Equal(15, status); // PWR_SUE_FAN_STOPPED
                Assert.False(consumer.Statuses.TryTake(out status, 2000), "the StatusUpdateEvent came again");
            }
            finally
            {
                power.CloseSession(id);
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: keeps the status of each StatusUpdateEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.POSPowerEvent
        {
            /// <summary>
            /// Filled from service threads, read by the test through TryTake with a timeout.
            /// </summary>
            public readonly BlockingCollection<int> Statuses = new BlockingCollection<int>();

            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { Statuses.Add(Status); }
        }
    }
}
