/*
 * Tests the electronic journal service. Printed documents fed to the simulator through
 * ElectronicJournal.in are stored between markers. PrintContent and QueryContent then replay
 * ranges bounded by markers, the print going to ElectronicJournal.out and the query to a file
 * named by a file URI. Sessions follow OpenSession, OpenDevice, Claim and SetDeviceEnabled. In
 * async mode, print and query completion comes back as OutputCompleteEvent and DataEvent, each
 * answered by EventID. Other tests check fault codes for out-of-order calls, retries of a pushed
 * StatusUpdateEvent, and the claimed-consumer query.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.ElectronicJournal.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class ElectronicJournalTests
    {
        private readonly HostFixture host;

        public ElectronicJournalTests(HostFixture host)
        {
            this.host = host;
        }

        private static ElectronicJournal Client()
        {
            return HostFixture.Channel<ElectronicJournal>("ElectronicJournal");
        }

        /// <summary>
        /// Returns the ID of a session whose device is open, claimed and enabled, ready for marker
        /// and content calls.
        /// </summary>
        private static string OpenEnabled(ElectronicJournal journal)
        {
            string id = Guid.NewGuid().ToString();
            journal.OpenSession(id, null);
            journal.OpenDevice(id);
            journal.Claim(id, 1000);
            journal.SetDeviceEnabled(id, true);
            return id;
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>
        /// Seeks past the length recorded before the test, so only newly written output is
        /// returned. FileShare.ReadWrite allows the read while the simulator keeps the file open
        /// for writing.
        /// </summary>
        private static string ReadFrom(string file, long start)
        {
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void JournalsPrintedDocumentsAndPrintsAndQueriesThemBetweenMarkers()
        {
            Assert.Contains("TorteRo.ElectronicJournal.ElectronicJournalService Ready.", host.Output);
            ElectronicJournal journal = Client();
            string id = Guid.NewGuid().ToString(), begin = "begin-" + id, end = "end-" + id;
            string output = HostFixture.SimulatorFile("ElectronicJournal.out");
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;
            // GetTempFileName creates an empty file for QueryContent to fill; its path is passed
            // as a file URI.
            string query = Path.GetTempFileName();

            journal.OpenSession(id, null);
            journal.OpenDevice(id);
            journal.Claim(id, 1000);
            // PowerNotify is set before enabling, since UnifiedPOS allows that only while the
            // device is disabled. Enabling then yields a status 2001 event, which is answered
            // before the test continues.
            journal.SetPowerNotify(id, PowerNotification.Enabled);
            journal.SetDeviceEnabled(id, true);
            ElectronicJournalEvent polled = HostFixture.Poll(() => journal.PollForUPOSEvent(id));
            Assert.Equal(2001, polled.StatusUpdateEvent.Status);
            journal.SetEventResponse(id, new ElectronicJournalEventResponse
            {
                StatusUpdateEventResponse = new StatusUpdateEventResponse { EventID = polled.StatusUpdateEvent.EventID },
            });

            journal.SetStorageEnabled(id, true);
            journal.AddMarker(id, begin);
            decimal free = journal.GetMediumFreeSpace(id);
            // Two receipts reach the simulator after the begin marker is added and storage is
            // enabled.
            File.AppendAllText(HostFixture.SimulatorFile("ElectronicJournal.in"), "RECEIPT 1 COFFEE 3.50\nRECEIPT 2 TEA 2.80\n");
            // Waits up to 100 × 100 ms for free space to drop by 39, the two lines' lengths
            // without newlines (21 + 18). If that never happens the loop simply ends, and the
            // asserts below decide the outcome.
            for (int i = 0; i < 100 && journal.GetMediumFreeSpace(id) != free - 39; i++) Thread.Sleep(100);
            // The current document marker, taken after the second receipt, must match the pattern
            // ending in D2; it is then used as the query's starting marker.
            string document = journal.RetrieveCurrentMarker(id, MarkerType.Document);
            Assert.Matches("^S[0-9]+D2$", document);
            journal.AddMarker(id, end);

            journal.PrintContent(id, begin, end);
            // Printing from begin to end replays both receipts into the output appended since
            // start.
            Assert.Equal("RECEIPT 1 COFFEE 3.50\nRECEIPT 2 TEA 2.80\n", ReadFrom(output, start));
            journal.QueryContent(id, new Uri(query).AbsoluteUri, document, end);
            // Starting the query at the document marker yields only the second receipt.
            Assert.Equal("RECEIPT 2 TEA 2.80\n", File.ReadAllText(query));

            journal.Release(id);
            journal.CloseDevice(id);
            journal.CloseSession(id);
            File.Delete(query);
        }

        [Fact]
        public void AsyncPrintAndQueryReportTheirEvents()
        {
            ElectronicJournal journal = Client();
            string id = OpenEnabled(journal), marker = "async-" + id;
            string query = Path.GetTempFileName();
            // Deleted so that File.Exists below shows the async query wrote the file.
            File.Delete(query);
            journal.AddMarker(id, marker);
            journal.SetAsyncMode(id, true);

            // With the same marker at both ends, the print still completes with an
            // OutputCompleteEvent whose OutputID must equal GetOutputID.
            journal.PrintContent(id, marker, marker);
            ElectronicJournalEvent polled = HostFixture.Poll(() => journal.PollForUPOSEvent(id));
            Assert.Equal(journal.GetOutputID(id), polled.OutputCompleteEvent.OutputID);
            journal.SetEventResponse(id, new ElectronicJournalEventResponse
            {
                OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = polled.OutputCompleteEvent.EventID },
            });

            // An empty starting marker is passed with the marker as end. DataEventEnabled is set
            // only after the call, yet the DataEvent is still expected by polling.
            journal.QueryContent(id, new Uri(query).AbsoluteUri, "", marker);
            journal.SetDataEventEnabled(id, true);
            polled = HostFixture.Poll(() => journal.PollForUPOSEvent(id));
            Assert.NotNull(polled.DataEvent);
            Assert.True(File.Exists(query));
            journal.SetEventResponse(id, new ElectronicJournalEventResponse
            {
                DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID },
            });

            journal.CloseDevice(id);
            journal.CloseSession(id);
            File.Delete(query);
        }

        [Fact]
        public void AsyncQueryReportsItsEventEvenWhenTheUploadFails()
        {
            ElectronicJournal journal = Client();
            string id = OpenEnabled(journal), marker = "upload-" + id;
            // A file URI inside a directory that does not exist, so writing the query result there
            // fails.
            string missing = new Uri(Path.Combine(Path.GetTempPath(), "missing-" + id, "query.txt")).AbsoluteUri;
            string query = Path.GetTempFileName();
            File.Delete(query);
            journal.AddMarker(id, marker);
            journal.SetAsyncMode(id, true);

            // The failing target comes first and must still produce a DataEvent. The next query in
            // the same session must then succeed and create the file.
            foreach (string target in new[] { missing, new Uri(query).AbsoluteUri })
            {
                journal.QueryContent(id, target, "", marker);
                journal.SetDataEventEnabled(id, true);
                ElectronicJournalEvent polled = HostFixture.Poll(() => journal.PollForUPOSEvent(id));
                Assert.NotNull(polled.DataEvent);
                journal.SetEventResponse(id, new ElectronicJournalEventResponse
                {
                    DataEventResponse = new DataEventResponse { EventID = polled.DataEvent.EventID },
                });
            }
            Assert.True(File.Exists(query));

            journal.CloseDevice(id);
            journal.CloseSession(id);
            File.Delete(query);
        }

        [Fact]
        public void ClaimedOwnerQuerySkipsSessionsWithoutAnOpenDevice()
        {
            ElectronicJournal journal = Client();
            string idle = Guid.NewGuid().ToString();
            journal.OpenSession(idle, null);
            try
            {
                // No session has an open device here, and tests in the Host collection do not run
                // alongside one another, so no claimed consumer is expected.
                Assert.Null(journal.GetEncryptedClaimedConsumerID());
            }
            finally
            {
                journal.CloseSession(idle);
            }
        }

        [Fact]
        public void APushToAConsumerThatDoesNotListenIsRetriedWithAPause()
        {
            ElectronicJournal journal = Client();
            string id = Guid.NewGuid().ToString();
            journal.OpenSession(id, "http://localhost:8088/ElectronicJournalEvents");
            try
            {
                journal.OpenDevice(id);
                journal.Claim(id, 1000);
                // Set before enabling, so that enabling raises the StatusUpdateEvent pushed to an
                // address with no listener.
                journal.SetPowerNotify(id, PowerNotification.Enabled);
                int retries = host.Retries("ElectronicJournal");
                journal.SetDeviceEnabled(id, true);
                Assert.True(SpinWait.SpinUntil(() => host.Retries("ElectronicJournal") > retries, 15000), "the StatusUpdateEvent was not pushed");
                // Reset after the first failed push so the 2 s window counts only retries; more
                // than five would mean no pause.
                retries = host.Retries("ElectronicJournal");
                Thread.Sleep(2000);
                Assert.True(host.Retries("ElectronicJournal") - retries <= 5, "the push was retried without a pause");
            }
            finally
            {
                journal.CloseSession(id);
            }
        }

        [Fact]
        public void CallsNeedAnOpenClaimedEnabledDeviceAndKnownMarkers()
        {
            ElectronicJournal owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                // A never-opened ID may fault with any FaultException, while the known session
                // without OpenDevice gets Closed.
                Assert.ThrowsAny<FaultException>(() => owner.Claim(Guid.NewGuid().ToString(), 0));
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.Claim(ownerId, 0)));
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.AddMarker(otherId, "m-" + otherId)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.AddMarker(ownerId, "m-" + ownerId)));
                owner.SetDeviceEnabled(ownerId, true);
                owner.AddMarker(ownerId, "m-" + ownerId);
                // Adding a marker name that already exists faults with Extended and extended code
                // 201, not with Illegal.
                FaultException<UposException> existing = Assert.Throws<FaultException<UposException>>(() => owner.AddMarker(ownerId, "m-" + ownerId));
                Assert.Equal(ErrorCode.Extended, existing.Detail.ErrorCode);
                Assert.Equal(201, existing.Detail.ErrorCodeExtended);
                // The other session's marker name was never added, because its AddMarker failed
                // with NotClaimed, so printing from it is Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.PrintContent(ownerId, "m-" + otherId, "")));
            }
            finally
            {
                owner.CloseDevice(ownerId);
                other.CloseDevice(otherId);
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }
    }
}
