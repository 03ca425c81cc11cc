/*
 * Exercises the ToneIndicator service run by the shared HostFixture, through a client channel and
 * a fresh Guid ConsumerID per test. The main test sets both tones and the inter-tone wait, sounds
 * once immediately and once in async mode, and answers the OutputCompleteEvent. It then compares
 * what the simulator appended to its output file. Other tests check the faults for calls without a
 * session, an open device, the claim or enabling, and for invalid cycle counts, plus the retry
 * pace of an undeliverable push.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS.ToneIndicator.V1_3;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// As a member of the "Host" collection, this class never runs in parallel with the other
    /// device tests that share the simulator files.
    /// </summary>
    [Collection("Host")]
    public class ToneIndicatorTests
    {
        private readonly HostFixture host;

        public ToneIndicatorTests(HostFixture host)
        {
            this.host = host;
        }

        private static ToneIndicator Client()
        {
            return HostFixture.Channel<ToneIndicator>("ToneIndicator");
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }

        [Fact]
        public void SoundsTonesAndReportsTheAsyncSoundComplete()
        {
            Assert.Contains("TorteRo.ToneIndicator.ToneIndicatorService Ready.", host.Output);
            ToneIndicator tone = Client();
            string id = Guid.NewGuid().ToString();
            string output = HostFixture.SimulatorFile("ToneIndicator.out");
            // The output file's length is taken before sounding so that only the lines written by
            // this test are compared later. A missing file counts as 0.
            long start = File.Exists(output) ? new FileInfo(output).Length : 0;

            tone.OpenSession(id, null);
            tone.OpenDevice(id);
            tone.Claim(id, 1000);
            tone.SetDeviceEnabled(id, true);
            tone.SetTone1Pitch(id, 880);
            tone.SetTone1Duration(id, 200);
            tone.SetTone2Pitch(id, 660);
            tone.SetTone2Duration(id, 150);
            tone.SetInterToneWait(id, 50);
            tone.SoundImmediate(id);

            tone.SetAsyncMode(id, true);
            // In async mode, completion arrives as an OutputCompleteEvent whose OutputID matches
            // GetOutputID read right after Sound.
            tone.Sound(id, 3, 500);
            int outputId = tone.GetOutputID(id);
            ToneIndicatorEvent polled = HostFixture.Poll(() => tone.PollForUPOSEvent(id));
            Assert.Equal(outputId, polled.OutputCompleteEvent.OutputID);
            int eventId = polled.OutputCompleteEvent.EventID;
            // A response naming the wrong EventID (one past the real one) faults with Illegal, and
            // the correct one is then accepted.
            Assert.Equal(ErrorCode.Illegal, Fault(() => tone.SetEventResponse(id, new ToneIndicatorEventResponse
            {
                OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = eventId + 1 },
            })));
            tone.SetEventResponse(id, new ToneIndicatorEventResponse
            {
                OutputCompleteEventResponse = new OutputCompleteEventResponse { EventID = eventId },
            });

            tone.Release(id);
            tone.CloseDevice(id);
            tone.CloseSession(id);

            string written;
            // FileShare.ReadWrite lets the file open even if another handle still has it open for
            // writing.
            using (FileStream stream = new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            // The tone fields carry the values set above (880 Hz for 200 ms, 660 Hz for 150 ms,
            // wait 50). The fields this test never sets appear as 100%, MelodyType=0 and
            // MelodyVolume=100.
            string tones = "Tone1=880Hz/100%/200ms Tone2=660Hz/100%/150ms InterToneWait=50 MelodyType=0 MelodyVolume=100\n";
            // Both lines must appear in call order, each ending in the same settings text.
            Assert.Equal("SoundImmediate " + tones + "Sound NumberOfCycles=3 InterSoundWait=500 " + tones, written);
        }

        [Fact]
        public void RefusesCallsWithoutSessionOrOpenDevice()
        {
            ToneIndicator tone = Client();
            string id = Guid.NewGuid().ToString();

            // OpenDevice for a ConsumerID with no session faults, whatever the fault's detail.
            Assert.ThrowsAny<FaultException>(() => tone.OpenDevice(Guid.NewGuid().ToString()));

            tone.OpenSession(id, null);
            Assert.Equal(ErrorCode.Illegal, Fault(() => tone.OpenSession(id, null)));
            // Claim before OpenDevice faults with Closed, and a device opened and closed again
            // faults with Closed too.
            Assert.Equal(ErrorCode.Closed, Fault(() => tone.Claim(id, 0)));
            tone.OpenDevice(id);
            tone.CloseDevice(id);
            Assert.Equal(ErrorCode.Closed, Fault(() => tone.SoundImmediate(id)));
            tone.CloseSession(id);
        }

        [Fact]
        public void AFailedReleaseLeavesFreezeEventsAsItWas()
        {
            ToneIndicator tone = Client();
            string id = Guid.NewGuid().ToString();
            tone.OpenSession(id, null);
            try
            {
                tone.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => tone.Release(id)));
                Assert.False(tone.GetFreezeEvents(id));
            }
            finally
            {
                tone.CloseSession(id);
            }
        }

        [Fact]
        public void SoundingNeedsTheClaimAnEnabledDeviceAndValidCycles()
        {
            // Two proxies with separate ConsumerIDs stand in for two consumers competing for one
            // tone indicator.
            ToneIndicator owner = Client(), other = Client();
            string ownerId = Guid.NewGuid().ToString(), otherId = Guid.NewGuid().ToString();
            owner.OpenSession(ownerId, null);
            other.OpenSession(otherId, null);
            try
            {
                owner.OpenDevice(ownerId);
                other.OpenDevice(otherId);
                owner.Claim(ownerId, 1000);

                // With the claim held elsewhere, a Claim with a 0 ms timeout fails with Timeout at
                // once.
                Assert.Equal(ErrorCode.Timeout, Fault(() => other.Claim(otherId, 0)));
                // Sound checks the claim first, then enabling; only an enabled owner reaches
                // argument checks.
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => other.Sound(otherId, 1, 0)));
                Assert.Equal(ErrorCode.Disabled, Fault(() => owner.Sound(ownerId, 1, 0)));
                owner.SetDeviceEnabled(ownerId, true);
                // NumberOfCycles of 0 or -1 and an InterSoundWait of -1 all fault with Illegal.
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.Sound(ownerId, 0, 0)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.Sound(ownerId, -1, 0)));
                Assert.Equal(ErrorCode.Illegal, Fault(() => owner.Sound(ownerId, 1, -1)));
            }
            finally
            {
                owner.CloseSession(ownerId);
                other.CloseSession(otherId);
            }
        }

        [Fact]
        public void APushToAnUnreachableConsumerIsRetriedWithAPause()
        {
            ToneIndicator tone = Client();
            string id = Guid.NewGuid().ToString();
            // The test never serves this endpoint, so the OutputCompleteEvent push fails and is
            // retried.
            tone.OpenSession(id, "http://localhost:8088/ToneIndicatorEvents");
            try
            {
                tone.OpenDevice(id);
                tone.Claim(id, 1000);
                tone.SetDeviceEnabled(id, true);
                tone.SetAsyncMode(id, true);
                // The baseline comes before Sound, so only retries caused by this output count.
                int retries = host.Retries("ToneIndicator");
                tone.Sound(id, 1, 0);
                Assert.True(SpinWait.SpinUntil(() => host.Retries("ToneIndicator") > retries, 15000), "the OutputCompleteEvent was not pushed");
                retries = host.Retries("ToneIndicator");
                Thread.Sleep(2000);
                // Over the 2000 ms sleep at most 5 further retries are allowed, about one every
                // 400 ms at the most.
                Assert.InRange(host.Retries("ToneIndicator") - retries, 0, 5);
            }
            finally
            {
                tone.CloseSession(id);
            }
        }
    }
}
