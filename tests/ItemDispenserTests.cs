/*
 * Exercises the ItemDispenser service of the shared console host. Each test opens a session under
 * a fresh GUID, dispenses through the channel and checks the line the simulated device appended to
 * simulator/ItemDispenser.out, the StatusUpdateEvent that follows, and the fault codes for calls
 * made out of order. Sessions are closed in finally blocks so none stays open for the other tests
 * of the "Host" collection. The retry test counts only log lines written after it acts.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.ItemDispenser.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class ItemDispenserTests
    {
        private readonly HostFixture host;

        public ItemDispenserTests(HostFixture host)
        {
            this.host = host;
        }

        private static ItemDispenser Client()
        {
            return HostFixture.Channel<ItemDispenser>("ItemDispenser");
        }

        /// <summary>
        /// Returns the UPOS error code of the expected FaultException&lt;UposException&gt;; any
        /// other outcome fails the assertion.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void DispensesItemsFromASlotAndReportsItNearlyEmpty()
        {
            Assert.Contains("TorteRo.ItemDispenser.ItemDispenserService Ready.", host.Output);
            ItemDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                // Puts 5 items in slot 2. Dispensing 3 below leaves 2, which ReadItemCount
                // confirms at the end.
                client.AdjustItemCount(id, 5, 2);
                Assert.Equal(ItemDispenserStatus.Ok, client.GetDispenserStatus(id));

                // DispenseItem returns the number of items it dispensed.
                Assert.Equal(3, client.DispenseItem(id, 3, 2));

                // The simulated device writes each dispense as a line of ItemDispenser.out, and
                // the last line must equal this text exactly.
                Assert.Equal("DispenseItem 2 3 2", File.ReadLines(HostFixture.SimulatorFile("ItemDispenser.out")).Last());
                // The dispense raises a StatusUpdateEvent whose Status is expected to be 3. After
                // it is answered, the dispenser reports NearEmpty.
                ItemDispenserEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(3, e.StatusUpdateEvent.Status);
                client.SetEventResponse(id, new ItemDispenserEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = e.StatusUpdateEvent.EventID } });
                Assert.Equal(ItemDispenserStatus.NearEmpty, client.GetDispenserStatus(id));
                Assert.Equal(2, client.ReadItemCount(id, 2));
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
            ItemDispenser client = Client();
            string id = Guid.NewGuid().ToString();

            // A ConsumerID with no session is refused with a fault before any device state is
            // checked.
            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                // A second OpenSession with the same ID faults with Illegal. Claim before
                // OpenDevice faults with Closed, and so does dispensing after CloseDevice.
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.OpenSession(id, null)));
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Claim(id, 0)));
                client.OpenDevice(id);
                client.CloseDevice(id);
                Assert.Equal(ErrorCode.Closed, Fault(() => client.DispenseItem(id, 1, 1)));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void AFailedReleaseLeavesEventsUnfrozen()
        {
            ItemDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.Release(id)));
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void DispensingNeedsTheClaimAnEnabledDeviceAndAnExistingSlot()
        {
            ItemDispenser client = Client();
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.OpenDevice(other);
                client.Claim(owner, 1000);

                // owner holds the claim, so other's 100 ms claim times out.
                Assert.Equal(ErrorCode.Timeout, Fault(() => client.Claim(other, 100)));
                // The checks come in order: without the claim the result is NotClaimed, with the
                // claim but the device disabled it is Disabled, and only then are the arguments
                // checked, where a count of 0 or a slot past GetMaxSlots is Illegal.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.DispenseItem(other, 1, 1)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.DispenseItem(owner, 1, 1)));
                client.SetDeviceEnabled(owner, true);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.DispenseItem(owner, 0, 1)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.DispenseItem(owner, 1, client.GetMaxSlots(owner) + 1)));
                // The test expects slot 1 to still hold 10 items, because every dispense from it
                // was refused.
                Assert.Equal(10, client.ReadItemCount(owner, 1));
            }
            finally
            {
                // Both sessions are closed even if an assertion fails, so neither stays open on
                // the shared host.
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        [Fact]
        public void AStatusUpdatePushedToAnEndpointNobodyListensAtIsRetriedWithAPause()
        {
            ItemDispenser client = Client();
            string id = Guid.NewGuid().ToString();
            // No one listens at this events address, so the StatusUpdateEvent the service pushes
            // cannot be delivered.
            client.OpenSession(id, "http://localhost:8088/ItemDispenserEvents");
            try
            {
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                // Uses the same counts as the first test, but in slot 3: 5 items, dispense 3,
                // leaving 2. Those counts raised a StatusUpdateEvent there.
                client.AdjustItemCount(id, 5, 3);
                // Retries are counted from here, because the host log also holds those of every
                // earlier test.
                int retries = host.Retries("ItemDispenser");
                Assert.Equal(3, client.DispenseItem(id, 3, 3));
                Thread.Sleep(2000);
                // At least one retry shows that the event was pushed, and at most five in about 2
                // s shows that the retries pause.
                Assert.InRange(host.Retries("ItemDispenser") - retries, 1, 5);
            }
            finally
            {
                client.CloseSession(id);
            }
        }
    }
}
