/*
 * Exercises the Keylock service of the shared console host. The tests drive the simulated key by
 * appending position names to simulator/Keylock.in and read each turn back as a StatusUpdateEvent
 * whose Status is the new position. Most tests poll with PollForUPOSEvent and acknowledge each
 * event by its EventID, while the last one hosts its own WCF events endpoint and receives the
 * pushes there. The key position persists in the host between tests, so tests turn to a position
 * other than the current one, and every session is closed in a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using UnifiedPOS.Keylock.V1_3;
using Xunit;
using Events = UnifiedPOS.KeylockEvents.V1_3;

namespace Backend.Tests
{
    [Collection("Host")]
    public class KeylockTests
    {
        /// <summary>
        /// Indexed by key position: entries 1 to 3 are the names written to Keylock.in for
        /// positions 1 to 3.
        /// </summary>
        private static readonly string[] Positions = { "", "lock", "normal", "supervisor" };

        private readonly HostFixture host;

        public KeylockTests(HostFixture host)
        {
            this.host = host;
        }

        private static Keylock Client()
        {
            return HostFixture.Channel<Keylock>("Keylock");
        }

        /// <summary>
        /// Returns the UPOS error code of the expected FaultException&lt;UposException&gt;; any
        /// other outcome fails the assertion.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>A position of the simulated key other than the given one.</summary>
        private static int Other(int position)
        {
            // For 3 it returns 1 and for any other position it returns 3, so the result always
            // differs from the argument.
            return position == 3 ? 1 : 3;
        }

        private static void TurnTo(int position)
        {
            // Writes one line per turn, and the service takes that line as the new key position.
            File.AppendAllText(HostFixture.SimulatorFile("Keylock.in"), Positions[position] + "\n");
        }

        private static void Answer(Keylock keylock, string id, int status)
        {
            // Polls for up to 30 s, expects the event's Status to be the position turned to, and
            // acknowledges the event by its EventID.
            StatusUpdateEvent turned = HostFixture.Poll(() => keylock.PollForUPOSEvent(id)).StatusUpdateEvent;
            Assert.Equal(status, turned.Status);
            keylock.SetEventResponse(id, new KeylockEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = turned.EventID },
            });
        }

        [Fact]
        public void ReportsATurnOfTheKeyAsAnAnsweredEvent()
        {
            Assert.Contains("TorteRo.Keylock.KeylockService Ready.", host.Output);
            Keylock keylock = Client();
            string id = Guid.NewGuid().ToString();
            keylock.OpenSession(id, null);
            try
            {
                // Expects the host to report a session timeout of 180.
                Assert.Equal(180, keylock.GetProviderSessionTimeout(id));
                keylock.KeepAlive(id);
                keylock.OpenDevice(id);
                keylock.Claim(id, 1000);
                keylock.SetDeviceEnabled(id, true);
                Assert.Equal(KeylockType.LOCK_KT_STANDARD, keylock.GetCapKeylockType(id));
                Assert.Equal(3, keylock.GetPositionCount(id));

                // Turning to a different position makes the write a real change, whatever position
                // an earlier test left the key in.
                int position = Other(keylock.GetKeyPosition(id));
                TurnTo(position);
                Answer(keylock, id, position);
                Assert.Equal(position, keylock.GetKeyPosition(id));
                // The key is already at position, so this wait with timeout 0 is expected to
                // return without a fault.
                keylock.WaitForKeylockChange(id, position, 0);

                keylock.Release(id);
                keylock.CloseDevice(id);
            }
            finally
            {
                keylock.CloseSession(id);
            }
        }

        [Fact]
        public void ReportsEveryTurnAfterTheClaimIsReleasedAndTakenAgain()
        {
            Keylock keylock = Client();
            string id = Guid.NewGuid().ToString();
            keylock.OpenSession(id, null);
            try
            {
                keylock.OpenDevice(id);
                keylock.Claim(id, 1000);
                keylock.SetDeviceEnabled(id, true);
                // Releasing and claiming again before the turns checks that events are still
                // reported after a renewed claim.
                keylock.Release(id);
                keylock.Claim(id, 1000);
                keylock.SetDeviceEnabled(id, true);

                int position = keylock.GetKeyPosition(id);
                // Both turns are written before either is answered, and they must come back in the
                // order written.
                TurnTo(Other(position));
                TurnTo(position);
                Answer(keylock, id, Other(position));
                Answer(keylock, id, position);
                keylock.CloseDevice(id);
            }
            finally
            {
                keylock.CloseSession(id);
            }
        }

        [Fact]
        public void WaitsForTheNextTurnOrTimesOut()
        {
            Keylock keylock = Client();
            string id = Guid.NewGuid().ToString();
            keylock.OpenSession(id, null);
            try
            {
                keylock.OpenDevice(id);
                // Waiting faults with Disabled until the device is enabled, and enabling here
                // needs no claim.
                Assert.Equal(ErrorCode.E_DISABLED, Fault(() => keylock.WaitForKeylockChange(id, 0, 0)));
                keylock.SetDeviceEnabled(id, true);
                // Position 4 lies past the 3 positions and is Illegal. Position 0 with no turn
                // within 200 ms times out.
                Assert.Equal(ErrorCode.E_ILLEGAL, Fault(() => keylock.WaitForKeylockChange(id, 4, 0)));
                Assert.Equal(ErrorCode.E_TIMEOUT, Fault(() => keylock.WaitForKeylockChange(id, 0, 200)));

                int position = Other(keylock.GetKeyPosition(id));
                // A background task turns the key after 500 ms while the call below blocks for up
                // to 10 s; the test relies on position 0 accepting the next turn, whichever
                // position it is.
                Task turn = Task.Delay(500).ContinueWith(t => TurnTo(position));
                keylock.WaitForKeylockChange(id, 0, 10000);
                // Makes sure the turn has been written before its event is read.
                turn.Wait();
                Answer(keylock, id, position);
                keylock.CloseDevice(id);
            }
            finally
            {
                keylock.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndAClaimHeldByAnotherConsumer()
        {
            // Two channels, one per consumer, to the same service.
            Keylock owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            // An unknown ConsumerID faults before any device state is checked.
            Assert.ThrowsAny<FaultException>(() => owner.OpenDevice(Guid.NewGuid().ToString()));
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                // Repeating OpenSession with the same ID is Illegal, and reading the key position
                // before OpenDevice gives Closed.
                Assert.Equal(ErrorCode.E_ILLEGAL, Fault(() => owner.OpenSession(ownerId, null)));
                Assert.Equal(ErrorCode.E_CLOSED, Fault(() => owner.GetKeyPosition(ownerId)));
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);
                // While owner holds the claim, other's 100 ms claim times out.
                Assert.Equal(ErrorCode.E_TIMEOUT, Fault(() => other.Claim(otherId, 100)));

                // The Keylock is sharable: the other consumer enables it without the claim.
                other.SetDeviceEnabled(otherId, true);
                Assert.True(other.GetDeviceEnabled(otherId));
                owner.CloseDevice(ownerId);
                // After CloseDevice, even GetClaimed faults with Closed.
                Assert.Equal(ErrorCode.E_CLOSED, Fault(() => owner.GetClaimed(ownerId)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void PushesEachTurnOnceToAConsumerEndpointThatListensLate()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8088/KeylockEvents";
            // The host is built now but opened only after the first turn, so the push of that turn
            // first finds nobody listening.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.KeylockEvent), new BasicHttpBinding(), "");
            Keylock keylock = Client();
            string id = Guid.NewGuid().ToString();
            keylock.OpenSession(id, address);
            try
            {
                keylock.OpenDevice(id);
                // No claim is taken, because the Keylock can be enabled without one.
                keylock.SetDeviceEnabled(id, true);
                int position = keylock.GetKeyPosition(id);
                // The first push finds no endpoint and is retried, with a pause, until the consumer listens.
                int retries = host.Retries("Keylock");
                TurnTo(Other(position));
                Thread.Sleep(2000);
                // At most five retries may be logged over 2 s; a loop with no pause would log many
                // more.
                Assert.True(host.Retries("Keylock") - retries <= 5, "the push was retried without a pause");
                events.Open();
                // This turn is written after the listener opens. Both turns must arrive, the
                // retried first turn before this one.
                TurnTo(position);
                int status;
                // TryTake waits up to 15 s for each pushed status.
                Assert.True(consumer.Turns.TryTake(out status, 15000), "no StatusUpdateEvent");
                Assert.Equal(Other(position), status);
                Assert.True(consumer.Turns.TryTake(out status, 15000), "no StatusUpdateEvent for the second turn");
                Assert.Equal(position, status);
            }
            finally
            {
                // The session is closed before the listener, and both are closed even if an
                // assertion fails.
                keylock.CloseSession(id);
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: keeps the status of each StatusUpdateEvent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.KeylockEvent
        {
            /// <summary>
            /// ServiceHost accepts this consumer instance because the class is a single-instance
            /// service. With Multiple concurrency, pushes may arrive on several WCF threads while
            /// the test thread drains them, and BlockingCollection lets TryTake wait for them.
            /// </summary>
            public readonly BlockingCollection<int> Turns = new BlockingCollection<int>();

            /// <summary>
            /// Answers any DirectIO push with an empty DirectIOData.
            /// </summary>
            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            /// <summary>
            /// Keeps only the Status; ConsumerID, EventID and the time stamp are discarded.
            /// </summary>
            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { Turns.Add(Status); }
        }
    }
}
