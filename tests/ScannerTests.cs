/*
 * Tests the barcode scanner service. It covers a scanned code raising a data event, requested
 * properties sent inside the event and answers checked against the event's ID and type. It also
 * covers faults for calls out of order, exclusive claims and paced pushes. Barcodes are fed by
 * appending lines to the simulator's input file. The Fault helper turns each expected
 * UposException fault into its error code, so one assertion checks both that the call failed and
 * how.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.Scanner.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Runs one after another with the other Host collection tests, which share the simulator files
    /// and retry counters.
    /// </summary>
    [Collection("Host")]
    public class ScannerTests
    {
        private readonly HostFixture host;

        public ScannerTests(HostFixture host)
        {
            this.host = host;
        }

        private static UnifiedPOS.Scanner.V1_3.Scanner Client()
        {
            return HostFixture.Channel<UnifiedPOS.Scanner.V1_3.Scanner>("Scanner");
        }

        private static void Scan(string barcode)
        {
            File.AppendAllText(HostFixture.SimulatorFile("Scanner.in"), barcode + "\n");
        }

        /// <summary>
        /// Fails the test unless the call throws a FaultException carrying a UposException, and
        /// returns that exception's error code.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void ReadsABarcodeAsADataEvent()
        {
            // The host's output must already contain the scanner service's ready line before the
            // first call is made.
            Assert.Contains("TorteRo.Scanner.ScannerService Ready.", host.Output);
            UnifiedPOS.Scanner.V1_3.Scanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetDeviceEnabled(id, true);
                // With decoding on, the label and the data type are filled in as well as the raw
                // scan data.
                scanner.SetDecodeData(id, true);
                scanner.SetDataEventEnabled(id, true);
                Scan("4901234567894");

                ScannerEvent e = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));

                Assert.NotNull(e.DataEvent);
                Assert.Equal("4901234567894", Encoding.ASCII.GetString(scanner.GetScanData(id)));
                Assert.Equal("4901234567894", Encoding.ASCII.GetString(scanner.GetScanDataLabel(id)));
                Assert.Equal(104, scanner.GetScanDataType(id)); // EAN-13
                // Delivering the data event turns data events off until they are enabled again.
                Assert.False(scanner.GetDataEventEnabled(id));
                scanner.SetEventResponse(id, new ScannerEventResponse { DataEventResponse = new DataEventResponse { EventID = e.DataEvent.EventID } });
                scanner.Release(id);
                scanner.CloseDevice(id);
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }

        [Fact]
        public void SendsRequestedPropertiesWithTheEventAndChecksTheAnswer()
        {
            UnifiedPOS.Scanner.V1_3.Scanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, null);
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetDeviceEnabled(id, true);
                // With ScanData requested, the scan arrives as a DataContainedEvent whose
                // Parameters hold the data bytes.
                scanner.SetEventRequestProperties(id, new PropertyNameList { "ScanData" });
                scanner.SetDataEventEnabled(id, true);
                Scan("ABC-123");

                ScannerEvent e = HostFixture.Poll(() => scanner.PollForUPOSEvent(id));

                Assert.Equal("ABC-123", Encoding.ASCII.GetString((byte[])e.DataContainedEvent.Parameters["ScanData"]));
                int eventID = e.DataContainedEvent.EventID;
                // An answer is refused with Illegal when its EventID is not the event's own. The
                // next check shows the same happens when the response type does not match the
                // event.
                Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.SetEventResponse(id, new ScannerEventResponse
                {
                    DataContainedEventResponse = new DataContainedEventResponse { EventID = eventID + 1 },
                })));
                Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.SetEventResponse(id, new ScannerEventResponse
                {
                    StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = eventID },
                })));
                // The correct answer can also turn data events back on through its
                // SetDataEventEnabled flag.
                scanner.SetEventResponse(id, new ScannerEventResponse
                {
                    DataContainedEventResponse = new DataContainedEventResponse { EventID = eventID, SetDataEventEnabled = true },
                });
                scanner.CloseDevice(id);
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrder()
        {
            UnifiedPOS.Scanner.V1_3.Scanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            // No session exists yet for this ID, so even OpenDevice faults.
            Assert.ThrowsAny<FaultException>(() => scanner.OpenDevice(id)); // no session for this ConsumerID
            scanner.OpenSession(id, null);
            try
            {
                // A second OpenSession with the same ID is Illegal, and the session opened first
                // stays usable.
                Assert.Equal(ErrorCode.Illegal, Fault(() => scanner.OpenSession(id, null)));
                Assert.Equal(ErrorCode.Closed, Fault(() => scanner.Claim(id, 1000)));
                scanner.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => scanner.SetDeviceEnabled(id, true)));
                scanner.Claim(id, 1000);
                // CheckHealth needs an enabled device, so after Claim alone it faults Disabled.
                Assert.Equal(ErrorCode.Disabled, Fault(() => scanner.CheckHealth(id, HealthCheckLevel.Internal)));
                scanner.CloseDevice(id);
                // After CloseDevice even the GetClaimed getter faults Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => scanner.GetClaimed(id)));
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }

        [Fact]
        public void LetsOnlyOneConsumerClaimTheScanner()
        {
            UnifiedPOS.Scanner.V1_3.Scanner scanner = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            scanner.OpenSession(first, null);
            scanner.OpenSession(second, null);
            try
            {
                scanner.OpenDevice(first);
                scanner.OpenDevice(second);
                scanner.Claim(first, 1000);

                Assert.Equal(ErrorCode.Timeout, Fault(() => scanner.Claim(second, 100)));
                // Only the consumer holding the claim may release it; the other consumer gets
                // NotClaimed.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => scanner.Release(second)));
                scanner.Release(first);
                // Once the first consumer has released, a 100 ms claim is enough for the second.
                scanner.Claim(second, 100);
                Assert.True(scanner.GetClaimed(second));
            }
            finally
            {
                scanner.CloseSession(first);
                scanner.CloseSession(second);
            }
        }

        [Fact]
        public void PausesBetweenPushesToAConsumerWhoDoesNotListen()
        {
            UnifiedPOS.Scanner.V1_3.Scanner scanner = Client();
            string id = Guid.NewGuid().ToString();
            scanner.OpenSession(id, "http://localhost:8088/ScannerEvents");
            try
            {
                scanner.OpenDevice(id);
                scanner.Claim(id, 1000);
                scanner.SetDeviceEnabled(id, true);
                scanner.SetDataEventEnabled(id, true);
                int retries = host.Retries("Scanner");
                Scan("4901234567894");
                // Up to 15 s is allowed for the first retried push to show in the counter.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("Scanner") > retries, 15000), "the DataEvent was not pushed");
                retries = host.Retries("Scanner");
                Thread.Sleep(2000);

                // Here 0 further retries in 2 s also passes. The check fails only above 5, which
                // would mean attempts closer than about 400 ms apart on average.
                Assert.InRange(host.Retries("Scanner") - retries, 0, 5);
            }
            finally
            {
                scanner.CloseSession(id);
            }
        }
    }
}
