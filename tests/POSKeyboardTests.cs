/*
 * Tests the keyboard service with the same simulator pattern: a key code is a line appended to
 * POSKeyboard.in. The resulting event is either polled from the session or pushed to a consumer
 * endpoint that the test hosts itself. OpenEnabled and Close bracket several tests with the
 * session and device lifecycle. Other tests check the ErrorCode that each out-of-order or
 * contended call faults with. Retry counts from the shared host show whether a failed push is
 * retried with a pause.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.POSKeyboard.V1_3;
using Xunit;
using Events = UnifiedPOS.POSKeyboardEvents.V1_3;

namespace Backend.Tests
{
    /// <summary>
    /// Shares the host and its simulator files with the other device test classes, so xUnit runs
    /// them one after another.
    /// </summary>
    [Collection("Host")]
    public class POSKeyboardTests
    {
        private readonly HostFixture host;

        public POSKeyboardTests(HostFixture host)
        {
            this.host = host;
        }

        private static POSKeyboard Client()
        {
            return HostFixture.Channel<POSKeyboard>("POSKeyboard");
        }

        /// <summary>
        /// Returns a fresh consumer id whose device is open, claimed and enabled, with data events
        /// on. The order is the one the fault tests show cannot be skipped.
        /// </summary>
        private static string OpenEnabled(POSKeyboard keyboard)
        {
            string id = Guid.NewGuid().ToString();
            keyboard.OpenSession(id, null);
            keyboard.OpenDevice(id);
            keyboard.Claim(id, 1000);
            keyboard.SetDeviceEnabled(id, true);
            keyboard.SetDataEventEnabled(id, true);
            return id;
        }

        /// <summary>
        /// The device is closed while the session, and so the id, is still open; OpenDevice shows
        /// that an id without a session is refused.
        /// </summary>
        private static void Close(POSKeyboard keyboard, string id)
        {
            keyboard.CloseDevice(id);
            keyboard.CloseSession(id);
        }

        /// <summary>
        /// Each line carries one key code as decimal text, and the test reads 65 back from
        /// GetPOSKeyData. A line that is not a number raises an ErrorEvent instead.
        /// </summary>
        private static void PressKey(string line)
        {
            File.AppendAllText(HostFixture.SimulatorFile("POSKeyboard.in"), line + "\n");
        }

        [Fact]
        public void KeyPressReachesThePollingConsumer()
        {
            POSKeyboard keyboard = Client();
            string id = OpenEnabled(keyboard);
            // Checks only that a positive timeout is reported, not its value.
            Assert.True(keyboard.GetProviderSessionTimeout(id) > 0);

            PressKey("65");
            POSKeyboardEvent polled = HostFixture.Poll(() => keyboard.PollForUPOSEvent(id));

            Assert.NotNull(polled.DataEvent);
            // Key data and event type are read after the event arrives: the 65 as typed, with Down
            // as the type.
            Assert.Equal(65, keyboard.GetPOSKeyData(id));
            Assert.Equal(KeyEvent.Down, keyboard.GetPOSKeyEventType(id));
            keyboard.SetEventResponse(id, new POSKeyboardEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            // Once the DataEvent is answered, DataEventEnabled reads false.
            Assert.False(keyboard.GetDataEventEnabled(id));
            keyboard.Release(id);
            Close(keyboard, id);
        }

        [Fact]
        public void LineThatIsNoKeyCodeRaisesAnErrorEventAnsweredWithClear()
        {
            POSKeyboard keyboard = Client();
            string id = OpenEnabled(keyboard);

            PressKey("not a key");
            POSKeyboardEvent polled = HostFixture.Poll(() => keyboard.PollForUPOSEvent(id));

            Assert.NotNull(polled.ErrorEvent);
            Assert.Equal(ErrorCode.Failure, polled.ErrorEvent.ErrorCode);
            Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
            // Clear discards the bad input, so afterwards the data count reads 0.
            keyboard.SetEventResponse(id, new POSKeyboardEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, keyboard.GetDataCount(id));
            Close(keyboard, id);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            POSKeyboard keyboard = Client();
            string id = Guid.NewGuid().ToString();
            keyboard.OpenSession(id, null);
            try
            {
                // Claim before OpenDevice faults with Closed.
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => keyboard.Claim(id, 1000));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);

                keyboard.OpenDevice(id);
                // SetDeviceEnabled on a device that is open but not claimed faults with
                // NotClaimed.
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => keyboard.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);

                Assert.ThrowsAny<FaultException>(() => keyboard.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(keyboard, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            POSKeyboard keyboard = Client();
            // holder and other are two ids on one channel, and the claim still belongs to one id,
            // so contention is between ids, not channels.
            string holder = OpenEnabled(keyboard);
            string other = Guid.NewGuid().ToString();
            keyboard.OpenSession(other, null);
            keyboard.OpenDevice(other);

            // With holder claiming, other's 100 timeout runs out and Claim reports Timeout; after
            // Release the same claim succeeds.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => keyboard.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            keyboard.Release(holder);
            keyboard.Claim(other, 1000);
            Assert.True(keyboard.GetClaimed(other));

            Close(keyboard, holder);
            Close(keyboard, other);
        }

        [Fact]
        public void ARefusedReleaseLeavesEventsUnfrozen()
        {
            POSKeyboard keyboard = Client();
            string id = Guid.NewGuid().ToString();
            keyboard.OpenSession(id, null);
            try
            {
                keyboard.OpenDevice(id);
                // Release without a claim faults with NotClaimed, and FreezeEvents still reads
                // false afterwards.
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => keyboard.Release(id));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);
                Assert.False(keyboard.GetFreezeEvents(id));
            }
            finally
            {
                Close(keyboard, id);
            }
        }

        [Fact]
        public void AKeyPushedWhileThePushConsumerIsDownArrivesOnceItIsUp()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8088/POSKeyboardEvents";
            // The consumer's endpoint is built here but opened only after the retry check, so the
            // first pushes of the key event fail.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.POSKeyboardEvent), new BasicHttpBinding(), "");
            POSKeyboard keyboard = Client();
            string id = Guid.NewGuid().ToString();
            keyboard.OpenSession(id, address);
            try
            {
                keyboard.OpenDevice(id);
                keyboard.Claim(id, 1000);
                keyboard.SetDeviceEnabled(id, true);
                keyboard.SetDataEventEnabled(id, true);
                int retries = host.Retries("POSKeyboard");
                PressKey("66");
                Thread.Sleep(2000);
                // With the endpoint down for 2000 ms, at most 5 retries are allowed; a push
                // retried with no pause would far exceed that.
                Assert.True(host.Retries("POSKeyboard") - retries <= 5, "the push was retried without a pause");
                // Opening the endpoint lets a later retry get through.
                events.Open();
                // The event must arrive within 15000 ms, then not arrive again within 3000 ms, so
                // a delivered push is not repeated.
                Assert.True(consumer.DataEvents.TryTake(out _, 15000), "no DataEvent");
                Assert.False(consumer.DataEvents.TryTake(out _, 3000), "the DataEvent came again");
            }
            finally
            {
                keyboard.CloseSession(id);
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: counts the DataEvents it is sent.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.POSKeyboardEvent
        {
            /// <summary>
            /// A single instance with ConcurrencyMode.Multiple can take several calls at once.
            /// BlockingCollection is safe for that and lets the test wait on TryTake with a
            /// timeout.
            /// </summary>
            public readonly BlockingCollection<int> DataEvents = new BlockingCollection<int>();

            /// <summary>
            /// Only DataEvent records anything. ErrorEvent returns the response it was offered, and
            /// the rest return empty data.
            /// </summary>
            public Events.DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, Events.ParameterList Parameters) { return new Events.DataContainedEventData(); }

            public void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { DataEvents.Add(EventID); }

            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            public Events.ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, Events.ErrorCode ErrorCode, int ErrorCodeExtended, Events.ErrorLocus ErrorLocus, Events.ErrorResponse ErrorResponse) { return ErrorResponse; }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { }
        }
    }
}
