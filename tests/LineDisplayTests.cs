/*
 * Exercises the LineDisplay service over a host channel, and each test uses a new GUID as its
 * ConsumerID. The main test opens, claims and enables the display, then answers the polled status
 * event. It writes text and checks both the cursor state it reads back and the lines appended to
 * LineDisplay.out after a remembered offset. Other tests check that SetBitmap given an address
 * hands the device a local file, and how statistics names select categories. They also check which
 * ErrorCode out-of-order or refused calls fault with, and how often the host retries a push to a
 * consumer address given at OpenSession.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.LineDisplay.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Shares the host fixture with the other device test classes and runs serially with them.
    /// </summary>
    [Collection("Host")]
    public class LineDisplayTests
    {
        private readonly HostFixture host;

        public LineDisplayTests(HostFixture host)
        {
            this.host = host;
        }

        private static LineDisplay Client()
        {
            return HostFixture.Channel<LineDisplay>("LineDisplay");
        }

        /// <summary>
        /// Returns the UPOS error code, and only a fault of exactly
        /// FaultException&lt;UposException&gt; passes.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void DisplaysTextReadsItBackAndAnswersItsEvent()
        {
            Assert.Contains("TorteRo.LineDisplay.LineDisplayService Ready.", host.Output);
            LineDisplay display = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("LineDisplay.out");
            // Offset of the existing output, or 0 when there is no file yet, so earlier tests'
            // lines are skipped.
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;

            display.OpenSession(id, null);
            display.OpenDevice(id);
            display.Claim(id, 1000);
            display.SetPowerNotify(id, PowerNotification.Enabled);
            display.SetDeviceEnabled(id, true);

            LineDisplayEvent polled = HostFixture.Poll(() => display.PollForUPOSEvent(id));
            Assert.Equal(2001, polled.StatusUpdateEvent.Status);
            display.SetEventResponse(id, new LineDisplayEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = polled.StatusUpdateEvent.EventID },
            });

            display.ClearText(id);
            display.DisplayText(id, "HELLO", DisplayTextMode.Normal);
            // Row 1 from column 0 holds "TOTAL 12.50", which is 11 characters, so the cursor ends
            // at column 11.
            display.DisplayTextAt(id, 1, 0, "TOTAL 12.50", DisplayTextMode.Reverse);
            Assert.Equal(11, display.GetCursorColumn(id));
            // Column 6 holds the '1' of 12.50: T is 0, the space is 5 and '1' is 6.
            // ReadCharacterAtCursor returns a number, which the test casts to char.
            display.SetCursorColumn(id, 6);
            Assert.Equal('1', (char)display.ReadCharacterAtCursor(id));
            display.Release(id);
            display.CloseDevice(id);
            display.CloseSession(id);

            string written;
            using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            // Only the three writing calls are expected in the log. The cursor reads,
            // SetCursorColumn and the closing calls add no lines.
            Assert.Equal("ClearText Window=0\n"
                + "DisplayText Window=0 Row=0 Column=0 Attribute=Normal Data=HELLO\n"
                + "DisplayTextAt Window=0 Row=1 Column=0 Attribute=Reverse Data=TOTAL 12.50\n", written);
        }

        [Fact]
        public void SetBitmapFromAnAddressHandsTheDeviceOneLocalCopy()
        {
            LineDisplay display = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("LineDisplay.out");
            display.OpenSession(id, null);
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                display.SetDeviceEnabled(id, true);
                // The offset is taken after enabling, so the output of SetBitmap is the only thing
                // compared.
                long start = File.Exists(output) ? new FileInfo(output).Length : 0;
                display.SetBitmap(id, 1, "http://localhost:8087/clientaccesspolicy.xml", 0, 0, 0);

                string written;
                using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Seek(start, SeekOrigin.Begin);
                    written = new StreamReader(stream).ReadToEnd();
                }
                // The device must be given a local file, not the address. That means one line,
                // naming a File, with no http: in it.
                Assert.StartsWith("SetBitmap 1 File=", written);
                Assert.DoesNotContain("http:", written);
                Assert.Single(written.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void EmptyNameAndUPrefixRetrieveTheUposStatistics()
        {
            LineDisplay display = Client();
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, null);
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                display.SetDeviceEnabled(id, true);
                // An empty name asks for every statistic, including the manufacturer-specific
                // ManufacturerName. The U_ prefix asks only for UPOS-defined ones, so that name
                // appears in the first result and not in the second.
                string all = display.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "" } });
                string upos = display.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "U_" } });
                Assert.Contains("<Name>HoursPoweredCount</Name>", all);
                Assert.Contains("<Name>ManufacturerName</Name>", all);
                Assert.Contains("<Name>HoursPoweredCount</Name>", upos);
                Assert.DoesNotContain("<Name>ManufacturerName</Name>", upos);
            }
            finally
            {
                display.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsWithoutSessionOrOpenDevice()
        {
            LineDisplay display = Client();
            string id = Guid.NewGuid().ToString();

            // An unknown ConsumerID must fault with some FaultException. No error code is checked
            // for it.
            Assert.ThrowsAny<FaultException>(() => display.OpenDevice(Guid.NewGuid().ToString()));

            display.OpenSession(id, null);
            // Reopening the session is Illegal, and Claim before OpenDevice is Closed.
            Assert.Equal(ErrorCode.Illegal, Fault(() => display.OpenSession(id, null)));
            Assert.Equal(ErrorCode.Closed, Fault(() => display.Claim(id, 0)));
            display.OpenDevice(id);
            display.CloseDevice(id);
            // ClearText after CloseDevice reports Closed again while the session stays open.
            Assert.Equal(ErrorCode.Closed, Fault(() => display.ClearText(id)));
            display.CloseSession(id);
        }

        [Fact]
        public void DisplayingNeedsTheClaimAnEnabledDeviceAndAPlaceOnTheDisplay()
        {
            LineDisplay owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                // The second consumer cannot take the held claim and cannot write without it. The
                // owner cannot write until it enables the device.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.DisplayText(otherId, "X", DisplayTextMode.Normal)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.DisplayText(ownerId, "X", DisplayTextMode.Normal)));
                owner.SetDeviceEnabled(ownerId, true);
                // Rows are zero-based, so row number GetRows is one past the last row and is
                // rejected as Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.DisplayTextAt(ownerId, owner.GetRows(ownerId), 0, "X", DisplayTextMode.Normal)));
            }
            finally
            {
                // Closing both sessions in finally cleans up whichever assertion failed.
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void AStatusUpdatePushedWhereNothingListensIsRetriedWithAPause()
        {
            LineDisplay display = Client();
            string id = Guid.NewGuid().ToString();
            display.OpenSession(id, "http://localhost:8088/LineDisplayEvents");
            try
            {
                display.OpenDevice(id);
                display.Claim(id, 1000);
                display.SetPowerNotify(id, PowerNotification.Enabled);
                // The baseline is taken after SetPowerNotify and just before enabling, so the
                // count covers the pushes that follow enabling.
                int retries = host.Retries("LineDisplay");
                display.SetDeviceEnabled(id, true);
                // Two seconds must bring at least one retry and no more than five. A higher count
                // would show retries without a pause.
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("LineDisplay") - retries, 1, 5);
            }
            finally
            {
                display.CloseSession(id);
            }
        }
    }
}
