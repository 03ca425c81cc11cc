/*
 * Tests the Biometrics UnifiedPOS service that the shared host runs. Each test reaches the service
 * through a WCF channel and feeds simulated sensor samples by appending lines to the simulator's
 * Biometrics.in file. Every test opens a session under a fresh GUID and closes it in a finally
 * block. Events reach a test in one of two ways: the test polls PollForUPOSEvent and acknowledges
 * each event by EventID through SetEventResponse, or a push consumer endpoint, whose address is
 * given to OpenSession, receives them. A working capture needs this order of calls: OpenSession,
 * OpenDevice, Claim, SetDeviceEnabled, SetDataEventEnabled, then a Begin…Capture call or a
 * matching call.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using UnifiedPOS.Biometrics.V1_3;
using Xunit;
using Events = UnifiedPOS.BiometricsEvents.V1_3;

namespace Backend.Tests
{
    /// <summary>
    /// The tests of one xUnit collection share one HostFixture and never run in parallel, so one
    /// test's sample lines cannot be taken by another test's capture.
    /// </summary>
    [Collection("Host")]
    public class BiometricsTests
    {
        private readonly HostFixture host;

        public BiometricsTests(HostFixture host)
        {
            this.host = host;
        }

        private static Biometrics Client()
        {
            return HostFixture.Channel<Biometrics>("Biometrics");
        }

        /// <summary>
        /// Writes one line per sample. Sample("") still writes an empty line, which the error-event
        /// test expects to fail the capture.
        /// </summary>
        private static void Sample(string sample)
        {
            File.AppendAllText(HostFixture.SimulatorFile("Biometrics.in"), sample + "\n");
        }

        /// <summary>
        /// Assert.Throws wants exactly FaultException&lt;UposException&gt;, so a plain
        /// FaultException fails the test. The fault's ErrorCode is returned so that callers can
        /// compare the codes.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>
        /// The record's data block is the UTF-8 text of the sample. A record built from the same
        /// text as a later sample is what Identify is expected to match.
        /// </summary>
        private static BiometricsInformationRecord Record(string sample)
        {
            byte[] data = Encoding.UTF8.GetBytes(sample);
            return new BiometricsInformationRecord
            {
                Version = new UposVersion { Major = 1 }, Purpose = BIRPurpose.Enroll, SensorType = SensorType.Fingerprint,
                BiometricDataBlock = data, BiometricDataBlockSize = data.Length,
            };
        }

        [Fact]
        public void EnrollsASampleAndMatchesLaterSamplesAgainstIt()
        {
            // Checks the service's ready line in host.Output before the first call.
            Assert.Contains("TorteRo.Biometrics.BiometricsService Ready.", host.Output);
            Biometrics biometrics = Client();
            string id = Guid.NewGuid().ToString();
            byte[] payload = Encoding.UTF8.GetBytes("employee 42");
            biometrics.OpenSession(id, null);
            try
            {
                biometrics.OpenDevice(id);
                // Claim waits up to 1000 ms. Enabling the device and then data events must come
                // before BeginEnrollCapture, or the capture gives no DataEvent.
                biometrics.Claim(id, 1000);
                biometrics.SetDeviceEnabled(id, true);
                biometrics.SetDataEventEnabled(id, true);
                biometrics.BeginEnrollCapture(id, null, payload);
                // Written only after BeginEnrollCapture, so the sample arrives while the enroll
                // capture is running.
                Sample("whorl-3-delta-7");

                BiometricsEvent e = HostFixture.Poll(() => biometrics.PollForUPOSEvent(id));
                Assert.Equal(1, e.DataEvent.Status);
                // The DataEvent is acknowledged by its EventID before GetBIR and GetRawSensorData
                // are read.
                biometrics.SetEventResponse(id, new BiometricsEventResponse { DataEventResponse = new DataEventResponse { EventID = e.DataEvent.EventID } });
                BiometricsInformationRecord enrolled = biometrics.GetBIR(id);
                Assert.Equal(BIRPurpose.Enroll, enrolled.Purpose);
                Assert.Equal(SensorType.Fingerprint, enrolled.SensorType);
                Assert.Equal("whorl-3-delta-7", Encoding.UTF8.GetString(biometrics.GetRawSensorData(id)));

                // Verify waits up to 10000 ms for a new sample, so an identical line is written
                // first. Test 896 shows that Verify with timeout 0 and no sample gives Timeout. A
                // match returns the enrollment payload.
                Sample("whorl-3-delta-7");
                BiometricsVerifyResult verified = biometrics.Verify(id, 0, 0, true, enrolled, false, 10000);
                Assert.True(verified.Result);
                Assert.Equal(payload, verified.Payload);

                Sample("loop-5-delta-1");
                // Candidates are [loop-5-delta-1, enrolled (whorl-3-delta-7), arch-2], and the
                // sample loop-5-delta-1 matches only index 0, so Identify is expected to return
                // {0}.
                IdentifyList identified = biometrics.Identify(id, 0, 0, true, new BiometricsInformationRecordList { Record("loop-5-delta-1"), enrolled, Record("arch-2") }, 10000);
                Assert.Equal(new[] { 0 }, identified.ToArray());

                biometrics.Release(id);
                biometrics.CloseDevice(id);
            }
            finally
            {
                biometrics.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsWithoutSessionOrOpenDevice()
        {
            Biometrics biometrics = Client();
            string id = Guid.NewGuid().ToString();

            // An id with no session may fail with any FaultException, typed or not, so ThrowsAny
            // is used rather than Fault.
            Assert.ThrowsAny<FaultException>(() => biometrics.OpenDevice(Guid.NewGuid().ToString()));

            biometrics.OpenSession(id, null);
            // A second OpenSession with an id already in use is Illegal, while the session itself
            // stays usable.
            Assert.Equal(ErrorCode.Illegal, Fault(() => biometrics.OpenSession(id, null)));
            // Claim and capture need an opened device: before OpenDevice both give Closed.
            Assert.Equal(ErrorCode.Closed, Fault(() => biometrics.Claim(id, 0)));
            Assert.Equal(ErrorCode.Closed, Fault(() => biometrics.BeginVerifyCapture(id)));
            biometrics.OpenDevice(id);
            biometrics.CloseDevice(id);
            // After CloseDevice the session remains until CloseSession, but device calls give
            // Closed again.
            Assert.Equal(ErrorCode.Closed, Fault(() => biometrics.GetClaimed(id)));
            biometrics.CloseSession(id);
        }

        [Fact]
        public void MatchingNeedsTheClaimAndAnEnabledDeviceAndAFailedCaptureIsAnErrorEvent()
        {
            Biometrics owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                // The owner holds the claim, so a claim with timeout 0 from another session gives
                // Timeout.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                // Enabling needs the claim: the unclaimed session gets NotClaimed.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.SetDeviceEnabled(otherId, true)));
                // Claimed but not enabled, so matching gives Disabled.
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.VerifyMatch(ownerId, 0, 0, true, Record("a"), Record("a"), false)));
                owner.SetDeviceEnabled(ownerId, true);
                // No sample is queued and the timeout is 0, so Verify gives Timeout.
                Assert.Equal(ErrorCode.Timeout, Fault(() => owner.Verify(ownerId, 0, 0, true, Record("a"), false, 0)));

                owner.SetDataEventEnabled(ownerId, true);
                owner.BeginVerifyCapture(ownerId);
                // An empty line is not a usable sample. The test expects an input ErrorEvent with
                // Failure, which it answers with Clear.
                Sample("");
                BiometricsEvent e = HostFixture.Poll(() => owner.PollForUPOSEvent(ownerId));
                Assert.Equal(ErrorCode.Failure, e.ErrorEvent.ErrorCode);
                Assert.Equal(ErrorLocus.Input, e.ErrorEvent.ErrorLocus);
                owner.SetEventResponse(ownerId, new BiometricsEventResponse
                {
                    ErrorEventResponse = new ErrorEventResponse { EventID = e.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear },
                });
                // The failed capture is expected to have ended it, so EndCapture finds no capture
                // and gives Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.EndCapture(ownerId)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void AnUnknownEventPropertyIsRefusedAndAKnownOneStillGivesADataContainedEvent()
        {
            Biometrics biometrics = Client();
            string id = Guid.NewGuid().ToString();
            biometrics.OpenSession(id, null);
            try
            {
                biometrics.OpenDevice(id);
                biometrics.Claim(id, 1000);
                biometrics.SetDeviceEnabled(id, true);
                biometrics.SetDataEventEnabled(id, true);
                // One unknown name refuses the whole request with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => biometrics.SetEventRequestProperties(id, new PropertyNameList { "NoSuchProperty" })));
                // Asking for RawSensorData turns the capture's DataEvent into a DataContainedEvent
                // that carries the raw sample as a parameter.
                biometrics.SetEventRequestProperties(id, new PropertyNameList { "RawSensorData" });
                biometrics.BeginVerifyCapture(id);
                Sample("arch-9");

                BiometricsEvent e = HostFixture.Poll(() => biometrics.PollForUPOSEvent(id));
                Assert.Equal("arch-9", Encoding.UTF8.GetString((byte[])e.DataContainedEvent.Parameters["RawSensorData"]));
                biometrics.SetEventResponse(id, new BiometricsEventResponse { DataContainedEventResponse = new DataContainedEventResponse { EventID = e.DataContainedEvent.EventID } });
            }
            finally
            {
                biometrics.CloseSession(id);
            }
        }

        [Fact]
        public void APushConsumerThatReenablesDataEventsGetsTheNextCaptureToo()
        {
            Consumer consumer = new Consumer();
            string address = "http://localhost:8088/BiometricsEvents";
            // ServiceHost built from an object instance needs the service to be a singleton, which
            // the Consumer's ServiceBehavior declares.
            ServiceHost events = new ServiceHost(consumer, new Uri(address));
            events.AddServiceEndpoint(typeof(Events.BiometricsEvent), new BasicHttpBinding(), "");
            events.Open();
            Biometrics biometrics = Client();
            string id = Guid.NewGuid().ToString();
            // A non-null address makes the test expect events to be pushed to that endpoint
            // instead of polled.
            biometrics.OpenSession(id, address);
            try
            {
                biometrics.OpenDevice(id);
                biometrics.Claim(id, 1000);
                biometrics.SetDeviceEnabled(id, true);
                biometrics.SetDataEventEnabled(id, true);
                biometrics.SetEventRequestProperties(id, new PropertyNameList { "RawSensorData" });
                // UnifiedPOS turns DataEventEnabled off when a data event is delivered. The second
                // sample only arrives if the consumer's reply to the first one turned it back on.
                foreach (string sample in new[] { "whorl-1", "loop-2" })
                {
                    biometrics.BeginVerifyCapture(id);
                    Sample(sample);
                    byte[] data;
                    // Waits up to 15000 ms for the consumer to receive the pushed event.
                    Assert.True(consumer.Data.TryTake(out data, 15000), "no DataContainedEvent for " + sample);
                    Assert.Equal(sample, Encoding.UTF8.GetString(data));
                }
            }
            finally
            {
                biometrics.CloseSession(id);
                // Closed after CloseSession, so the endpoint stays up while the session is ending.
                events.Close();
            }
        }

        /// <summary>A consumer's own events endpoint: keeps the RawSensorData of each DataContainedEvent and asks for data events again.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class Consumer : Events.BiometricsEvent
        {
            /// <summary>
            /// The WCF threads that deliver events add to this collection, and the test thread
            /// blocks on TryTake until an item arrives.
            /// </summary>
            public readonly BlockingCollection<byte[]> Data = new BlockingCollection<byte[]>();

            public Events.DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, Events.ParameterList Parameters)
            {
                Data.Add((byte[])Parameters["RawSensorData"]);
                // Setting SetDataEventEnabled in the reply asks the service to re-enable data
                // events, which the next capture in the loop needs.
                return new Events.DataContainedEventData { SetDataEventEnabled = true };
            }

            public void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { }

            public Events.DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj) { return new Events.DirectIOData(); }

            /// <summary>
            /// Returns the response it was offered, so the service's proposed error response
            /// stands.
            /// </summary>
            public Events.ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, Events.ErrorCode ErrorCode, int ErrorCodeExtended, Events.ErrorLocus ErrorLocus, Events.ErrorResponse ErrorResponse) { return ErrorResponse; }

            public void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status) { }
        }
    }
}
