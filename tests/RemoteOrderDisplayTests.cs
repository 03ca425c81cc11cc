/*
 * Checks the remote order display service. It covers an asynchronous DisplayData and its
 * output-complete event, the fault raised at each missing setup step and claims between two
 * consumers. It also covers event answers matched by EventID and paced retries of pushes to an
 * event address. Output is checked against the line the simulator writes to its output file, which
 * is made unique by putting the consumer ID into the order text. Every test opens its own GUID
 * session and closes it in finally, so a failed assertion does not leave the session open.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.RemoteOrderDisplay.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs one after another with the other Host collection tests, which share the simulator files
    /// and retry counters.
    /// </summary>
    [Collection("Host")]
    public class RemoteOrderDisplayTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this initializer gives each test its own
        /// channel.
        /// </summary>
        private readonly RemoteOrderDisplay display = HostFixture.Channel<RemoteOrderDisplay>("RemoteOrderDisplay");
        private readonly HostFixture host;

        public RemoteOrderDisplayTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void ShowsAnOrderAsynchronouslyAndReportsItsOutputComplete()
        {
            string id = Guid.NewGuid().ToString();
            // Appending the consumer ID makes the order text unique, so the Contains check can
            // only match this test's line.
            string order = "Order 42: 2x Burger " + id;
            display.OpenSession(id, null);
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                display.SetDeviceEnabled(id, true);
                display.SetAsyncMode(id, true);
                // In async mode DisplayData returns at once. GetOutputID called right after it
                // gives the ID that the OutputCompleteEvent must carry.
                display.DisplayData(id, DeviceUnits.ROD_UID_1 | DeviceUnits.ROD_UID_2, 1, 0, VideoAttributes.ROD_ATTR_FG_GREEN, order);
                int outputId = display.GetOutputID(id);

                RemoteOrderDisplayEvent done = HostFixture.Poll(() => display.PollForUPOSEvent(id));
                Assert.Equal(outputId, done.OutputCompleteEvent.OutputID);
                display.SetEventResponse(id, new RemoteOrderDisplayEventResponse
                {
                    OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.OutputCompleteEvent.EventID },
                });
                // The output line records the unit mask and the attribute as numbers, and the row,
                // column and text as given.
                Assert.Contains("Units=3 DisplayData Row=1 Column=0 Attribute=2 Data=" + order,
                    File.ReadAllLines(HostFixture.SimulatorFile("RemoteOrderDisplay.out")));
                display.CloseDevice(id);
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void DisplayingNeedsAKnownConsumerAnOpenClaimedAndEnabledDeviceAndUnitsOnline()
        {
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, null);
            try
            {
                // A consumer ID that never opened a session faults on OpenDevice.
                Assert.ThrowsAny<FaultException>(() => display.OpenDevice(Guid.NewGuid().ToString()));
                // Each DisplayFault call checks one missing step in turn: an unopened device gives
                // Closed, a missing claim gives NotClaimed, and a device not yet enabled gives
                // Disabled.
                Assert.Equal(ErrorCode.Closed, DisplayFault(id, DeviceUnits.ROD_UID_1));
                display.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, DisplayFault(id, DeviceUnits.ROD_UID_1));
                display.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, DisplayFault(id, DeviceUnits.ROD_UID_1));
                display.SetDeviceEnabled(id, true);
                // Once the device is enabled, naming ROD_UID_3 together with ROD_UID_1 faults
                // Illegal. GetErrorUnits then reports just ROD_UID_3.
                Assert.Equal(ErrorCode.Illegal, DisplayFault(id, DeviceUnits.ROD_UID_1 | DeviceUnits.ROD_UID_3));
                Assert.Equal(DeviceUnits.ROD_UID_3, display.GetErrorUnits(id));
                // After CloseDevice the session remains, but the device is Closed again.
                display.CloseDevice(id);
                Assert.Equal(ErrorCode.Closed, DisplayFault(id, DeviceUnits.ROD_UID_1));
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void AnUnknownEventPropertyNameIsRefusedAndTheSessionGoesOn()
        {
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, null);
            try
            {
                display.OpenDevice(id);
                // The refused name is checked before Claim, which then shows that the session
                // still accepts calls.
                Assert.ThrowsAny<FaultException>(() => display.SetEventRequestProperties(id, new PropertyNameList { "NoSuchProperty" }));
                display.Claim(id, 1000);
                Assert.True(display.GetClaimed(id));
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void AClaimHeldByAnotherConsumerTimesOutUntilItIsReleased()
        {
            string[] ids = { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() };
            try
            {
                foreach (string id in ids)
                {
                    display.OpenSession(id, null);
                    display.OpenDevice(id);
                }
                display.Claim(ids[0], 1000);
                // A 100 ms Claim times out while the first consumer holds the device; Release then
                // lets the second consumer claim it.
                FaultException<UposException> busy = Assert.Throws<FaultException<UposException>>(() => display.Claim(ids[1], 100));
                Assert.Equal(ErrorCode.Timeout, busy.Detail.ErrorCode);
                display.Release(ids[0]);
                display.Claim(ids[1], 1000);
                Assert.True(display.GetClaimed(ids[1]));
            }
            finally
            {
                // Cleanup closes only the sessions, for both IDs.
                foreach (string id in ids)
                {
                    display.CloseSession(id);
                }
            }
        }

        [Fact]
        public void AnEventIsAnsweredOnlyWithItsOwnEventID()
        {
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, null);
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                // Set before enabling so that enabling raises the status update polled next.
                display.SetPowerNotify(id, PowerNotification.Enabled);
                display.SetDeviceEnabled(id, true);

                StatusUpdateEvent online = HostFixture.Poll(() => display.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(2001, online.Status);
                // An answer carrying the wrong EventID faults Failure. The correct one is then
                // accepted, and the power state reads Online.
                FaultException<UposException> wrong = Assert.Throws<FaultException<UposException>>(() => display.SetEventResponse(id,
                    new RemoteOrderDisplayEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID + 1 } }));
                Assert.Equal(ErrorCode.Failure, wrong.Detail.ErrorCode);
                display.SetEventResponse(id, new RemoteOrderDisplayEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID } });
                Assert.Equal(PowerState.Online, display.GetPowerState(id));
                display.CloseDevice(id);
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void AnEventPushedToAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, "http://localhost:8088/RemoteOrderDisplayEvents");
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                display.SetPowerNotify(id, PowerNotification.Enabled);
                // Taken before enabling, because enabling is what raises the status update to be
                // pushed.
                int retries = host.Retries("RemoteOrderDisplay");
                display.SetDeviceEnabled(id, true);
                Assert.True(SpinWait.SpinUntil(() => host.Retries("RemoteOrderDisplay") > retries, 15000), "the StatusUpdateEvent was not pushed");
                retries = host.Retries("RemoteOrderDisplay");
                // Allowing at most 5 retries in the next 2 s requires an average spacing of no
                // less than about 400 ms between attempts.
                Thread.Sleep(2000);
                int more = host.Retries("RemoteOrderDisplay") - retries;
                Assert.True(more <= 5, more + " retries in 2 s");
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        /// <summary>
        /// Returns the error code of the UposException fault that DisplayData raises for row 0,
        /// column 0, attribute 0. Assert.Throws fails the test if no fault of that type comes.
        /// </summary>
        private ErrorCode DisplayFault(string id, int units)
        {
            return Assert.Throws<FaultException<UposException>>(() => display.DisplayData(id, units, 0, 0, 0, "x")).Detail.ErrorCode;
        }
    }
}
