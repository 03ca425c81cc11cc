/*
 * Exercises the bill dispenser service over a channel, acting as a consumer would. Each test opens
 * a session under a fresh GUID, takes the device through open, claim and enable, and closes the
 * session in a finally block so it is closed even when an assertion fails. Cash moves are checked
 * three ways: through the counts the service returns, through the last line the simulator writes
 * to BillDispenser.out, and through the status event polled after an asynchronous dispense. The
 * remaining tests pin the error code for calls made out of order, calls against a held claim and
 * dispenses the cash cannot cover, and how fast pushes to a dead callback address are retried.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.BillDispenser.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Every class in the "Host" collection shares one HostFixture instance, and xUnit runs those
    /// classes one after another rather than in parallel. This matters because they share the
    /// simulator files and the host's retry counters.
    /// </summary>
    [Collection("Host")]
    public class BillDispenserTests
    {
        private readonly HostFixture host;

        public BillDispenserTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DispensesBillsFromTheCashUnitsAndReportsTheAsyncEnd()
        {
            // The host's captured output must show the service announced itself ready before any
            // call is made.
            Assert.Contains("TorteRo.BillDispenser.BillDispenserService Ready.", host.Output);
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string id = Guid.NewGuid().ToString();
            // With a null callback address the events are fetched with PollForUPOSEvent in this
            // test.
            client.OpenSession(id, null);
            try
            {
                OpenClaimEnable(client, id);
                // The starting content is five 1000 bills and three 500 bills, so the dispense
                // below should leave 1000:3 and 500:2.
                client.AdjustCashCounts(id, Counts(1000, 5, 500, 3));
                // In async mode DispenseCash returns at once, and its outcome is read later
                // through the status update event and GetAsyncResultCode.
                client.SetAsyncMode(id, true);

                client.DispenseCash(id, Counts(1000, 2, 500, 1));

                BillDispenserEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(91, e.StatusUpdateEvent.Status);
                // The event is answered by echoing its EventID before the async result code is
                // read.
                client.SetEventResponse(id, new BillDispenserEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = e.StatusUpdateEvent.EventID } });
                Assert.Equal(0, client.GetAsyncResultCode(id));
                // The simulator appends one line per command, so the last line belongs to this
                // dispense and shows the currency and the value:count pairs as sent.
                Assert.Equal("DispenseCash EUR ;1000:2,500:1", File.ReadLines(HostFixture.SimulatorFile("BillDispenser.out")).Last());
                // The test expects ascending nominal order, 500 before 1000, with what remains of
                // each: 3 - 1 = 2 and 5 - 2 = 3.
                Assert.Equal(new[] { "500:2", "1000:3" }, client.ReadCashCounts(id).Counts.Select(c => c.NominalValue + ":" + c.Count));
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
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string id = Guid.NewGuid().ToString();

            // A session id never passed to OpenSession is refused, and any FaultException counts,
            // typed or not.
            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                // Claim before OpenDevice faults with Closed.
                Assert.Equal(ErrorCode.Closed, Assert.Throws<FaultException<UposException>>(() => client.Claim(id, 0)).Detail.ErrorCode);
                client.OpenDevice(id);
                client.Claim(id, 1000);
                // The device is claimed but not enabled, so a dispense faults with Disabled;
                // enabling is a separate step required after Claim.
                Assert.Equal(ErrorCode.Disabled, Assert.Throws<FaultException<UposException>>(() => client.DispenseCash(id, Counts(1000, 1))).Detail.ErrorCode);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOut()
        {
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.Claim(owner, 1000);
                client.OpenDevice(other);

                // While the owner holds the claim, the second session's claim waits at most 100 ms
                // and then faults with Timeout, and the owner keeps its claim.
                Assert.Equal(ErrorCode.Timeout, Assert.Throws<FaultException<UposException>>(() => client.Claim(other, 100)).Detail.ErrorCode);
                Assert.True(client.GetClaimed(owner));
            }
            finally
            {
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        [Fact]
        public void RefusedReleaseLeavesEventsUnfrozen()
        {
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);

                // Release without a claim faults with NotClaimed, and FreezeEvents must still read
                // false afterwards, so a refused Release must not leave events frozen.
                Assert.Equal(ErrorCode.NotClaimed, Assert.Throws<FaultException<UposException>>(() => client.Release(id)).Detail.ErrorCode);
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesDispensesTheCashUnitsCannotServe()
        {
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                OpenClaimEnable(client, id);
                client.AdjustCashCounts(id, Counts(1000, 1));

                // Only one 1000 bill is loaded, so asking for two faults with Extended plus
                // OverDispense.
                UposException over = Assert.Throws<FaultException<UposException>>(() => client.DispenseCash(id, Counts(1000, 2))).Detail;
                Assert.Equal(ErrorCode.Extended, over.ErrorCode);
                Assert.Equal(ExtendedError.OverDispense, over.ErrorCodeExtended);
                // A request for a 20000 bill faults with plain Illegal rather than OverDispense.
                Assert.Equal(ErrorCode.Illegal, Assert.Throws<FaultException<UposException>>(() => client.DispenseCash(id, Counts(20000, 1))).Detail.ErrorCode);
                // Neither refused dispense may change the content: the single 1000 bill is still
                // counted.
                Assert.Equal(1, client.ReadCashCounts(id).Counts.Single(c => c.NominalValue == 1000).Count);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdateForAConsumerThatDoesNotListenIsRetriedAfterAPause()
        {
            BillDispenser client = HostFixture.Channel<BillDispenser>("BillDispenser");
            string id = Guid.NewGuid().ToString();
            // Nothing listens at this callback address, so each push of an event to it fails.
            client.OpenSession(id, "http://localhost:8088/BillDispenserEvents");
            try
            {
                OpenClaimEnable(client, id);
                client.AdjustCashCounts(id, Counts(1000, 1));
                client.SetAsyncMode(id, true);
                // The retry counter is shared across tests of the device, so it is read just
                // before the dispense and only the increase is judged.
                int retries = host.Retries("BillDispenser");

                client.DispenseCash(id, Counts(1000, 1));
                // Waits up to 15 seconds for the first retry, which shows the status update was
                // pushed and failed.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("BillDispenser") > retries, 15000), "the StatusUpdateEvent was not pushed");
                Thread.Sleep(2000);
                // The test allows one to five retries over the next two seconds in total, which
                // fails if the host retries without pausing.
                Assert.InRange(host.Retries("BillDispenser") - retries, 1, 5);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        /// <summary>
        /// OpenDevice, then Claim with a 1000 ms timeout, then enable; the tests above show a later
        /// step faults when an earlier one is skipped.
        /// </summary>
        private static void OpenClaimEnable(BillDispenser client, string id)
        {
            client.OpenDevice(id);
            client.Claim(id, 1000);
            client.SetDeviceEnabled(id, true);
        }

        /// <summary>Bill counts from (nominal value, count) pairs.</summary>
        private static CashCountList Counts(params int[] valueCountPairs)
        {
            // Reads the arguments two at a time as nominal value then count, so their number must
            // be even; Counts(1000, 2, 500, 1) gives two bill entries, 1000 x 2 and 500 x 1.
            CashCountList list = new CashCountList();
            for (int i = 0; i < valueCountPairs.Length; i += 2)
            {
                list.Add(new CashCount { Type = CashCountType.Bill, NominalValue = valueCountPairs[i], Count = valueCountPairs[i + 1] });
            }
            return list;
        }
    }
}
