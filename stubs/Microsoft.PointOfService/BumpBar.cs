// Stand-in for POS for .NET's BumpBar (Microsoft.PointOfService.BumpBar) as a simulated device,
// "BumpBarSimulator": two bump bar units (Unit1 and Unit2) are online; it is not hardware and not
// the real library. While it is enabled, each line written to simulator/BumpBar.in is one key
// press, "<unit> <scan code>" (unit 1 or 2; a line with only a scan code is a press on unit 1): it
// is queued as a DataEvent with Status DataEventKey, and EventUnitID, EventUnits and EventString
// (the logical key that SetKeyTranslation gave the scan code on that unit, else the scan code, as
// decimal text) are set when it is delivered. A line that is no key press raises an input
// ErrorEvent. It sounds nothing: each BumpBarSound it is told, and the auto tone of a key press
// on a unit whose AutoToneDuration is set, is appended to simulator/BumpBar.out. In AsyncMode a
// BumpBarSound is queued and reported by an OutputCompleteEvent. AutoToneDuration,
// AutoToneFrequency, Keys and Timeout are those of the unit CurrentUnitId names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class BumpBar : PosCommon
    {
        public const int DataEventKey = 1;

        private const DeviceUnits Online = DeviceUnits.Unit1 | DeviceUnits.Unit2;

        private readonly int[] autoToneDuration = new int[2];
        private readonly int[] autoToneFrequency = { 1000, 1000 };
        private readonly int[] timeout = { 1000, 1000 };
        private readonly Dictionary<int, int>[] keyTranslation = { new Dictionary<int, int>(), new Dictionary<int, int>() };
        private readonly List<DeviceUnits> queued = new List<DeviceUnits>();
        private DeviceUnits currentUnit = DeviceUnits.Unit1;

        public BumpBar() : base("BumpBarSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapTone { get { VerifyOpen(); return true; } }

        public DeviceUnits UnitsOnline { get { VerifyOpen(); return Online; } }

        /// <summary>Key presses queued for the unit CurrentUnitId names.</summary>
        public int BumpBarDataCount { get { VerifyOpen(); lock (queued) { return queued.Count(u => u == currentUnit); } } }

        /// <summary>The bump bars have 10 keys (scan codes 0 to 9) each.</summary>
        public int Keys { get { VerifyOpen(); return 10; } }

        public DeviceUnits ErrorUnits { get; private set; }
        public string ErrorString { get; private set; } = "";
        public DeviceUnits EventUnits { get; private set; }
        public DeviceUnits EventUnitId { get; private set; }
        public string EventString { get; private set; } = "";

        public DeviceUnits CurrentUnitId
        {
            get { VerifyOpen(); return currentUnit; }
            set
            {
                VerifyOpen();
                if (value == DeviceUnits.None || (value & (value - 1)) != 0 || (value & ~Online) != 0)
                {
                    throw new PosControlException("CurrentUnitID must be one unit online: " + (int)value, ErrorCode.Illegal);
                }
                currentUnit = value;
            }
        }

        public int AutoToneDuration
        {
            get { VerifyOpen(); return autoToneDuration[Index(currentUnit)]; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("AutoToneDuration is negative.", ErrorCode.Illegal);
                autoToneDuration[Index(currentUnit)] = value;
            }
        }

        public int AutoToneFrequency
        {
            get { VerifyOpen(); return autoToneFrequency[Index(currentUnit)]; }
            set
            {
                VerifyOpen();
                if (value <= 0) throw new PosControlException("AutoToneFrequency is not positive.", ErrorCode.Illegal);
                autoToneFrequency[Index(currentUnit)] = value;
            }
        }

        public int Timeout
        {
            get { VerifyOpen(); return timeout[Index(currentUnit)]; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Timeout is negative.", ErrorCode.Illegal);
                timeout[Index(currentUnit)] = value;
            }
        }

        /// <summary>numberOfCycles is positive, or -1 (until ClearOutput) in AsyncMode only.</summary>
        public void BumpBarSound(DeviceUnits units, int frequency, int duration, int numberOfCycles, int interSoundWait)
        {
            VerifyEnabled();
            VerifyUnits(units);
            if (frequency <= 0 || duration <= 0 || interSoundWait < 0)
                throw new PosControlException("Bad Frequency, Duration or InterSoundWait.", ErrorCode.Illegal);
            if (numberOfCycles == 0 || numberOfCycles < -1 || (numberOfCycles == -1 && !AsyncMode))
                throw new PosControlException("Bad NumberOfCycles: " + numberOfCycles, ErrorCode.Illegal);
            string line = string.Format("BumpBarSound Units={0} Frequency={1} Duration={2} NumberOfCycles={3} InterSoundWait={4}",
                (int)units, frequency, duration, numberOfCycles, interSoundWait);
            RunOutput(() => WriteOutput(line));
        }

        /// <summary>Key presses of scanCode on the given units report logicalKey from now on.</summary>
        public void SetKeyTranslation(DeviceUnits units, int scanCode, int logicalKey)
        {
            VerifyEnabled();
            VerifyUnits(units);
            if (scanCode < 0 || scanCode >= 10) throw new PosControlException("No key with scan code " + scanCode, ErrorCode.Illegal);
            for (int i = 0; i < keyTranslation.Length; i++)
            {
                if (((int)units & (1 << i)) != 0)
                {
                    lock (keyTranslation[i]) { keyTranslation[i][scanCode] = logicalKey; }
                }
            }
        }

        public override void ClearInput()
        {
            base.ClearInput();
            lock (queued) { queued.Clear(); }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            EventUnits = DeviceUnits.None;
            EventUnitId = DeviceUnits.None;
            EventString = "";
        }

        protected override void OnInput(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int unitNumber = 1, scanCode;
            if (parts.Length == 0) return;
            if (parts.Length > 2 || (parts.Length == 2 && !int.TryParse(parts[0], out unitNumber))
                || !int.TryParse(parts[parts.Length - 1], out scanCode) || unitNumber < 1 || unitNumber > 2 || scanCode < 0 || scanCode >= 10)
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            DeviceUnits unit = (DeviceUnits)(1 << (unitNumber - 1));
            int logicalKey;
            lock (keyTranslation[unitNumber - 1])
            {
                if (!keyTranslation[unitNumber - 1].TryGetValue(scanCode, out logicalKey)) logicalKey = scanCode;
            }
            if (autoToneDuration[unitNumber - 1] > 0)
            {
                WriteOutput(string.Format("AutoTone Units={0} Frequency={1} Duration={2}",
                    (int)unit, autoToneFrequency[unitNumber - 1], autoToneDuration[unitNumber - 1]));
            }
            lock (queued) { queued.Add(unit); }
            QueueData(DataEventKey, () =>
            {
                lock (queued) { queued.Remove(unit); }
                EventUnits = unit;
                EventUnitId = unit;
                EventString = logicalKey.ToString();
            });
        }

        private static int Index(DeviceUnits unit)
        {
            return unit == DeviceUnits.Unit2 ? 1 : 0;
        }

        /// <summary>Units must name at least one unit, all of them online; the others go to ErrorUnits.</summary>
        private void VerifyUnits(DeviceUnits units)
        {
            if (units != DeviceUnits.None && (units & ~Online) == 0) return;
            ErrorUnits = units == DeviceUnits.None ? DeviceUnits.None : units & ~Online;
            ErrorString = "Units not online: " + (int)ErrorUnits;
            throw new PosControlException(ErrorString, ErrorCode.Illegal);
        }
    }
}
