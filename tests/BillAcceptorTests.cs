/*
 * Exercises the BillAcceptor service through a host fixture channel, with per-test GUID sessions
 * closed in finally blocks and faults reduced to their UnifiedPOS error code. The deposit test
 * feeds bills by appending a line to the simulator's input file. It then waits for the data event
 * carrying the requested DepositAmount property, acknowledges it, fixes and ends the deposit, and
 * checks both the deposit counts and the cash unit totals. Other tests check faults for
 * out-of-order calls, a claim timing out against another consumer, and that a failed release
 * leaves FreezeEvents off. The last test hosts its own event endpoint and opens it only after
 * early pushes have failed, checking that retries pause and the event arrives once.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.BillAcceptor.V1_3;
using Xunit;
using Events = UnifiedPOS.BillAcceptorEvents.V1_3;

namespace Backend.Tests
{
    [Collection("Host")]
    public class BillAcceptorTests
    {
        private readonly HostFixture host;

        public BillAcceptorTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DepositedBillsAreCountedReportedAndPutIntoTheCashUnits()
        {
            Assert.Contains("TorteRo.BillAcceptor.BillAcceptorService Ready.", host.Output);
            BillAcceptor client = HostFixture.Channel<BillAcceptor>("BillAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.KeepAlive(id);
                OpenClaimEnable(client, id);
                client.SetDataEventEnabled(id, true);
                client.SetRealTimeDataEnabled(id, true);
                // Asks for DepositAmount to be included in event parameters; the data event
                // checked below reads it by that name.
                client.SetEventRequestProperties(id, new PropertyNameList { "DepositAmount" });
                // The cash units may already hold twenties from earlier tests, so the later check
                // is relative to this count.
                int before = TwentiesInTheCashUnits(client, id);

                client.BeginDeposit(id);
                // The test expects this line to yield a DepositAmount of 40 and deposit counts of
                // "20:2", that is 2 bills of value 20 (2 × 20 = 40).
                File.AppendAllText(HostFixture.SimulatorFile("BillAcceptor.in"), "20:2\n");

                BillAcceptorEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(40, (int)e.DataContainedEvent.Parameters["DepositAmount"]);
                client.SetEventResponse(id, new BillAcceptorEventResponse { DataContainedEventResponse = new DataContainedEventData { EventID = e.DataContainedEvent.EventID } });
                // After the data event and before FixDeposit the deposit is still counting.
                Assert.Equal(CashDepositStatus.Count, client.GetDepositStatus(id));
                client.FixDeposit(id);
                client.EndDeposit(id, CashDepositAction.NoChange);
                Assert.Equal(CashDepositStatus.End, client.GetDepositStatus(id));
                // Counts are formatted as value:count and joined by commas, so this asserts
                // exactly one entry: two bills of 20.
                Assert.Equal("20:2", string.Join(",", client.GetDepositCounts(id).Select(c => c.NominalValue + ":" + c.Count)));
                // Ending with NoChange adds the deposited bills to the cash units, raising the
                // twenties by exactly 2.
                Assert.Equal(before + 2, TwentiesInTheCashUnits(client, id));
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
            BillAcceptor client = HostFixture.Channel<BillAcceptor>("BillAcceptor");
            string id = Guid.NewGuid().ToString();

            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                // Each call meets the next unmet precondition: Closed before OpenDevice, Disabled
                // before enabling, Illegal for FixDeposit with no deposit begun, and Illegal for
                // EndDeposit before FixDeposit.
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Claim(id, 0)));
                client.OpenDevice(id);
                client.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.BeginDeposit(id)));
                client.SetDeviceEnabled(id, true);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.FixDeposit(id)));
                client.BeginDeposit(id);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.NoChange)));
            }
            finally
            {
                // The session is closed without Release or CloseDevice, so the next test depends
                // on CloseSession tidying up the device state.
                client.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOut()
        {
            BillAcceptor client = HostFixture.Channel<BillAcceptor>("BillAcceptor");
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.Claim(owner, 1000);
                client.OpenDevice(other);

                // The owner's claim is not lost when the other consumer's 100 ms claim times out.
                Assert.Equal(ErrorCode.Timeout, Fault(() => client.Claim(other, 100)));
                Assert.True(client.GetClaimed(owner));
            }
            finally
            {
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        [Fact]
        public void AReleaseRefusedAsNotClaimedDoesNotLeaveTheEventsFrozen()
        {
            BillAcceptor client = HostFixture.Channel<BillAcceptor>("BillAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                // The failed release must not leave FreezeEvents set, as checked on the next line.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.Release(id)));
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void APushedEventThatFoundNoConsumerAtFirstIsDeliveredOnce()
        {
            // The events host serves this one Consumer instance over BasicHttpBinding at the
            // address handed to OpenSession, but it is not opened until later, so the first pushes
            // find no listener.
            Consumer consumer = new Consumer();
            string address = "http://localhost:8089/BillAcceptorEvents";
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.BillAcceptorEvent), new BasicHttpBinding(), "");
            BillAcceptor client = HostFixture.Channel<BillAcceptor>("BillAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, address);
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                // Retries are counted from here, so only pushes caused by this test's DirectIO
                // call count.
                int retries = host.Retries("BillAcceptor");
                client.DirectIO(id, 7, 1, "x");
                Thread.Sleep(2000);
                // With no listener for 2 seconds, more than 5 retries would mean the push is
                // retried without a pause.
                Assert.True(host.Retries("BillAcceptor") - retries <= 5, "the push was retried without a pause");
                events.Open();

                int data;
                // The event must arrive within 15 seconds of the listener opening, and no second
                // copy may follow in the next 2 seconds, so a push that failed at first is
                // delivered exactly once.
                Assert.True(consumer.DirectIO.TryTake(out data, 15000), "no DirectIOEvent");
                Assert.False(consumer.DirectIO.TryTake(out data, 2000), "the DirectIOEvent came again");
            }
            finally
            {
                client.CloseSession(id);
                // The listener is closed after the session so it is still open if anything is
                // pushed while the session closes.
                events.Close();
            }
        }

        private static void OpenClaimEnable(BillAcceptor client, string id)
        {
            client.OpenDevice(id);
            client.Claim(id, 1000);
            client.SetDeviceEnabled(id, true);
        }

        /// <summary>
        /// Sums every bill entry of nominal value 20, since twenties may sit in more than one cash
        /// unit.
        /// </summary>
        private static int TwentiesInTheCashUnits(BillAcceptor client, string id)
        {
            return client.ReadCashCounts(id).Counts.Where(c => c.Type == CashCountType.Bill && c.NominalValue == 20).Sum(c => c.Count);
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>A consumer's own events endpoint: keeps the Data of each DirectIOEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.BillAcceptorEvent
        {
            /// <summary>
            /// InstanceContextMode.Single makes the instance passed to ServiceHost serve every
            /// call, so the test reads the same collection the endpoint fills.
            /// ConcurrencyMode.Multiple lets pushes run concurrently, which BlockingCollection
            /// tolerates, and TryTake lets the test wait for an arrival with a timeout.
            /// </summary>
            public readonly BlockingCollection<int> DirectIO = new BlockingCollection<int>();

            /// <summary>
            /// Data events are not checked here; an empty response is returned.
            /// </summary>
            public Events.DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, Events.ParameterList Parameters) { return new Events.DataContainedEventData(); }

            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj)
            {
                DirectIO.Add(Data);
                // Echoes the received Data and Obj back as the response.
                return new Events.DirectIOData { Data = Data, Obj = Obj };
            }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { }
        }
    }
}
