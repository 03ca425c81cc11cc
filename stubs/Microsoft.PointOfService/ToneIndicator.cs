// Stand-in for Microsoft POS for .NET's ToneIndicator (Microsoft.PointOfService.ToneIndicator) as a
// simulated device, "ToneIndicatorSimulator": it sounds nothing, it appends each Sound and
// SoundImmediate it is told, with the tone settings of that moment, to simulator/ToneIndicator.out.
// In AsyncMode a Sound is queued and reported by an OutputCompleteEvent.

namespace Microsoft.PointOfService
{
    public class ToneIndicator : PosCommon
    {
        public ToneIndicator() : base("ToneIndicatorSimulator") { }

        private int interToneWait, melodyType, melodyVolume = 100;
        private int tone1Duration = 100, tone1Pitch = 440, tone1Volume = 100;
        private int tone2Duration, tone2Pitch, tone2Volume = 100;

        /// <summary>
        /// CapPitch, CapVolume and CapMelody are fixed at true in this stub. In POS for .NET,
        /// ToneIndicator is abstract and each capability comes from the device's service object.
        /// </summary>
        public bool CapPitch { get { VerifyOpen(); return true; } }

        public bool CapVolume { get { VerifyOpen(); return true; } }

        public bool CapMelody { get { VerifyOpen(); return true; } }

        public int InterToneWait { get { VerifyOpen(); return interToneWait; } set { VerifyOpen(); interToneWait = value; } }

        public int MelodyType { get { VerifyOpen(); return melodyType; } set { VerifyOpen(); melodyType = value; } }

        public int MelodyVolume { get { VerifyOpen(); return melodyVolume; } set { VerifyOpen(); melodyVolume = value; } }

        public int Tone1Duration { get { VerifyOpen(); return tone1Duration; } set { VerifyOpen(); tone1Duration = value; } }

        public int Tone1Pitch { get { VerifyOpen(); return tone1Pitch; } set { VerifyOpen(); tone1Pitch = value; } }

        public int Tone1Volume { get { VerifyOpen(); return tone1Volume; } set { VerifyOpen(); tone1Volume = value; } }

        public int Tone2Duration { get { VerifyOpen(); return tone2Duration; } set { VerifyOpen(); tone2Duration = value; } }

        public int Tone2Pitch { get { VerifyOpen(); return tone2Pitch; } set { VerifyOpen(); tone2Pitch = value; } }

        public int Tone2Volume { get { VerifyOpen(); return tone2Volume; } set { VerifyOpen(); tone2Volume = value; } }

        /// <summary>numberOfCycles is positive, or -1 (forever) in AsyncMode only; interSoundWait is not negative.</summary>
        public void Sound(int numberOfCycles, int interSoundWait)
        {
            VerifyEnabled();
            if (numberOfCycles == 0 || numberOfCycles < -1 || (numberOfCycles == -1 && !AsyncMode))
                throw new PosControlException("Bad NumberOfCycles: " + numberOfCycles, ErrorCode.Illegal);
            if (interSoundWait < 0) throw new PosControlException("Negative InterSoundWait.", ErrorCode.Illegal);
            string line = string.Format("Sound NumberOfCycles={0} InterSoundWait={1} {2}", numberOfCycles, interSoundWait, Tones());
            RunOutput(() => WriteOutput(line));
        }

        public void SoundImmediate()
        {
            VerifyEnabled();
            WriteOutput("SoundImmediate " + Tones());
        }

        private string Tones()
        {
            return string.Format("Tone1={0}Hz/{1}%/{2}ms Tone2={3}Hz/{4}%/{5}ms InterToneWait={6} MelodyType={7} MelodyVolume={8}",
                tone1Pitch, tone1Volume, tone1Duration, tone2Pitch, tone2Volume, tone2Duration, interToneWait, melodyType, melodyVolume);
        }
    }
}
