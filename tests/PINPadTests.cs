/*
 * Drives the PIN pad service through a service channel and plays the device through simulator
 * files. Each test opens a session under a fresh GUID consumer id and walks the device through
 * open, claim and enable. It types input by appending a line to PINPad.in and checks what the
 * service writes last to PINPad.out. Where a test reads events, it polls PollForUPOSEvent and
 * answers with SetEventResponse carrying the event's own EventID. Faults arrive as a typed
 * UposException whose ErrorCode the tests compare. Every test closes its session in a finally
 * block, so a failed assertion does not leave the consumer open on the shared host.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.PINPad.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// All four device test classes share the Host collection, so xUnit runs them one after
    /// another. This matters because they write to the same simulator files and read retry counts
    /// from the same host.
    /// </summary>
    [Collection("Host")]
    public class PINPadTests
    {
        /// <summary>
        /// The shared host whose console Output and per-service retry counts the tests read.
        /// </summary>
        private readonly HostFixture host;

        public PINPadTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Each call builds a new channel, so the refusal test gets two separate callers by calling
        /// it twice.
        /// </summary>
        private static PINPad Client()
        {
            return HostFixture.Channel<PINPad>("PINPad");
        }

        /// <summary>
        /// Passes only if the call throws the typed UposException fault, and returns that fault's
        /// ErrorCode so a test can compare it in one line. No fault, or a fault of another type,
        /// fails the test inside Assert.Throws.
        /// </summary>
        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        /// <summary>
        /// Each call adds exactly one newline-terminated line. For example, Type("1234") appends
        /// 1234 and a newline.
        /// </summary>
        private static void Type(string line)
        {
            File.AppendAllText(HostFixture.SimulatorFile("PINPad.in"), line + "\n");
        }

        /// <summary>Opens, claims and enables the PIN pad and starts a debit transaction with PIN entry.</summary>
        private static void StartPinEntry(PINPad pad, string id)
        {
            // The order follows the lifecycle the refusal test checks: enabling before a claim
            // faults with NotClaimed, and an EFT call before enabling faults with Disabled.
            pad.OpenDevice(id);
            pad.Claim(id, 1000);
            pad.SetDeviceEnabled(id, true);
            pad.SetDataEventEnabled(id, true);
            pad.SetAccountNumber(id, "4111111111111111");
            pad.SetAmount(id, 12.50m);
            pad.SetTransactionType(id, EFTTransactionType.Debit);
            pad.BeginEFTTransaction(id, "dukpt", 1);
            // The amount and transaction type set above reappear in the simulator's "EnterPin
            // Debit 12.50" line, which the first test checks right after this call.
            pad.EnablePINEntry(id);
        }

        [Fact]
        public void TakesThePinOfAnEftTransactionAsAnAnsweredDataEvent()
        {
            // Checking the host's ready line first makes a service that failed to start show up
            // here rather than as a channel error later.
            Assert.Contains("TorteRo.PINPad.PINPadService Ready.", host.Output);
            PINPad pad = Client();
            // A fresh GUID per test keeps consumer ids apart across tests that share one host.
            string id = Guid.NewGuid().ToString();
            // A null second argument gives the session no event address, so the test fetches
            // events by polling; the push test passes an address instead.
            pad.OpenSession(id, null);
            try
            {
                // 180 is the timeout the service reports for this session; KeepAlive is then
                // called as a consumer would to stay within it.
                Assert.Equal(180, pad.GetProviderSessionTimeout(id));
                pad.KeepAlive(id);
                StartPinEntry(pad, id);
                Assert.True(pad.GetPINEntryEnabled(id));
                // ReadLines is lazy, but Last() reads to the end, so this compares the newest line
                // the simulator wrote after EnablePINEntry.
                Assert.Equal("EnterPin Debit 12.50", File.ReadLines(HostFixture.SimulatorFile("PINPad.out")).Last());

                Type("1234");
                DataEvent entered = HostFixture.Poll(() => pad.PollForUPOSEvent(id)).DataEvent;
                // Status tells the outcomes apart: 1 after a typed PIN here, and 3 after "cancel"
                // in the next test.
                Assert.Equal(1, entered.Status);
                // The event is answered with its own EventID before the test reads the encrypted
                // PIN and expects PIN entry to be off.
                pad.SetEventResponse(id, new PINPadEventResponse { DataEventResponse = new DataEventResponse { EventID = entered.EventID } });
                // ISO 9564 format 0 block of PIN 1234 and account 4111111111111111.
                Assert.Equal("041225EEEEEEEEEE", pad.GetEncryptedPIN(id));
                Assert.False(pad.GetPINEntryEnabled(id));

                // VerifyMAC takes the message and the MAC as one string. The same MAC on a changed
                // amount must fail with ErrorCode.Failure.
                string mac = pad.ComputeMAC(id, "amount=12.50");
                pad.VerifyMAC(id, "amount=12.50" + mac);
                Assert.Equal(ErrorCode.Failure, Fault(() => pad.VerifyMAC(id, "amount=99.99" + mac)));

                pad.EndEFTTransaction(id, EFTTransactionCompletion.Normal);
                Assert.Equal("EndEftTransaction Normal", File.ReadLines(HostFixture.SimulatorFile("PINPad.out")).Last());
                // Release comes before CloseDevice, walking the lifecycle back in reverse.
                pad.Release(id);
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void ReportsAShortPinAsAnErrorEventAndACancelAsData()
        {
            PINPad pad = Client();
            string id = Guid.NewGuid().ToString();
            pad.OpenSession(id, null);
            try
            {
                StartPinEntry(pad, id);
                // Two digits come back as an ErrorEvent with an Input locus rather than as data.
                Type("12");
                ErrorEvent error = HostFixture.Poll(() => pad.PollForUPOSEvent(id)).ErrorEvent;
                Assert.Equal(ErrorLocus.Input, error.ErrorLocus);
                // Clear answers the error; the next typed line, "cancel", then gives a DataEvent
                // with status 3 and an empty encrypted PIN.
                pad.SetEventResponse(id, new PINPadEventResponse
                {
                    ErrorEventResponse = new ErrorEventResponse { EventID = error.EventID, ErrorResponse = ErrorResponse.Clear },
                });

                Type("cancel");
                DataEvent cancelled = HostFixture.Poll(() => pad.PollForUPOSEvent(id)).DataEvent;
                Assert.Equal(3, cancelled.Status);
                pad.SetEventResponse(id, new PINPadEventResponse { DataEventResponse = new DataEventResponse { EventID = cancelled.EventID } });
                Assert.Equal("", pad.GetEncryptedPIN(id));
                // Abnormal completion, since no PIN was taken.
                pad.EndEFTTransaction(id, EFTTransactionCompletion.Abnormal);
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderAndAClaimHeldByAnotherConsumer()
        {
            PINPad owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            // With no session opened, OpenDevice refuses an unknown consumer id. Only the fault
            // type is checked, not an ErrorCode.
            Assert.ThrowsAny<FaultException>(() => owner.OpenDevice(Guid.NewGuid().ToString()));
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                // Opening a second session for the same id is Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.OpenSession(ownerId, null)));
                // Property reads need an open device, so both fail with Closed before OpenDevice.
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetPINEntryEnabled(ownerId)));
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetPowerState(ownerId)));
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);
                // While the owner holds the claim, the other consumer's 100 timeout runs out and
                // Claim reports Timeout.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 100)));
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.SetDeviceEnabled(otherId, true)));

                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.BeginEFTTransaction(ownerId, "DUKPT", 1)));
                owner.SetDeviceEnabled(ownerId, true);
                // EnablePINEntry outside an EFT transaction is Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.EnablePINEntry(ownerId)));
                // An unknown EFT system name is Illegal even on an enabled device.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.BeginEFTTransaction(ownerId, "NOSUCHSYSTEM", 1)));
                owner.CloseDevice(ownerId);
                // After CloseDevice, even the claim state can no longer be read.
                Assert.Equal(ErrorCode.Closed, Fault(() => owner.GetClaimed(ownerId)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void RefusesAnUnknownEventPropertyAndSendsAKnownOneInADataContainedEvent()
        {
            PINPad pad = Client();
            string id = Guid.NewGuid().ToString();
            pad.OpenSession(id, null);
            try
            {
                StartPinEntry(pad, id);
                // An unknown property name is refused. A known one makes the next data arrive as a
                // DataContainedEvent whose Parameters carry that property, here the same block
                // that GetEncryptedPIN returned in the first test.
                Assert.ThrowsAny<FaultException>(() => pad.SetEventRequestProperties(id, new PropertyNameList { "NoSuchProperty" }));
                pad.SetEventRequestProperties(id, new PropertyNameList { "EncryptedPin" });
                Type("1234");
                DataContainedEvent entered = HostFixture.Poll(() => pad.PollForUPOSEvent(id)).DataContainedEvent;
                Assert.Equal("041225EEEEEEEEEE", entered.Parameters["EncryptedPin"]);
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void PausesBetweenRetriesOfADataEventPushedToAConsumerThatDoesNotListen()
        {
            PINPad pad = Client();
            string id = Guid.NewGuid().ToString();
            // The session names an event address that nothing listens on, so every push of the
            // PIN's DataEvent fails.
            pad.OpenSession(id, "http://localhost:8088/PINPadEvents");
            try
            {
                StartPinEntry(pad, id);
                // The count is taken before typing, so the difference measures only the retries
                // this PIN causes.
                int retries = host.Retries("PINPad");
                Type("1234");
                // Waits up to 15000 ms for the first retry, which shows that a push was tried and
                // failed.
                Assert.True(SpinWait.SpinUntil(() => host.Retries("PINPad") > retries, 15000), "the DataEvent was not pushed");
                Thread.Sleep(2000);
                // From the count taken before typing, the retries must come to 1 to 5 over the
                // wait of up to 15000 ms plus 2000 ms; a push retried with no pause would exceed
                // this.
                Assert.InRange(host.Retries("PINPad") - retries, 1, 5);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }

        [Fact]
        public void KeepsTheValueOfAnUpdatedStatistic()
        {
            PINPad pad = Client();
            string id = Guid.NewGuid().ToString();
            pad.OpenSession(id, null);
            try
            {
                pad.OpenDevice(id);
                pad.Claim(id, 1000);
                pad.SetDeviceEnabled(id, true);
                // Statistic values travel as strings. The value 346 is read back inside the XML
                // text that RetrieveStatistics returns, hence the substring check.
                pad.UpdateStatistics(id, new StatisticList { new Statistic { Name = "HoursPoweredCount", Value = "346" } });
                Assert.Contains("<Value>346</Value>", pad.RetrieveStatistics(id, new StatisticList { new Statistic { Name = "HoursPoweredCount" } }));
                pad.CloseDevice(id);
            }
            finally
            {
                pad.CloseSession(id);
            }
        }
    }
}
