/*
 * Exercises the FiscalPrinter service over one channel shared by each test instance. It covers a
 * full receipt printed in async mode and checked in the simulator output and the daily total, and
 * the error code EndFiscalReceipt faults with at each step of the open, claim, enable order. It
 * also covers claim contention, event acknowledgement by EventID, and the retry rate of events
 * pushed to a consumer whose endpoint has no listener. Every test opens its own session under a
 * new GUID and closes it in a finally block. EndReceiptFault pulls the UposException detail out of
 * a fault, and Amount parses a data item as a decimal.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.FiscalPrinter.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class FiscalPrinterTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own channel, and
        /// all sessions in that test go through it.
        /// </summary>
        private readonly FiscalPrinter printer = HostFixture.Channel<FiscalPrinter>("FiscalPrinter");
        /// <summary>
        /// Used for its per-device Retries count.
        /// </summary>
        private readonly HostFixture host;

        public FiscalPrinterTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void PrintsAFiscalReceiptAndAddsItToTheDailyTotal()
        {
            string id = Guid.NewGuid().ToString();
            printer.OpenSession(id, null);
            try
            {
                printer.OpenDevice(id);
                printer.Claim(id, 1000);
                printer.SetDeviceEnabled(id, true);
                // The daily total is read before printing and only the difference is asserted,
                // since the total starts from whatever earlier receipts left.
                decimal daily = Amount(printer.GetData(id, FiscalData.DailyTotal, 0));

                printer.BeginFiscalReceipt(id, true);
                // Part of the session ID goes into the description so the assertion finds this
                // test's line among earlier receipts in the output file.
                printer.PrintRecItem(id, "Coffee " + id.Substring(0, 8), 2.50m, 1000, 1, 0, "");
                // Price 0 with quantity 2000 and unit price 2.00 prints as 4.00, so the quantity
                // counts thousandths. The vat argument 2 prints as B, where 1 gave A.
                printer.PrintRecItem(id, "Cake", 0, 2000, 2, 2.00m, "pcs");
                // Items total 2.50 plus 4.00, which is 6.50. Paying 10.00 in cash leaves the
                // change of 3.50 seen in the output and moves the state to FiscalReceiptEnding.
                printer.PrintRecTotal(id, 6.50m, 10.00m, "Cash");
                Assert.Equal(FiscalPrinterState.FiscalReceiptEnding, printer.GetPrinterState(id));
                // Async mode is switched on only for EndFiscalReceipt. Its completion event is
                // matched to the OutputID read right after the call.
                printer.SetAsyncMode(id, true);
                printer.EndFiscalReceipt(id, false);
                int outputId = printer.GetOutputID(id);

                FiscalPrinterEvent done = HostFixture.Poll(() => printer.PollForUPOSEvent(id));
                Assert.Equal(outputId, done.OutputCompleteEvent.OutputID);
                printer.SetEventResponse(id, new FiscalPrinterEventResponse
                {
                    OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.OutputCompleteEvent.EventID },
                });
                string[] printed = File.ReadAllLines(HostFixture.SimulatorFile("FiscalPrinter.out"));
                Assert.Contains("Receipt: Coffee " + id.Substring(0, 8) + " 2.50 A", printed);
                Assert.Contains("Receipt: Cake 4.00 B", printed);
                Assert.Contains("Receipt: CHANGE 3.50", printed);
                // The daily total rises by exactly the receipt total.
                Assert.Equal(daily + 6.50m, Amount(printer.GetData(id, FiscalData.DailyTotal, 0)));
                Assert.Equal(FiscalPrinterState.Monitor, printer.GetPrinterState(id));
                printer.CloseDevice(id);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        [Fact]
        public void FiscalCallsNeedAKnownConsumerAnOpenClaimedEnabledDeviceInTheRightState()
        {
            string id = Guid.NewGuid().ToString();
            printer.OpenSession(id, null);
            try
            {
                // EndFiscalReceipt is the probe at each stage; before OpenDevice it faults with
                // Closed.
                Assert.ThrowsAny<FaultException>(() => printer.OpenDevice(Guid.NewGuid().ToString()));
                Assert.Equal(ErrorCode.Closed, EndReceiptFault(id).ErrorCode);
                printer.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, EndReceiptFault(id).ErrorCode);
                printer.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, EndReceiptFault(id).ErrorCode);
                printer.SetDeviceEnabled(id, true);
                // Enabled but outside a receipt, the call fails with an Extended error code whose
                // extended value is 207.
                UposException wrongState = EndReceiptFault(id);
                Assert.Equal(ErrorCode.Extended, wrongState.ErrorCode);
                Assert.Equal(207, wrongState.ErrorCodeExtended);
                printer.CloseDevice(id);
                // After CloseDevice, the same call is back to Closed.
                Assert.Equal(ErrorCode.Closed, EndReceiptFault(id).ErrorCode);
            }
            finally
            {
                printer.CloseSession(id);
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
                    printer.OpenSession(id, null);
                    printer.OpenDevice(id);
                }
                printer.Claim(ids[0], 1000);
                // The first claim holds, so the second times out after 100 ms, then succeeds once
                // Release frees the device.
                FaultException<UposException> busy = Assert.Throws<FaultException<UposException>>(() => printer.Claim(ids[1], 100));
                Assert.Equal(ErrorCode.Timeout, busy.Detail.ErrorCode);
                printer.Release(ids[0]);
                printer.Claim(ids[1], 1000);
                Assert.True(printer.GetClaimed(ids[1]));
            }
            finally
            {
                foreach (string id in ids)
                {
                    // Only the sessions are closed here; CloseDevice is not called.
                    printer.CloseSession(id);
                }
            }
        }

        [Fact]
        public void AnEventIsAnsweredOnlyWithItsOwnEventID()
        {
            string id = Guid.NewGuid().ToString();
            printer.OpenSession(id, null);
            try
            {
                printer.OpenDevice(id);
                printer.Claim(id, 1000);
                // Power notification is set before enabling, so enabling produces a
                // StatusUpdateEvent with status 2001 to poll.
                printer.SetPowerNotify(id, PowerNotification.Enabled);
                printer.SetDeviceEnabled(id, true);

                StatusUpdateEvent online = HostFixture.Poll(() => printer.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(2001, online.Status);
                // A response naming any other EventID faults with Failure; the event's own ID is
                // then accepted.
                FaultException<UposException> wrong = Assert.Throws<FaultException<UposException>>(() => printer.SetEventResponse(id,
                    new FiscalPrinterEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID + 1 } }));
                Assert.Equal(ErrorCode.Failure, wrong.Detail.ErrorCode);
                printer.SetEventResponse(id, new FiscalPrinterEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID } });
                Assert.Equal(PowerState.Online, printer.GetPowerState(id));
                printer.CloseDevice(id);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        [Fact]
        public void AnEventPushedToAConsumerThatDoesNotListenIsRetriedAboutOnceASecond()
        {
            string id = Guid.NewGuid().ToString();
            // No listener is set up at the endpoint passed here.
            printer.OpenSession(id, "http://localhost:8088/FiscalPrinterEvents");
            try
            {
                printer.OpenDevice(id);
                printer.Claim(id, 1000);
                printer.SetPowerNotify(id, PowerNotification.Enabled);
                // The retry count is taken just before enabling triggers the push. Over two
                // seconds, 1 to 5 further retries are accepted.
                int retries = host.Retries("FiscalPrinter");
                printer.SetDeviceEnabled(id, true);
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("FiscalPrinter") - retries, 1, 5);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        private UposException EndReceiptFault(string id)
        {
            // Fails the test unless EndFiscalReceipt faults with a UposException, and returns that
            // detail so callers can check both error codes.
            return Assert.Throws<FaultException<UposException>>(() => printer.EndFiscalReceipt(id, false)).Detail;
        }

        private static decimal Amount(FiscalDataItem item)
        {
            // The invariant culture parses a "." decimal point whatever the machine's locale.
            return decimal.Parse(item.Data, CultureInfo.InvariantCulture);
        }
    }
}
