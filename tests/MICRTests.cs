/*
 * Exercises the MICR check-reader service. A test appends a MICR line to the simulator's MICR.in,
 * polls the resulting event, and reads the parsed fields through the MICR getters. OpenEnabled and
 * Close bracket most tests: OpenEnabled creates a session under a fresh GUID that is opened,
 * claimed, enabled and data-event enabled, and Close closes device and session. Other tests check
 * the error event for an unreadable line, the ErrorCode each out-of-order call faults with, claim
 * contention between two consumers, and push retries to a consumer address given at OpenSession.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.MICR.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class MICRTests
    {
        private readonly HostFixture host;

        public MICRTests(HostFixture host)
        {
            this.host = host;
        }

        private static MICR Client()
        {
            return HostFixture.Channel<MICR>("MICR");
        }

        /// <summary>
        /// Runs the open steps in the order the service requires and returns the new ConsumerID.
        /// The session is left claimed and enabled, and callers end it with Close.
        /// </summary>
        private static string OpenEnabled(MICR micr)
        {
            string id = Guid.NewGuid().ToString();
            micr.OpenSession(id, null);
            micr.OpenDevice(id);
            micr.Claim(id, 1000);
            micr.SetDeviceEnabled(id, true);
            micr.SetDataEventEnabled(id, true);
            return id;
        }

        /// <summary>
        /// Closes the device before the session, matching the reverse of the opening order.
        /// </summary>
        private static void Close(MICR micr, string id)
        {
            micr.CloseDevice(id);
            micr.CloseSession(id);
        }

        /// <summary>Passes a check through the simulated reader: one MICR line of MICR.in.</summary>
        private static void ReadCheck(string micrLine)
        {
            File.AppendAllText(HostFixture.SimulatorFile("MICR.in"), micrLine + "\n");
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void CheckReadIsParsedIntoTheMicrPropertiesByAnAnsweredDataEvent()
        {
            MICR micr = Client();
            string id = OpenEnabled(micr);
            // The provider must report a positive session timeout and accept KeepAlive on an open
            // session.
            Assert.True(micr.GetProviderSessionTimeout(id) > 0);
            micr.KeepAlive(id);
            // BeginInsertion and EndInsertion both run before the check line is written, and the
            // read is still delivered as a data event.
            micr.BeginInsertion(id, 1000);
            micr.EndInsertion(id);

            ReadCheck("o004567o 5 t021000021t 98765-4321o a0000012345a");
            MICREvent polled = HostFixture.Poll(() => micr.PollForUPOSEvent(id));

            Assert.NotNull(polled.DataEvent);
            // Worked parse of the line. The field between o marks gives serial 004567 and the
            // t-delimited field gives transit 021000021, whose fifth to eighth digits make bank
            // 0002. The text before the next o is the account, and amount 0000012345 between a
            // marks reads as 123.45.
            Assert.Equal("o004567o 5 t021000021t 98765-4321o a0000012345a", micr.GetRawData(id));
            Assert.Equal("021000021", micr.GetTransitNumber(id));
            Assert.Equal("0002", micr.GetBankNumber(id));
            Assert.Equal("98765-4321", micr.GetAccountNumber(id));
            Assert.Equal("004567", micr.GetSerialNumber(id));
            Assert.Equal("5", micr.GetEPC(id));
            Assert.Equal("123.45", micr.GetAmount(id));
            Assert.Equal(CheckType.Business, micr.GetCheckType(id));
            Assert.Equal(CountryCode.Usa, micr.GetCountryCode(id));
            // Answering the data event by its EventID leaves DataEventEnabled false.
            micr.SetEventResponse(id, new MICREventResponse { DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID } });
            Assert.False(micr.GetDataEventEnabled(id));

            // ClearInputProperties resets the string fields to empty and the check type to
            // Unknown.
            micr.ClearInputProperties(id);
            Assert.Equal("", micr.GetAccountNumber(id));
            Assert.Equal(CheckType.Unknown, micr.GetCheckType(id));
            micr.Release(id);
            Close(micr, id);
        }

        [Fact]
        public void UnreadableMicrLineRaisesAnErrorEventAnsweredWithClear()
        {
            MICR micr = Client();
            string id = OpenEnabled(micr);

            // The transit field has a letter among its digits, so this line cannot be parsed.
            ReadCheck("t0210x0021t 12o");
            MICREvent polled = HostFixture.Poll(() => micr.PollForUPOSEvent(id));

            Assert.NotNull(polled.ErrorEvent);
            Assert.Equal(ErrorCode.Extended, polled.ErrorEvent.ErrorCode);
            Assert.Equal(203, polled.ErrorEvent.ErrorCodeExtended); // EMICR_BADDATA
            Assert.Equal(ErrorLocus.Input, polled.ErrorEvent.ErrorLocus);
            // Answering with Clear empties the input, so DataCount drops to 0 and RawData is
            // empty.
            micr.SetEventResponse(id, new MICREventResponse { ErrorEventResponse = new ErrorEventResponse { EventID = polled.ErrorEvent.EventID, ErrorResponse = ErrorResponse.Clear } });
            Assert.Equal(0, micr.GetDataCount(id));
            Assert.Equal("", micr.GetRawData(id));
            Close(micr, id);
        }

        [Fact]
        public void CallsOutOfOrderFaultWithTheirErrorCode()
        {
            MICR micr = Client();
            string id = Guid.NewGuid().ToString();
            Assert.ThrowsAny<FaultException>(() => micr.OpenDevice(id)); // no session for this ConsumerID
            micr.OpenSession(id, null);
            try
            {
                // Each step fails with the code of the state still missing. That is Closed before
                // OpenDevice, NotClaimed before Claim, Disabled before SetDeviceEnabled, and
                // Closed again for a getter after CloseDevice.
                Assert.Equal(ErrorCode.Closed, Fault(() => micr.Claim(id, 1000)));
                micr.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => micr.SetDeviceEnabled(id, true)));
                micr.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => micr.BeginInsertion(id, 1000)));
                micr.CloseDevice(id);
                Assert.Equal(ErrorCode.Closed, Fault(() => micr.GetAccountNumber(id)));
            }
            finally
            {
                micr.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOutUntilReleased()
        {
            MICR micr = Client();
            string holder = OpenEnabled(micr);
            string other = Guid.NewGuid().ToString();
            micr.OpenSession(other, null);
            micr.OpenDevice(other);

            // With a 100 ms timeout, the second Claim gives up with Timeout while the holder keeps
            // its claim. After Release, the same consumer's Claim succeeds.
            Assert.Equal(ErrorCode.Timeout, Fault(() => micr.Claim(other, 100)));
            micr.Release(holder);
            micr.Claim(other, 1000);
            Assert.True(micr.GetClaimed(other));

            Close(micr, holder);
            Close(micr, other);
        }

        [Fact]
        public void ADataEventPushedToAnUnreachableConsumerIsRetriedWithAPause()
        {
            MICR micr = Client();
            string id = Guid.NewGuid().ToString();
            micr.OpenSession(id, "http://localhost:8088/MICREvents");
            try
            {
                micr.OpenDevice(id);
                micr.Claim(id, 1000);
                micr.SetDeviceEnabled(id, true);
                micr.SetDataEventEnabled(id, true);
                // The baseline is taken after enabling and before the check is read, so only
                // retries of the data event's push are counted.
                int retries = host.Retries("MICR");
                ReadCheck("o004567o 5 t021000021t 98765-4321o a0000012345a");
                Assert.True(SpinWait.SpinUntil(() => host.Retries("MICR") > retries, 15000), "the DataEvent was not pushed");
                // The baseline is reset after the first retry, so the next two seconds may bring
                // no retry at all but never more than five.
                retries = host.Retries("MICR");
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("MICR") - retries, 0, 5);
            }
            finally
            {
                micr.CloseSession(id);
            }
        }
    }
}
