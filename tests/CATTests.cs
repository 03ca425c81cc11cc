/*
 * Tests the card authorization terminal service against a simulated center. Answer appends the
 * center's reply to CAT.in, and LastRequest reads the last line the terminal wrote to CAT.out. A
 * sale is authorized synchronously with its answer queued first, and a refund asynchronously with
 * its answer written after the request and completion reported by an OutputCompleteEvent; both
 * then appear in the settlement log. Other tests turn a decline into an ErrorEvent and silence
 * into Timeout, and check the faults for calls made out of order, against another session's claim,
 * for a refused Release, and the pause between retries of pushed events.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.CAT.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class CATTests
    {
        private readonly HostFixture host;

        public CATTests(HostFixture host)
        {
            this.host = host;
        }

        private static CAT Client()
        {
            return HostFixture.Channel<CAT>("CAT");
        }

        /// <summary>
        /// Runs a call that must fault with a typed UposException and returns only its error code;
        /// any other outcome fails the test.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>The simulated center's answer, read by the terminal while it is enabled.</summary>
        private static void Answer(string line)
        {
            // Each answer is one newline-terminated line appended to the file.
            File.AppendAllText(HostFixture.SimulatorFile("CAT.in"), line + "\n");
        }

        private static string LastRequest()
        {
            // Reads the file through and returns its final line, the most recent request.
            return File.ReadLines(HostFixture.SimulatorFile("CAT.out")).Last();
        }

        private static void Enable(CAT cat, string id)
        {
            cat.OpenDevice(id);
            cat.Claim(id, 1000);
            cat.SetDeviceEnabled(id, true);
        }

        [Fact]
        public void AuthorizesASaleAndAnAsyncRefundAsTheCenterAnswersAndSettlesTheDailyLog()
        {
            Assert.Contains("TorteRo.CAT.CATService Ready.", host.Output);
            CAT cat = Client();
            string id = Guid.NewGuid().ToString();
            cat.OpenSession(id, null);
            try
            {
                // The test fixes the provider session timeout at 180 for a fresh session, which is
                // then kept alive once.
                Assert.Equal(180, cat.GetProviderSessionTimeout(id));
                cat.KeepAlive(id);
                Enable(cat, id);

                // The answer is queued before the call because the synchronous AuthorizeSales
                // waits for it, up to the 5000 ms given; without it the call times out, as the
                // next test shows.
                Answer("A12345 1500.00 4111111111111111 VISA");
                // Sequence number 1, amount 1500 and tax 80; the request line prints both amounts
                // with two decimals.
                cat.AuthorizeSales(id, 1, 1500m, 80m, 5000);
                Assert.Equal("AuthorizeSales 1 1500.00 80.00", LastRequest());
                // The answer's fields come back, in order, as approval code, settled amount and
                // account number.
                Assert.Equal("A12345", cat.GetApprovalCode(id));
                Assert.Equal(1500m, cat.GetSettledAmount(id));
                Assert.Equal("4111111111111111", cat.GetAccountNumber(id));
                Assert.Equal(CreditTransactionType.Sales, cat.GetTransactionType(id));

                cat.SetAsyncMode(id, true);
                // In async mode the request line is written and the call returns, so the answer
                // can follow it.
                cat.AuthorizeRefund(id, 2, 500m, 0m, 5000);
                Assert.Equal("AuthorizeRefund 2 500.00 0.00", LastRequest());
                Answer("R777 500.00");
                OutputCompleteEvent done = HostFixture.Poll(() => cat.PollForUPOSEvent(id)).OutputCompleteEvent;
                Assert.Equal(cat.GetOutputID(id), done.OutputID);
                cat.SetEventResponse(id, new CATEventResponse { OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = done.EventID } });
                // The approval code and transaction type of the refund are read only after its
                // OutputCompleteEvent is answered.
                Assert.Equal("R777", cat.GetApprovalCode(id));
                Assert.Equal(CreditTransactionType.Refund, cat.GetTransactionType(id));

                cat.SetAsyncMode(id, false);
                // Reading the settlement log gives the sale and then the refund, one line each,
                // with their sequence numbers, types, approval codes and amounts.
                cat.AccessDailyLog(id, 3, CATLogs.Settlement, 1000);
                Assert.Equal("00001 1 Sales A12345 1500.00\n00002 2 Refund R777 500.00", cat.GetDailyLog(id));
                // The test expects a reporting read made after the settlement to return an empty
                // log.
                cat.AccessDailyLog(id, 4, CATLogs.Reporting, 1000);
                Assert.Equal("", cat.GetDailyLog(id));
                cat.Release(id);
                cat.CloseDevice(id);
            }
            finally
            {
                cat.CloseSession(id);
            }
        }

        [Fact]
        public void ReportsADeclineAsAnAnsweredErrorEventAndNoAnswerAsATimeout()
        {
            CAT cat = Client();
            string id = Guid.NewGuid().ToString();
            cat.OpenSession(id, null);
            try
            {
                Enable(cat, id);
                // No answer is queued, so the synchronous sale faults with Timeout after its 200
                // ms timeout.
                Assert.Equal(ErrorCode.Timeout, Fault(() => cat.AuthorizeSales(id, 1, 10m, 0m, 200)));

                cat.SetAsyncMode(id, true);
                cat.AuthorizeSales(id, 2, 10m, 0m, 5000);
                // A reply starting with "decline" is a refusal; the value after it is later read
                // back as the center result code, and the approval code is empty.
                Answer("decline 51");
                ErrorEvent declined = HostFixture.Poll(() => cat.PollForUPOSEvent(id)).ErrorEvent;
                Assert.Equal(ErrorCode.Extended, declined.ErrorCode);
                Assert.Equal(ExtendedError.ECAT_CENTERERROR, declined.ErrorCodeExtended);
                Assert.Equal(ErrorLocus.Output, declined.ErrorLocus);
                // The ErrorEvent is answered with Clear before the result properties are read.
                cat.SetEventResponse(id, new CATEventResponse
                {
                    ErrorEventResponse = new ErrorEventResponse { EventID = declined.EventID, ErrorResponse = ErrorResponse.Clear },
                });
                Assert.Equal("51", cat.GetCenterResultCode(id));
                Assert.Equal("", cat.GetApprovalCode(id));
                cat.CloseDevice(id);
            }
            finally
            {
                cat.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndAClaimHeldByAnotherConsumer()
        {
            // Two channels stand for two consumers of the same device.
            CAT owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            Assert.ThrowsAny<FaultException>(() => owner.OpenDevice(Guid.NewGuid().ToString()));
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                // Opening an already open session id again faults with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.OpenSession(ownerId, null)));
                // Before OpenDevice, both a property read such as GetClaimed and AuthorizeSales
                // fault with Closed.
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetClaimed(ownerId)));
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.AuthorizeSales(ownerId, 1, 10m, 0m, 100)));
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);
                // The other session cannot claim while the owner holds the claim, cannot enable
                // without a claim, and the claimed owner cannot authorize until it enables.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 100)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.SetDeviceEnabled(otherId, true)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.AuthorizeSales(ownerId, 1, 10m, 0m, 100)));
                owner.CloseDevice(ownerId);
                // After CloseDevice, property reads fault with Closed again.
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetClaimed(ownerId)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void KeepsTheClientsFreezeEventsWhenReleaseFails()
        {
            CAT cat = Client();
            string id = Guid.NewGuid().ToString();
            cat.OpenSession(id, null);
            try
            {
                cat.OpenDevice(id);
                // Release without a claim faults with NotClaimed, and FreezeEvents must still read
                // false.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => cat.Release(id)));
                Assert.False(cat.GetFreezeEvents(id));
                cat.CloseDevice(id);
            }
            finally
            {
                cat.CloseSession(id);
            }
        }

        [Fact]
        public void PausesBetweenRetriesOfAnEventPushedToAConsumerThatDoesNotListen()
        {
            CAT cat = Client();
            string id = Guid.NewGuid().ToString();
            // Nothing listens at this callback address, so every push of the output event fails.
            cat.OpenSession(id, "http://localhost:8088/CATEvents");
            try
            {
                Enable(cat, id);
                cat.SetAsyncMode(id, true);
                int retries = host.Retries("CAT");
                cat.AuthorizeSales(id, 1, 10m, 0m, 5000);
                // The answer lets the async sale finish, which yields the OutputCompleteEvent that
                // is then pushed.
                Answer("A1 10.00");
                // Waits up to 15 seconds for the first failed push, then allows one to five
                // retries in total over the next two seconds.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("CAT") > retries, 15000), "the OutputCompleteEvent was not pushed");
                Thread.Sleep(2000);
                Assert.InRange(host.Retries("CAT") - retries, 1, 5);
            }
            finally
            {
                cat.CloseSession(id);
            }
        }
    }
}
