/*
 * Tests the cash changer service through a channel. Deposits are fed by appending value:count
 * lines to CashChanger.in, and dispenses are checked against the last line of CashChanger.out.
 * ThousandsInTheSlots counts the 1000 bills held, and tests compare that count before and after a
 * deposit and a dispense. Faults are read through Fault, which returns the UposException detail so
 * that both the error code and the extended code can be checked. The last test hosts its own
 * events endpoint, the nested Consumer, at the callback address given to OpenSession: pushes fail
 * while it is closed, and once it opens exactly one status update must arrive.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Collections.Concurrent;
using UnifiedPOS.CashChanger.V1_3;
using Xunit;
using Events = UnifiedPOS.CashChangerEvents.V1_3;

namespace Backend.Tests
{
    /// <summary>
    /// All "Host" collection classes share one HostFixture and run one after another, since they
    /// use the same simulator files and retry counters.
    /// </summary>
    [Collection("Host")]
    public class CashChangerTests
    {
        private readonly HostFixture host;

        public CashChangerTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DepositedCashGoesIntoTheSlotsAndChangeIsPaidOutOfThem()
        {
            Assert.Contains("TorteRo.CashChanger.CashChangerService Ready.", host.Output);
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.KeepAlive(id);
                OpenClaimEnable(client, id);
                client.SetDataEventEnabled(id, true);
                // With real-time data on and DepositAmount requested as an event property, the
                // deposit below raises a DataContainedEvent that carries the running amount.
                client.SetRealTimeDataEnabled(id, true);
                client.SetEventRequestProperties(id, new PropertyNameList { "DepositAmount" });
                // Taken before the deposit because the slots may already hold 1000 bills from
                // earlier tests.
                int before = ThousandsInTheSlots(client, id);

                client.BeginDeposit(id);
                // Two 1000 bills are inserted, so the event's DepositAmount must be 2 x 1000 =
                // 2000.
                File.AppendAllText(HostFixture.SimulatorFile("CashChanger.in"), "1000:2\n");

                CashChangerEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(2000, (int)e.DataContainedEvent.Parameters["DepositAmount"]);
                client.SetEventResponse(id, new CashChangerEventResponse { DataContainedEventResponse = new DataContainedEventResponse { EventID = e.DataContainedEvent.EventID } });
                // FixDeposit comes before EndDeposit; NoChange keeps the whole deposit, so both
                // bills land in the slots.
                client.FixDeposit(id);
                client.EndDeposit(id, CashDepositAction.NoChange);
                Assert.Equal(CashDepositStatus.End, client.GetDepositStatus(id));
                Assert.Equal(before + 2, ThousandsInTheSlots(client, id));

                // Paying 1000 in change uses one 1000 bill, leaving the count one above where it
                // started; the simulator line shows the amount, the currency and the bills used.
                client.DispenseChange(id, 1000);
                Assert.Equal("DispenseChange 1000 JPY 1000:1", File.ReadLines(HostFixture.SimulatorFile("CashChanger.out")).Last());
                Assert.Equal(before + 1, ThousandsInTheSlots(client, id));
                client.Release(id);
                client.CloseDevice(id);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderForUnknownSessionsOrBeyondTheCashHeld()
        {
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string id = Guid.NewGuid().ToString();

            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                // Claim before OpenDevice faults with Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Claim(id, 0)).ErrorCode);
                client.OpenDevice(id);
                client.Claim(id, 1000);
                // Claimed but not enabled, BeginDeposit faults with Disabled.
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.BeginDeposit(id)).ErrorCode);
                client.SetDeviceEnabled(id, true);
                // FixDeposit with no deposit begun faults with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.FixDeposit(id)).ErrorCode);

                // Change of 1000000 is more than the cash held; it faults with Extended, and the
                // test fixes the extended code at 201.
                UposException over = Fault(() => client.DispenseChange(id, 1000000));
                Assert.Equal(ErrorCode.Extended, over.ErrorCode);
                Assert.Equal(201, over.ErrorCodeExtended);

                // While a deposit is open, both dispensing change and ending the deposit before
                // FixDeposit fault with Illegal.
                client.BeginDeposit(id);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.DispenseChange(id, 1)).ErrorCode);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.NoChange)).ErrorCode);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void AsynchronousDispenseReportsItsResultByStatusUpdate()
        {
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                OpenClaimEnable(client, id);
                client.SetAsyncMode(id, true);

                // The same oversized dispense does not fault at the call in async mode; after the
                // status update is answered, its failure reads as result code 114 with extended
                // code 201.
                client.DispenseChange(id, 1000000);

                CashChangerEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(91, e.StatusUpdateEvent.Status);
                client.SetEventResponse(id, new CashChangerEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = e.StatusUpdateEvent.EventID } });
                Assert.Equal(114, client.GetAsyncResultCode(id));
                Assert.Equal(201, client.GetAsyncResultCodeExtended(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOut()
        {
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.Claim(owner, 1000);
                client.OpenDevice(other);

                // While the owner holds the claim, the second session's claim faults with Timeout
                // after 100 ms, and the owner keeps its claim.
                Assert.Equal(ErrorCode.Timeout, Fault(() => client.Claim(other, 100)).ErrorCode);
                Assert.True(client.GetClaimed(owner));
            }
            finally
            {
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        [Fact]
        public void ARefusedReleaseLeavesEventsUnfrozen()
        {
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                // A refused Release must leave FreezeEvents false.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.Release(id)).ErrorCode);
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdateRetriedUntilTheConsumerListensArrivesOnce()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8088/CashChangerEvents";
            // The host wraps the test's own Consumer instance but is not opened yet, so pushes to
            // the address fail until events.Open below.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.CashChangerEvent), new BasicHttpBinding(), "");
            CashChanger client = HostFixture.Channel<CashChanger>("CashChanger");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, address);
            try
            {
                OpenClaimEnable(client, id);
                client.SetAsyncMode(id, true);
                // Read just before the dispense so that only the retries it causes are counted.
                int retries = host.Retries("CashChanger");
                client.DispenseChange(id, 1000000);
                Thread.Sleep(2000);
                // Two seconds without a listener must give one to five retries.
                Assert.InRange(host.Retries("CashChanger") - retries, 1, 5);
                // Once the endpoint is open, a later retry can get through.
                events.Open();

                int status;
                // One status update must arrive within 15 seconds and no second one within the
                // following two, so an event that was delivered is not pushed again.
                Assert.True(consumer.Status.TryTake(out status, 15000), "no StatusUpdateEvent");
                Assert.Equal(91, status);
                Assert.False(consumer.Status.TryTake(out status, 2000), "the StatusUpdateEvent came again");
            }
            finally
            {
                client.CloseSession(id);
                events.Close();
            }
        }

        private static void OpenClaimEnable(CashChanger client, string id)
        {
            client.OpenDevice(id);
            client.Claim(id, 1000);
            client.SetDeviceEnabled(id, true);
        }

        /// <summary>
        /// Sums every bill entry with nominal value 1000, so the total is right however many such
        /// entries ReadCashCounts returns.
        /// </summary>
        private static int ThousandsInTheSlots(CashChanger client, string id)
        {
            return client.ReadCashCounts(id).Counts.Where(c => c.Type == CashCountType.Bill && c.NominalValue == 1000).Sum(c => c.Count);
        }

        /// <summary>
        /// Returns the fault's UposException detail so callers can check both ErrorCode and
        /// ErrorCodeExtended.
        /// </summary>
        private static UposException Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail;
        }

        /// <summary>A consumer's own events endpoint: keeps the status of each StatusUpdateEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.CashChangerEvent
        {
            /// <summary>
            /// Filled on WCF worker threads and drained by the test; BlockingCollection handles
            /// both at once and lets TryTake wait with a timeout. Handing an instance to
            /// ServiceHost requires InstanceContextMode.Single, and ConcurrencyMode.Multiple lets
            /// pushes arrive concurrently.
            /// </summary>
            public readonly BlockingCollection<int> Status = new BlockingCollection<int>();

            /// <summary>
            /// Data-contained and DirectIO events are answered with empty data and otherwise
            /// ignored; only status updates are recorded.
            /// </summary>
            public Events.DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, Events.ParameterList Parameters) { return new Events.DataContainedEventData(); }

            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            /// <summary>
            /// The parameter Status hides the field, so this.Status is needed to reach the
            /// collection.
            /// </summary>
            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { this.Status.Add(Status); }
        }
    }
}
