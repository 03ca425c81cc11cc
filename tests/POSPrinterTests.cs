/*
 * Tests the printer service: receipt text is sent in the escaped form that Arts builds and printed
 * in async mode. The result is checked through the OutputCompleteEvent's OutputID and through
 * POSPrinter.out. Other tests cover the fault code of printing at each lifecycle step, claim
 * contention between two ids, answering a power StatusUpdateEvent only with its own EventID, and
 * the pause between retries of a push to an address nothing listens on.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.POSPrinter.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class POSPrinterTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// channel from this initializer.
        /// </summary>
        private readonly POSPrinter printer = HostFixture.Channel<POSPrinter>("POSPrinter");
        private readonly HostFixture host;

        public POSPrinterTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void PrintsAReceiptAsynchronouslyAndReportsItsOutputComplete()
        {
            string id = Guid.NewGuid().ToString();
            // The text holds a non-ASCII character and the consumer id, so the check below finds
            // this test's own line and shows the character survived the escaping and the output
            // file.
            string text = "Total 12あ " + id;
            printer.OpenSession(id, null);
            try
            {
                printer.OpenDevice(id);
                printer.Claim(id, 1000);
                printer.SetDeviceEnabled(id, true);
                // In async mode, the end of printing is reported as an OutputCompleteEvent;
                // GetOutputID, read right after the print call, gives the id that event must
                // carry.
                printer.SetAsyncMode(id, true);
                printer.PrintNormal(id, PrinterStation.Receipt, Arts(text + "\r\n"));
                int outputId = printer.GetOutputID(id);

                POSPrinterEvent done = HostFixture.Poll(() => printer.PollForUPOSEvent(id));
                Assert.Equal(outputId, done.OutputCompleteEvent.OutputID);
                printer.SetEventResponse(id, new POSPrinterEventResponse
                {
                    OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.OutputCompleteEvent.EventID },
                });
                // The file is read as UTF-8 so the non-ASCII character compares equal; the
                // simulator puts the station name in front of the text.
                Assert.Contains("Receipt: " + text, File.ReadAllLines(HostFixture.SimulatorFile("POSPrinter.out"), Encoding.UTF8));
                printer.CloseDevice(id);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        [Fact]
        public void PrintingNeedsAKnownConsumerAnOpenClaimedAndEnabledDevice()
        {
            string id = Guid.NewGuid().ToString();
            printer.OpenSession(id, null);
            try
            {
                Assert.ThrowsAny<FaultException>(() => printer.OpenDevice(Guid.NewGuid().ToString()));
                // Printing faults with Closed before OpenDevice, NotClaimed before Claim, Disabled
                // before enabling, and Closed again after CloseDevice.
                Assert.Equal(ErrorCode.Closed, PrintFault(id));
                printer.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, PrintFault(id));
                printer.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, PrintFault(id));
                printer.CloseDevice(id);
                Assert.Equal(ErrorCode.Closed, PrintFault(id));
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
                FaultException<UposException> busy = Assert.Throws<FaultException<UposException>>(() => printer.Claim(ids[1], 100));
                Assert.Equal(ErrorCode.Timeout, busy.Detail.ErrorCode);
                printer.Release(ids[0]);
                printer.Claim(ids[1], 1000);
                Assert.True(printer.GetClaimed(ids[1]));
            }
            finally
            {
                // Both sessions are closed even when a claim check fails partway.
                foreach (string id in ids)
                {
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
                printer.SetPowerNotify(id, PowerNotification.Enabled);
                printer.SetDeviceEnabled(id, true);

                // With power notification on, enabling the device raises a StatusUpdateEvent,
                // which the test expects to carry status 2001.
                StatusUpdateEvent online = HostFixture.Poll(() => printer.PollForUPOSEvent(id)).StatusUpdateEvent;
                Assert.Equal(2001, online.Status);
                FaultException<UposException> wrong = Assert.Throws<FaultException<UposException>>(() => printer.SetEventResponse(id,
                    new POSPrinterEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID + 1 } }));
                Assert.Equal(ErrorCode.Illegal, wrong.Detail.ErrorCode);
                printer.SetEventResponse(id, new POSPrinterEventResponse { StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = online.EventID } });
                // Once the event is answered with its own EventID, the power state reads Online.
                Assert.Equal(PowerState.Online, printer.GetPowerState(id));
                printer.CloseDevice(id);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        [Fact]
        public void AStatusUpdateForAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            string id = Guid.NewGuid().ToString();
            printer.OpenSession(id, "http://localhost:8088/POSPrinterEvents");
            try
            {
                printer.OpenDevice(id);
                printer.Claim(id, 1000);
                printer.SetPowerNotify(id, PowerNotification.Enabled);
                // The count is taken before enabling, because enabling is what raises the power
                // event that gets pushed.
                int retries = host.Retries("POSPrinter");
                printer.SetDeviceEnabled(id, true);
                Assert.True(SpinWait.SpinUntil(() => host.Retries("POSPrinter") > retries, 15000), "the StatusUpdateEvent was not pushed");

                // A fresh count after the first retry measures only the 2000 ms that follow,
                // during which at most 5 retries are allowed.
                retries = host.Retries("POSPrinter");
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("POSPrinter") - retries, 0, 5);
            }
            finally
            {
                printer.CloseSession(id);
            }
        }

        /// <summary>
        /// Prints one short line and returns the fault's ErrorCode; a print that succeeds fails the
        /// test.
        /// </summary>
        private ErrorCode PrintFault(string id)
        {
            return Assert.Throws<FaultException<UposException>>(() => printer.PrintNormal(id, PrinterStation.Receipt, Arts("x\n"))).Detail.ErrorCode;
        }

        /// <summary>The text as WS-POS ARTS binary: one \uXXXX per character, as the console consumer sends it.</summary>
        private static string Arts(string text)
        {
            return string.Concat(text.Select(c => string.Format("\\u{0:x4}", (int)c)));
        }
    }
}
