/*
 * Exercises the SmartCardRW service run by the shared HostFixture, through a client channel and a
 * fresh Guid ConsumerID per test. Cards are inserted by appending a line to the simulator's input
 * file. Written data is checked at the end of the simulator's output file and by reading it back.
 * The tests also cover the ErrorCode, and in one case the extended code, of calls made out of
 * order, exclusive claiming between two consumers, and the pace of retries when a pushed DataEvent
 * cannot be delivered.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using UnifiedPOS.SmartCardRW.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Sharing the "Host" collection makes xUnit run this class one test at a time alongside the
    /// other device tests.
    /// </summary>
    [Collection("Host")]
    public class SmartCardRWTests
    {
        private readonly HostFixture host;

        public SmartCardRWTests(HostFixture host)
        {
            this.host = host;
        }

        private static UnifiedPOS.SmartCardRW.V1_3.SmartCardRW Client()
        {
            return HostFixture.Channel<UnifiedPOS.SmartCardRW.V1_3.SmartCardRW>("SmartCardRW");
        }

        /// <summary>
        /// Returns the whole UposException, not just its code, so a test can also check
        /// ErrorCodeExtended.
        /// </summary>
        private static UposException Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail;
        }

        [Fact]
        public void ReadsAndWritesTheInsertedCard()
        {
            Assert.Contains("TorteRo.SmartCardRW.SmartCardRWService Ready.", host.Output);
            UnifiedPOS.SmartCardRW.V1_3.SmartCardRW reader = Client();
            string id = Guid.NewGuid().ToString();
            // The stored text ends with the ConsumerID, so the line this run writes can be told
            // apart at the end of the shared output file.
            string card = "CARD-0042 balance=150", stored = "balance=120 " + id;
            reader.OpenSession(id, null);
            try
            {
                reader.OpenDevice(id);
                reader.Claim(id, 1000);
                reader.SetDeviceEnabled(id, true);
                reader.SetDataEventEnabled(id, true);
                // The card line is appended before BeginInsertion, so the insertion wait of up to
                // 5000 ms finds a card.
                File.AppendAllText(HostFixture.SimulatorFile("SmartCardRW.in"), card + "\n");
                reader.BeginInsertion(id, 5000);
                reader.EndInsertion(id);

                SmartCardRWEvent e = HostFixture.Poll(() => reader.PollForUPOSEvent(id));
                // The DataEvent's Status carries the card text length: "CARD-0042 balance=150" is
                // 21 characters.
                Assert.Equal(card.Length, e.DataEvent.Status);
                reader.SetEventResponse(id, new SmartCardRWEventResponse { DataEventResponse = new DataEventResponse { EventID = e.DataEvent.EventID } });
                // The present sensor reads 1 while the card is in and 0 after BeginRemoval and
                // EndRemoval.
                Assert.Equal(1, reader.GetSCPresentSensor(id));
                // ReadData with an empty byte array returns the inserted card's text as UTF-8.
                Assert.Equal(card, Encoding.UTF8.GetString(reader.ReadData(id, SmartCardReadAction.ReadData, new byte[0])));

                // WriteData completes with an OutputCompleteEvent whose OutputID equals
                // GetOutputID. The simulator logs "StoreData" plus the text, and a later ReadData
                // returns the stored text instead of the original card line.
                reader.WriteData(id, SmartCardWriteAction.StoreData, Encoding.UTF8.GetBytes(stored));
                e = HostFixture.Poll(() => reader.PollForUPOSEvent(id));
                Assert.Equal(reader.GetOutputID(id), e.OutputCompleteEvent.OutputID);
                reader.SetEventResponse(id, new SmartCardRWEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = e.OutputCompleteEvent.EventID } });
                Assert.EndsWith("StoreData " + stored + "\n", File.ReadAllText(HostFixture.SimulatorFile("SmartCardRW.out")));
                Assert.Equal(stored, Encoding.UTF8.GetString(reader.ReadData(id, SmartCardReadAction.ReadData, new byte[0])));

                reader.BeginRemoval(id, 1000);
                reader.EndRemoval(id);
                Assert.Equal(0, reader.GetSCPresentSensor(id));
                reader.Release(id);
                reader.CloseDevice(id);
            }
            finally
            {
                reader.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrder()
        {
            UnifiedPOS.SmartCardRW.V1_3.SmartCardRW reader = Client();
            string id = Guid.NewGuid().ToString();
            Assert.ThrowsAny<FaultException>(() => reader.OpenDevice(id)); // no session for this ConsumerID
            reader.OpenSession(id, null);
            try
            {
                // Opening a second session under the same ConsumerID faults with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => reader.OpenSession(id, null)).ErrorCode);
                Assert.Equal(ErrorCode.Closed, Fault(() => reader.ReadData(id, SmartCardReadAction.ReadData, new byte[0])).ErrorCode);
                reader.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => reader.SetDeviceEnabled(id, true)).ErrorCode);
                reader.Claim(id, 1000);
                // A disabled device faults with Disabled even with a 0 timeout, so the enabled
                // check comes before any waiting.
                Assert.Equal(ErrorCode.Disabled, Fault(() => reader.BeginInsertion(id, 0)).ErrorCode);
                reader.SetDeviceEnabled(id, true);
                // Once enabled, the test expects a 100 ms insertion wait to end in Timeout.
                Assert.Equal(ErrorCode.Timeout, Fault(() => reader.BeginInsertion(id, 100)).ErrorCode);
                // EndRemoval without a preceding BeginRemoval faults with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => reader.EndRemoval(id)).ErrorCode);
                // Writing with no card present faults with Extended, and the detail is
                // ESC_NO_CARD.
                UposException noCard = Fault(() => reader.WriteData(id, SmartCardWriteAction.StoreData, new byte[] { 1 }));
                Assert.Equal(ErrorCode.Extended, noCard.ErrorCode);
                Assert.Equal(ExtendedError.ESC_NO_CARD, noCard.ErrorCodeExtended);
                // Answering an event the consumer was never given (EventID 1) faults with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => reader.SetEventResponse(id, new SmartCardRWEventResponse
                {
                    DataEventResponse = new DataEventResponse { EventID = 1 },
                })).ErrorCode);
                reader.CloseDevice(id);
                // After CloseDevice even GetClaimed faults with Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => reader.GetClaimed(id)).ErrorCode);
            }
            finally
            {
                reader.CloseSession(id);
            }
        }

        [Fact]
        public void LetsOnlyOneConsumerClaimTheReader()
        {
            UnifiedPOS.SmartCardRW.V1_3.SmartCardRW reader = Client();
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            reader.OpenSession(first, null);
            reader.OpenSession(second, null);
            try
            {
                reader.OpenDevice(first);
                reader.OpenDevice(second);
                reader.Claim(first, 1000);

                // A second consumer's 100 ms Claim times out while the first holds the claim. Its
                // Release faults with NotClaimed, and after the owner releases, the same Claim
                // succeeds.
                Assert.Equal(ErrorCode.Timeout, Fault(() => reader.Claim(second, 100)).ErrorCode);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => reader.Release(second)).ErrorCode);
                reader.Release(first);
                reader.Claim(second, 100);
                Assert.True(reader.GetClaimed(second));
            }
            finally
            {
                reader.CloseSession(first);
                reader.CloseSession(second);
            }
        }

        [Fact]
        public void APushedDataEventIsRetriedOnlyAboutOnceASecondWhileNothingListens()
        {
            UnifiedPOS.SmartCardRW.V1_3.SmartCardRW reader = Client();
            string id = Guid.NewGuid().ToString();
            // The test never serves this endpoint, so the DataEvent push keeps failing and is
            // retried.
            reader.OpenSession(id, "http://localhost:8088/SmartCardRWEvents");
            try
            {
                reader.OpenDevice(id);
                reader.Claim(id, 1000);
                reader.SetDeviceEnabled(id, true);
                reader.SetDataEventEnabled(id, true);
                // The baseline is read before the card line is appended, so only retries for this
                // card's DataEvent count.
                int retries = host.Retries("SmartCardRW");
                File.AppendAllText(HostFixture.SimulatorFile("SmartCardRW.in"), "CARD-0043 balance=80\n");
                Assert.True(SpinWait.SpinUntil(() => host.Retries("SmartCardRW") > retries, 15000), "the DataEvent was not pushed");
                retries = host.Retries("SmartCardRW");
                Thread.Sleep(2000);
                // In the 2000 ms after the first retry at most 5 more may occur, which a retry
                // loop without a pause would exceed.
                Assert.InRange(host.Retries("SmartCardRW") - retries, 0, 5);
            }
            finally
            {
                reader.CloseSession(id);
            }
        }
    }
}
