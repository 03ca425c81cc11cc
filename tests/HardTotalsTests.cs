/*
 * Exercises the HardTotals service: creating, writing, reading, finding and deleting a totals
 * file, with the write also checked in the simulator output. It also checks the error codes of
 * calls made out of order or against another session's claim, FreezeEvents after a failed Release,
 * and the pace of retries for a StatusUpdateEvent pushed to an endpoint with no listener. Open
 * builds a fresh channel per session and runs OpenSession and OpenDevice, enabling only when
 * asked, because some tests claim or set power notification first. Close attempts CloseSession
 * even when CloseDevice faults, and NewFileName gives each test its own file.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.HardTotals.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class HardTotalsTests
    {
        private readonly HostFixture host;

        public HardTotalsTests(HostFixture host)
        {
            this.host = host;
        }

        private static HardTotals Open(string id, bool enable)
        {
            HardTotals client = HostFixture.Channel<HardTotals>("HardTotals");
            client.OpenSession(id, null);
            client.OpenDevice(id);
            // Enabling is optional so that callers can claim or set power notification first.
            if (enable) client.SetDeviceEnabled(id, true);
            return client;
        }

        private static void Close(HardTotals client, string id)
        {
            // The finally block closes the session even when CloseDevice faults.
            try { client.CloseDevice(id); } finally { client.CloseSession(id); }
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>A totals file unique to this run (names have at most 10 characters).</summary>
        private static string NewFileName()
        {
            // "T" plus nine hex digits of a GUID makes a 10-character name.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 9);
        }

        [Fact]
        public void StoresTotalsThroughWcfAndReportsPowerOnline()
        {
            Assert.Contains("TorteRo.HardTotals.HardTotalsService Ready.", host.Output);
            string id = Guid.NewGuid().ToString();
            string name = NewFileName();
            HardTotals client = Open(id, false);
            try
            {
                Assert.True(client.GetProviderSessionTimeout(id) > 0);
                client.Claim(id, 1000);
                // Power notification is set before enabling, so enabling queues a
                // StatusUpdateEvent with status 2001, which is acknowledged by its EventID.
                client.SetPowerNotify(id, PowerNotification.Enabled);
                client.SetDeviceEnabled(id, true);

                HardTotalsEvent ev = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(2001, ev.StatusUpdateEvent.Status);
                client.SetEventResponse(id, new HardTotalsEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = ev.StatusUpdateEvent.EventID },
                });

                // Creating a 16-byte file lowers the free data by 16.
                int free = client.GetFreeData(id);
                int handle = client.Create(id, name, 16, true);
                Assert.Equal(free - 16, client.GetFreeData(id));
                // Three bytes are written at offset 4 and five are read from offset 3. The read
                // returns untouched byte 3, the written bytes 4 to 6, and untouched byte 7, both
                // still 0 in a new file.
                client.Write(id, handle, new byte[] { 0x12, 0x34, 0xAB }, 4, 3);
                Assert.Equal(new byte[] { 0, 0x12, 0x34, 0xAB, 0 }, client.Read(id, handle, 3, 5));
                TotalsFileInfo info = client.Find(id, name);
                Assert.Equal(handle, info.Handle);
                Assert.Equal(16, info.Size);
                // The simulator logs the write as file name, offset and the bytes in hex.
                Assert.Contains("Write " + name + " 4 1234AB", File.ReadAllText(HostFixture.SimulatorFile("HardTotals.out")));

                client.Delete(id, name);
                // After Delete, Find faults with NoExist.
                Assert.Equal(ErrorCode.NoExist, Fault(() => client.Find(id, name)));
                client.Release(id);
            }
            finally
            {
                Close(client, id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfTheOpenEnableOrder()
        {
            HardTotals client = HostFixture.Channel<HardTotals>("HardTotals");
            // OpenDevice without a session faults.
            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            string id = Guid.NewGuid().ToString();
            string name = NewFileName();
            client.OpenSession(id, null);
            try
            {
                // Before OpenDevice, both Claim and Create fault with Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Claim(id, 0)));
                Assert.Equal(ErrorCode.Closed, Fault(() => client.Create(id, name, 8, false)));
                client.OpenDevice(id);
                // Opened but not enabled, Create faults with Disabled. No claim is needed to
                // enable and create here.
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.Create(id, name, 8, false)));
                client.SetDeviceEnabled(id, true);
                client.Create(id, name, 8, false);
                // Creating the same name again faults with Exists.
                Assert.Equal(ErrorCode.Exists, Fault(() => client.Create(id, name, 8, false)));
                client.Delete(id, name);
            }
            finally
            {
                Close(client, id);
            }
        }

        [Fact]
        public void AFailedReleaseKeepsFreezeEvents()
        {
            string id = Guid.NewGuid().ToString();
            HardTotals client = Open(id, false);
            try
            {
                // Release without a claim faults with NotClaimed and leaves FreezeEvents false.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.Release(id)));
                Assert.False(client.GetFreezeEvents(id));
            }
            finally
            {
                Close(client, id);
            }
        }

        [Fact]
        public void AClaimOfAnotherConsumerLocksTheTotals()
        {
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            string name = NewFileName();
            HardTotals first = Open(owner, false);
            // second stays null until Open succeeds, so finally closes only what was opened.
            HardTotals second = null;
            try
            {
                first.Claim(owner, 0);
                second = Open(other, true);
                // With owner holding the claim, other's zero-timeout Claim faults with Timeout,
                // and its Create faults with Claimed even though other is enabled.
                Assert.Equal(ErrorCode.Timeout, Fault(() => second.Claim(other, 0)));
                Assert.Equal(ErrorCode.Claimed, Fault(() => second.Create(other, name, 8, false)));

                // After Release, other can claim, create and delete.
                first.Release(owner);
                second.Claim(other, 0);
                second.Create(other, name, 8, false);
                second.Delete(other, name);
            }
            finally
            {
                if (second != null) Close(second, other);
                Close(first, owner);
            }
        }

        [Fact]
        public void AStatusUpdateForAConsumerWhoseEndpointIsDownIsRetriedWithAPause()
        {
            HardTotals client = HostFixture.Channel<HardTotals>("HardTotals");
            string id = Guid.NewGuid().ToString();
            // No listener is set up at the endpoint passed here.
            client.OpenSession(id, "http://localhost:8088/HardTotalsEvents");
            try
            {
                client.OpenDevice(id);
                client.SetPowerNotify(id, PowerNotification.Enabled);
                // The count is taken before enabling. SpinUntil waits up to 15 s for the first
                // retry, then after two more seconds at most 5 retries may have occurred since
                // that count.
                int retries = host.Retries("HardTotals");
                client.SetDeviceEnabled(id, true);
                Assert.True(SpinWait.SpinUntil(() => host.Retries("HardTotals") > retries, 15000), "the StatusUpdateEvent was not pushed");
                Thread.Sleep(2000);
                int more = host.Retries("HardTotals") - retries;
                Assert.True(more <= 5, more + " retries in about 2 seconds");
            }
            finally
            {
                // Only the session is closed; the device was opened but never claimed.
                client.CloseSession(id);
            }
        }
    }
}
