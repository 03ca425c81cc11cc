/*
 * Tests the coin acceptor service. A deposit is begun, the simulator is fed coin lines through
 * CoinAcceptor.in, and the result is read back through events, deposit counts and cash counts.
 * Each test opens a session with a fresh GUID, calls OpenDevice, Claim and SetDeviceEnabled before
 * any deposit call, and closes the session in a finally block. The last test stands up its own WCF
 * events endpoint only after pushes to it have failed, then checks that the DataContainedEvent
 * arrives exactly once.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.CoinAcceptor.V1_3;
using Xunit;
using Events = UnifiedPOS.CoinAcceptorEvents.V1_3;

namespace Backend.Tests
{
    [Collection("Host")]
    public class CoinAcceptorTests
    {
        private readonly HostFixture host;

        public CoinAcceptorTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DepositedCoinsAreCountedReportedAndPutIntoTheCashUnits()
        {
            Assert.Contains("TorteRo.CoinAcceptor.CoinAcceptorService Ready.", host.Output);
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.KeepAlive(id);
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                client.SetDataEventEnabled(id, true);
                // The poll below expects the event while the deposit is still open, after
                // BeginDeposit and before FixDeposit.
                client.SetRealTimeDataEnabled(id, true);
                // The event's Parameters are later expected to carry the DepositAmount requested
                // here.
                client.SetEventRequestProperties(id, new PropertyNameList { "DepositAmount" });
                // Taken before the deposit so the check afterwards counts only the three coins
                // added here.
                int before = CoinsInTheCashUnits(client, id);

                client.BeginDeposit(id);
                // "50:3" stands for three coins of 50, matching DepositAmount 150 (50 × 3) and the
                // deposit count "Coin 50:3"; the button line follows it.
                File.AppendAllText(HostFixture.SimulatorFile("CoinAcceptor.in"), "50:3\nbutton\n");

                CoinAcceptorEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(150, (int)e.DataContainedEvent.Parameters["DepositAmount"]);
                client.SetEventResponse(id, new CoinAcceptorEventResponse { DataContainedEventResponse = new DataContainedEventData { EventID = e.DataContainedEvent.EventID } });
                client.FixDeposit(id);
                // NoChange ends the deposit; the End status and the cash units holding 3 more
                // coins of 50 are checked next.
                client.EndDeposit(id, CashDepositAction.NoChange);
                Assert.Equal(CashDepositStatus.End, client.GetDepositStatus(id));
                // Each count is formatted as type, value and count and joined with commas, so
                // exactly one entry of three 50 coins is expected.
                Assert.Equal("Coin 50:3", string.Join(",", client.GetDepositCounts(id).Select(c => c.Type + " " + c.NominalValue + ":" + c.Count)));
                Assert.Equal(before + 3, CoinsInTheCashUnits(client, id));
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
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string id = Guid.NewGuid().ToString();

            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                Assert.Equal(ErrorCode.Closed, Fault(() => client.GetDepositAmount(id)));
                client.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.SetDeviceEnabled(id, true)));
                client.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.BeginDeposit(id)));
                client.SetDeviceEnabled(id, true);
                client.BeginDeposit(id);
                // Ending before FixDeposit is Illegal. After FixDeposit the Change action is still
                // refused, while Repay is accepted and closes the deposit.
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.NoChange)));
                client.FixDeposit(id);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.Change)));
                client.EndDeposit(id, CashDepositAction.Repay);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOut()
        {
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.Claim(owner, 1000);
                client.OpenDevice(other);

                // The owner's claim must still hold after the other session's 100 ms claim times
                // out.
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
        public void AReleaseThatFailsLeavesFreezeEventsAsItWas()
        {
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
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
        public void APushConsumerWhoseEndpointComesUpLateGetsTheDataEventOnce()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8089/CoinAcceptorEvents";
            // The host is built here but not opened yet, so the service's first pushes to this
            // address fail.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.CoinAcceptorEvent), new BasicHttpBinding(), "");
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, address);
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                client.SetDataEventEnabled(id, true);
                client.SetRealTimeDataEnabled(id, true);
                client.BeginDeposit(id);
                int retries = host.Retries("CoinAcceptor");
                // One coin line after BeginDeposit leads to a DataContainedEvent push to the
                // endpoint that is not up yet.
                File.AppendAllText(HostFixture.SimulatorFile("CoinAcceptor.in"), "20\n");
                // Waits up to 15 s for at least one failed push before opening, which shows the
                // endpoint really was down at first.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("CoinAcceptor") > retries, 15000), "the push found the endpoint before it was up");
                Thread.Sleep(2000);
                // At most five retries within 2 s means the pushes pause between tries.
                Assert.True(host.Retries("CoinAcceptor") - retries <= 5, "the push was retried with no pause");
                events.Open();

                int eventID;
                // The first take waits up to 15 s for the event once the host is open. The second
                // must find nothing within 3 s, so the event is not delivered twice.
                Assert.True(consumer.EventIDs.TryTake(out eventID, 15000), "no DataContainedEvent");
                Assert.False(consumer.EventIDs.TryTake(out eventID, 3000), "the DataContainedEvent came again");
                client.FixDeposit(id);
                client.EndDeposit(id, CashDepositAction.Repay);
            }
            finally
            {
                client.CloseSession(id);
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: keeps the EventID of each DataContainedEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.CoinAcceptorEvent
        {
            /// <summary>
            /// With a single instance and multiple concurrency, one Consumer takes calls on several
            /// threads. BlockingCollection allows those concurrent Adds while the test thread waits
            /// in TryTake.
            /// </summary>
            public readonly BlockingCollection<int> EventIDs = new BlockingCollection<int>();

            public Events.DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, Events.ParameterList Parameters)
            {
                EventIDs.Add(EventID);
                // An empty data object is returned as the reply; only the EventID is kept.
                return new Events.DataContainedEventData();
            }

            /// <summary>
            /// DirectIO and StatusUpdate events are accepted and not recorded.
            /// </summary>
            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { }
        }

        private static int CoinsInTheCashUnits(CoinAcceptor client, string id)
        {
            // Sums only coin entries of value 50, the coin the deposit test inserts.
            return client.ReadCashCounts(id).Counts.Where(c => c.Type == CashCountType.Coin && c.NominalValue == 50).Sum(c => c.Count);
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }
    }
}
