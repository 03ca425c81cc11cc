/*
 * Tests the coin dispenser service. DispenseChange amounts are broken into coins by the service
 * and recorded by the simulator in CoinDispenser.out, and a status change is reported as a
 * StatusUpdateEvent that is either polled or pushed. Sessions use fresh GUIDs and pass OpenDevice,
 * Claim and SetDeviceEnabled before dispensing, closing in a finally block. The fault tests check
 * the ErrorCode for calls made out of order or with amounts the service refuses. The last test
 * opens its own events endpoint only after pushes to it have failed, and expects the status
 * exactly once.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.CoinDispenser.V1_3;
using Xunit;
using Events = UnifiedPOS.CoinDispenserEvents.V1_3;

namespace Backend.Tests
{
    [Collection("Host")]
    public class CoinDispenserTests
    {
        private readonly HostFixture host;

        public CoinDispenserTests(HostFixture host)
        {
            this.host = host;
        }

        private static CoinDispenser Client()
        {
            return HostFixture.Channel<CoinDispenser>("CoinDispenser");
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void DispensesChangeFromTheCoinSlotsAndReportsTheNearEmptySlot()
        {
            Assert.Contains("TorteRo.CoinDispenser.CoinDispenserService Ready.", host.Output);
            CoinDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                Assert.Equal(CoinDispenserStatus.OK, client.GetDispenserStatus(id));

                // 1688 breaks down as 8 × 200 = 1600, then 50, 20, 10, 5, 2 and 1 for the
                // remaining 88, the breakdown the simulator's line must show.
                client.DispenseChange(id, 1688);

                // Last() takes the newest line, since the output file keeps lines from earlier
                // dispenses.
                Assert.Equal("DispenseChange 1688 200:8,50:1,20:1,10:1,5:1,2:1,1:1", File.ReadLines(HostFixture.SimulatorFile("CoinDispenser.out")).Last());
                CoinDispenserEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                // The status 3 event comes together with the dispenser status moving from OK to
                // NearEmpty, which is checked below.
                Assert.Equal(3, e.StatusUpdateEvent.Status);
                client.SetEventResponse(id, new CoinDispenserEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = e.StatusUpdateEvent.EventID } });
                Assert.Equal(CoinDispenserStatus.NearEmpty, client.GetDispenserStatus(id));
                client.Release(id);
                client.CloseDevice(id);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderOrForUnknownSessions()
        {
            CoinDispenser client = Client();
            string id = Guid.NewGuid().ToString();

            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                // A second OpenSession with an ID already in use is Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.OpenSession(id, null)));
                // Claim before OpenDevice faults with Closed, and so does DispenseChange after
                // CloseDevice.
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Claim(id, 0)));
                client.OpenDevice(id);
                client.CloseDevice(id);
                Assert.Equal(ErrorCode.Closed, Fault(() => client.DispenseChange(id, 10)));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void DispensingNeedsTheClaimAnEnabledDeviceAndAnAmountTheCoinsMakeUp()
        {
            CoinDispenser client = Client();
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.OpenDevice(other);
                client.Claim(owner, 1000);

                // Only the owner holds the claim, so the other session times out on Claim and gets
                // NotClaimed on DispenseChange, while the owner gets Disabled until it enables the
                // device.
                Assert.Equal(ErrorCode.Timeout, Fault(() => client.Claim(other, 100)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.DispenseChange(other, 10)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.DispenseChange(owner, 10)));
                client.SetDeviceEnabled(owner, true);
                // Once the device is claimed and enabled, amounts of 0 and 3881 are both refused
                // as Illegal, and the refused calls leave the dispenser status at OK.
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.DispenseChange(owner, 0)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.DispenseChange(owner, 3881)));
                Assert.Equal(CoinDispenserStatus.OK, client.GetDispenserStatus(owner));
            }
            finally
            {
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesFreezeEventsAsItWas()
        {
            CoinDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                // A Release that faults with NotClaimed must leave FreezeEvents off.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.Release(id)));
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdatePushedWhileTheConsumerIsDownArrivesOnceItIsUp()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8088/CoinDispenserEvents";
            // Built but not opened until the first pushes have failed.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.CoinDispenserEvent), new BasicHttpBinding(), "");
            CoinDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, address);
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                // The consumer is not listening yet, so the push fails and is retried once a second.
                int retries = host.Retries("CoinDispenser");
                // The same 1688 dispense as the polled test raises the StatusUpdateEvent whose
                // push to the closed endpoint fails.
                client.DispenseChange(id, 1688);
                Thread.Sleep(2000);
                Assert.True(host.Retries("CoinDispenser") - retries <= 5, "the push was retried with no pause");
                events.Open();

                int status;
                // Once the host is open, the status must arrive within 15 s and must be 3, as in
                // the polled test.
                Assert.True(consumer.Statuses.TryTake(out status, 15000), "no StatusUpdateEvent");
                Assert.Equal(3, status);
                // A second delivery within 3 s would mean a push that already succeeded was sent
                // again.
                Assert.False(consumer.Statuses.TryTake(out status, 3000), "the StatusUpdateEvent came again");
            }
            finally
            {
                client.CloseSession(id);
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: keeps the status of each StatusUpdateEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.CoinDispenserEvent
        {
            /// <summary>
            /// One Consumer instance serves calls on several threads; BlockingCollection lets those
            /// calls Add while the test thread waits in TryTake.
            /// </summary>
            public readonly BlockingCollection<int> Statuses = new BlockingCollection<int>();

            /// <summary>
            /// DirectIO events get an empty reply and are not recorded.
            /// </summary>
            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { Statuses.Add(Status); }
        }
    }
}
