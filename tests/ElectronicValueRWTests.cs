/*
 * Drives the ElectronicValueRW service end to end through a client channel. Cards are presented by
 * appending lines to the simulator's input file, and results are checked through the service's
 * getters, its polled events and the last line of the simulator's output file. Each test opens its
 * own session under a fresh GUID, walks the open, claim, enable order before any value operation,
 * and closes the device before the session. The tests cover synchronous and asynchronous payment,
 * the error code each out-of-order call faults with, claim contention between two sessions,
 * statistics lookup, event request properties, and a session whose event endpoint has no listener.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.ElectronicValueRW.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Placing the class in the Host collection makes xUnit share one HostFixture with the other
    /// classes of that collection and keeps them from running in parallel with each other.
    /// </summary>
    [Collection("Host")]
    public class ElectronicValueRWTests
    {
        /// <summary>
        /// Nothing is kept from the injected fixture; the helpers reach the host through
        /// HostFixture's static members instead.
        /// </summary>
        public ElectronicValueRWTests(HostFixture host)
        {
        }

        private static ElectronicValueRW Client()
        {
            return HostFixture.Channel<ElectronicValueRW>("ElectronicValueRW");
        }

        /// <summary>
        /// The service enforces this order of session, open, claim with timeout 1000, and enable,
        /// as CallsOutOfOrderOrWithoutCardFaultWithTheirErrorCode shows. The returned ID must be
        /// passed to every later call on the session.
        /// </summary>
        private static string OpenEnabled(ElectronicValueRW evrw)
        {
            string id = Guid.NewGuid().ToString();
            evrw.OpenSession(id, null);
            evrw.OpenDevice(id);
            evrw.Claim(id, 1000);
            evrw.SetDeviceEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Release is not called here, so a device that is still claimed is closed directly, and
        /// always before the session that owns it.
        /// </summary>
        private static void Close(ElectronicValueRW evrw, string id)
        {
            evrw.CloseDevice(id);
            evrw.CloseSession(id);
        }

        /// <summary>Holds a card to the simulated reader.</summary>
        private static void Touch(string card)
        {
            // Each card is one appended line. TouchedCardIsDetectedAndPays shows how the fields
            // come back: "C0001,5000,120" yields medium C0001, balance 5000 and point balance 120.
            File.AppendAllText(HostFixture.SimulatorFile("ElectronicValueRW.in"), card + "\n");
        }

        private static string LastOutput()
        {
            // Only the last line is returned, so it must be read right after the operation whose
            // output is being checked.
            return File.ReadLines(HostFixture.SimulatorFile("ElectronicValueRW.out")).Last();
        }

        [Fact]
        public void TouchedCardIsDetectedAndPays()
        {
            ElectronicValueRW evrw = Client();
            string id = OpenEnabled(evrw);
            Assert.True(evrw.GetProviderSessionTimeout(id) > 0);
            // Data events are enabled before the card is touched so that the detection can arrive
            // as a DataEvent to poll.
            evrw.SetDataEventEnabled(id, true);

            Touch("C0001,5000,120");
            ElectronicValueRWEvent polled = HostFixture.Poll(() => evrw.PollForUPOSEvent(id));
            Assert.NotNull(polled.DataEvent);
            // The DataEvent is acknowledged with its own EventID before the medium getters are
            // read.
            evrw.SetEventResponse(id, new ElectronicValueRWEventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            Assert.Equal("C0001", evrw.GetMediumID(id));
            Assert.Equal(DetectionState.Detected, evrw.GetDetectionStatus(id));

            // Balance 5000 minus amount 300 leaves 4700 and a settled amount of 300.
            // GetSequenceNumber then returns the 1 passed as the sequence argument.
            evrw.SetAmount(id, 300m);
            evrw.SubtractValue(id, 1, 1000);
            Assert.Equal(4700m, evrw.GetBalance(id));
            Assert.Equal(300m, evrw.GetSettledAmount(id));
            Assert.Equal(1, evrw.GetSequenceNumber(id));
            // The log line echoes sequence, medium, amount and both balances; point is 0 and
            // balanceOfPoint keeps the card's 120.
            Assert.Equal("SubtractValue seq=1 medium=C0001 amount=300 point=0 balance=4700 balanceOfPoint=120", LastOutput());

            evrw.Release(id);
            Close(evrw, id);
        }

        [Fact]
        public void AsyncValueOperationsEndWithOutputCompleteOrErrorEvent()
        {
            ElectronicValueRW evrw = Client();
            string id = OpenEnabled(evrw);
            try
            {
                // With async mode on, AddValue returns before any card is present, and the card
                // touched afterwards lets the request complete.
                evrw.SetAsyncMode(id, true);
                evrw.SetAmount(id, 1000m);
                evrw.AddValue(id, 7, 5000);
                Touch("C0002,200");
                ElectronicValueRWEvent polled = HostFixture.Poll(() => evrw.PollForUPOSEvent(id));
                Assert.NotNull(polled.OutputCompleteEvent);
                // Completion arrives as an OutputCompleteEvent whose OutputID equals the one the
                // service reports for the request.
                Assert.Equal(evrw.GetOutputID(id), polled.OutputCompleteEvent.OutputID);
                evrw.SetEventResponse(id, new ElectronicValueRWEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = polled.OutputCompleteEvent.EventID } });
                // The card's 200 plus the 1000 added gives 1200.
                Assert.Equal(1200m, evrw.GetBalance(id));

                evrw.SetAmount(id, 5000m);
                // Subtracting 5000 from 1200 cannot succeed. The asynchronous failure comes as an
                // ErrorEvent with extended code EEVRW_DEFICIENT at the output locus, and after it
                // is answered with Clear the balance is still 1200.
                evrw.SubtractValue(id, 8, 1000);
                polled = HostFixture.Poll(() => evrw.PollForUPOSEvent(id));
                Assert.NotNull(polled.ErrorEvent);
                Assert.Equal(ErrorCode.Extended, polled.ErrorEvent.ErrorCode);
                Assert.Equal(ExtendedError.EEVRW_DEFICIENT, polled.ErrorEvent.ErrorCodeExtended);
                Assert.Equal(ErrorLocus.Output, polled.ErrorEvent.ErrorLocus);
                evrw.SetEventResponse(id, new ElectronicValueRWEventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
                Assert.Equal(1200m, evrw.GetBalance(id));
            }
            finally
            {
                Close(evrw, id);
            }
        }

        [Fact]
        public void CallsOutOfOrderOrWithoutCardFaultWithTheirErrorCode()
        {
            ElectronicValueRW evrw = Client();
            string id = Guid.NewGuid().ToString();
            evrw.OpenSession(id, null);
            try
            {
                // ReadValue before OpenDevice faults with Closed.
                FaultException<UposException> closed = Assert.Throws<FaultException<UposException>>(() => evrw.ReadValue(id, 1, 0));
                Assert.Equal(ErrorCode.Closed, closed.Detail.ErrorCode);

                evrw.OpenDevice(id);
                // Enabling needs a claim, so SetDeviceEnabled after only OpenDevice faults with
                // NotClaimed.
                FaultException<UposException> notClaimed = Assert.Throws<FaultException<UposException>>(() => evrw.SetDeviceEnabled(id, true));
                Assert.Equal(ErrorCode.NotClaimed, notClaimed.Detail.ErrorCode);
                evrw.Claim(id, 1000);
                // Claimed but not enabled, ReadValue faults with Disabled.
                FaultException<UposException> disabled = Assert.Throws<FaultException<UposException>>(() => evrw.ReadValue(id, 1, 0));
                Assert.Equal(ErrorCode.Disabled, disabled.Detail.ErrorCode);

                evrw.SetDeviceEnabled(id, true);
                // No card is present, so the 100 ms wait ends with Timeout.
                FaultException<UposException> noCard = Assert.Throws<FaultException<UposException>>(() => evrw.ReadValue(id, 1, 100));
                Assert.Equal(ErrorCode.Timeout, noCard.Detail.ErrorCode);
                Touch("C0003,100");
                evrw.ReadValue(id, 2, 5000);
                evrw.SetAmount(id, 150m);
                // An amount of 150 against a balance of 100 faults synchronously with
                // EEVRW_DEFICIENT, and the balance stays at 100.
                FaultException<UposException> deficient = Assert.Throws<FaultException<UposException>>(() => evrw.SubtractValue(id, 3, 0));
                Assert.Equal(ExtendedError.EEVRW_DEFICIENT, deficient.Detail.ErrorCodeExtended);
                Assert.Equal(100m, evrw.GetBalance(id));

                // A device call for an ID that never opened a session is refused with some fault,
                // not necessarily one carrying a UposException.
                Assert.ThrowsAny<FaultException>(() => evrw.OpenDevice(Guid.NewGuid().ToString()));
            }
            finally
            {
                Close(evrw, id);
            }
        }

        [Fact]
        public void EmptyOrUposCategoryNameRetrievesTheUposStatistics()
        {
            ElectronicValueRW evrw = Client();
            string id = OpenEnabled(evrw);
            try
            {
                // Both an empty statistic name and "U_" return a result whose XML holds the
                // HoursPoweredCount entry.
                Assert.Contains("<Name>HoursPoweredCount</Name>", evrw.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "" } }));
                Assert.Contains("<Name>HoursPoweredCount</Name>", evrw.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "U_" } }));
            }
            finally
            {
                Close(evrw, id);
            }
        }

        [Fact]
        public void UnknownEventPropertyIsRefusedAndKnownOneComesWithTheData()
        {
            ElectronicValueRW evrw = Client();
            string id = OpenEnabled(evrw);
            try
            {
                // An unknown property name faults, while MediumID is accepted and later appears in
                // the event's Parameters.
                Assert.ThrowsAny<FaultException>(() => evrw.SetEventRequestProperties(id, new PropertyNameList { "NoSuchProperty" }));
                evrw.SetEventRequestProperties(id, new PropertyNameList { "MediumID" });
                evrw.SetDataEventEnabled(id, true);
                Touch("C0004,100");
                // With a property requested, the detection arrives as a DataContainedEvent
                // carrying the touched card's medium ID.
                ElectronicValueRWEvent polled = HostFixture.Poll(() => evrw.PollForUPOSEvent(id));
                Assert.Equal("C0004", polled.DataContainedEvent.Parameters["MediumID"]);
            }
            finally
            {
                Close(evrw, id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            ElectronicValueRW evrw = Client();
            string holder = OpenEnabled(evrw);
            string other = Guid.NewGuid().ToString();
            evrw.OpenSession(other, null);
            evrw.OpenDevice(other);

            // holder keeps its claim from OpenEnabled, so other's claim with a 100 ms timeout
            // faults with Timeout. After Release the same claim succeeds.
            FaultException<UposException> timeout = Assert.Throws<FaultException<UposException>>(() => evrw.Claim(other, 100));
            Assert.Equal(ErrorCode.Timeout, timeout.Detail.ErrorCode);
            evrw.Release(holder);
            evrw.Claim(other, 1000);
            Assert.True(evrw.GetClaimed(other));

            Close(evrw, holder);
            Close(evrw, other);
        }

        [Fact]
        public void ADataEventForAConsumerNobodyListensAtLeavesTheServiceAnswering()
        {
            ElectronicValueRW evrw = Client();
            string id = Guid.NewGuid().ToString();
            // Nothing in the test listens at the event endpoint given here.
            evrw.OpenSession(id, "http://localhost:8088/ElectronicValueRWEvents");
            try
            {
                evrw.OpenDevice(id);
                evrw.Claim(id, 1000);
                evrw.SetDeviceEnabled(id, true);
                evrw.SetDataEventEnabled(id, true);
                Touch("C0005,5000,120");
                // Two seconds pass for the push attempt. A getter that still answers afterwards
                // shows the failed delivery did not stop the service.
                Thread.Sleep(2000);
                Assert.True(evrw.GetProviderSessionTimeout(id) > 0);
            }
            finally
            {
                Close(evrw, id);
            }
        }
    }
}
