// Stand-in for POS for .NET's RemoteOrderDisplay (Microsoft.PointOfService) as a simulated device,
// "RemoteOrderDisplaySimulator": two order displays (units 1 and 2), not hardware and not the real
// library. It keeps its properties in memory, follows the UnifiedPOS rules its callers rely on
// (Closed, NotClaimed, Disabled, Illegal as PosControlException) and appends every video operation
// it is told to simulator/RemoteOrderDisplay.out, one line per operation and unit mask. Between
// TransactionDisplay(Transaction) and TransactionDisplay(Normal) the lines are held and written
// together. In AsyncMode the operations are queued and reported by OutputCompleteEvent (see
// PosCommon.RunOutput). Enum values follow the UnifiedPOS constants.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    [Flags]
    public enum DeviceUnits
    {
        None = 0, Unit1 = 1, Unit2 = 2, Unit3 = 4, Unit4 = 8, Unit5 = 0x10, Unit6 = 0x20, Unit7 = 0x40, Unit8 = 0x80,
        Unit9 = 0x100, Unit10 = 0x200, Unit11 = 0x400, Unit12 = 0x800, Unit13 = 0x1000, Unit14 = 0x2000, Unit15 = 0x4000,
        Unit16 = 0x8000, Unit17 = 0x10000, Unit18 = 0x20000, Unit19 = 0x40000, Unit20 = 0x80000, Unit21 = 0x100000,
        Unit22 = 0x200000, Unit23 = 0x400000, Unit24 = 0x800000, Unit25 = 0x1000000, Unit26 = 0x2000000,
        Unit27 = 0x4000000, Unit28 = 0x8000000, Unit29 = 0x10000000, Unit30 = 0x20000000, Unit31 = 0x40000000,
        Unit32 = int.MinValue
    }

    [Flags]
    public enum VideoAttributes
    {
        ForegroundBlack = 0, ForegroundBlue = 1, ForegroundGreen = 2, ForegroundCyan = 3, ForegroundRed = 4,
        ForegroundMagenta = 5, ForegroundBrown = 6, ForegroundGray = 7, Intensity = 8,
        BackgroundBlack = 0, BackgroundBlue = 0x10, BackgroundGreen = 0x20, BackgroundCyan = 0x30, BackgroundRed = 0x40,
        BackgroundMagenta = 0x50, BackgroundBrown = 0x60, BackgroundGray = 0x70, Blink = 0x80
    }

    public enum ClockFunction { Start = 1, Pause = 2, Resume = 3, Move = 4, Stop = 5 }

    public enum ClockMode { Short = 1, Normal = 2, TwelveHourLong = 3, TwentyFourHourShort = 4, TwentyFourHourLong = 5 }

    public enum VideoCursorType { Line = 1, LineBlink = 2, Block = 3, BlockBlink = 4, Off = 5 }

    public enum BorderType { Single = 1, Double = 2, Solid = 3 }

    public enum RemoteOrderDisplayTransaction { Transaction = 11, Normal = 12 }

    public enum VideoAttributeCommand { Set = 1, IntensityOn = 2, IntensityOff = 3, ReverseOn = 4, ReverseOff = 5, BlinkOn = 6, BlinkOff = 7 }

    [Flags]
    public enum RemoteOrderDisplayEventType { TouchUp = 1, TouchDown = 2, TouchMove = 4 }

    public class RemoteOrderDisplay : PosCommon
    {
        private const DeviceUnits Online = DeviceUnits.Unit1 | DeviceUnits.Unit2;
        private static readonly int[] CharacterSets = { 997, 998, 999 };
        private static readonly short[] Modes = { 1, 2 };

        private readonly List<string> held = new List<string>();
        private DeviceUnits currentUnit = DeviceUnits.Unit1;
        private RemoteOrderDisplayEventType eventType = RemoteOrderDisplayEventType.TouchUp | RemoteOrderDisplayEventType.TouchDown;
        private int characterSet = 997, videoMode = 1, timeout = 1000, autoToneDuration = 200, autoToneFrequency = 1000;
        private bool mapCharacterSet = true, transaction;

        /// <summary>
        /// The simulator is created directly with new and does the work itself. In POS for .NET,
        /// RemoteOrderDisplay is abstract, and an application gets an instance through PosExplorer,
        /// backed by a service object.
        /// </summary>
        public RemoteOrderDisplay() : base("RemoteOrderDisplaySimulator") { }

        #region Properties

        /// <summary>
        /// These capabilities are constants in this stub, whereas in POS for .NET the service
        /// object reports them for the device. Because CapTouch is false here, no touch input ever
        /// arrives, and EventUnits, EventUnitId and EventString are never set.
        /// </summary>
        public bool CapMapCharacterSet { get { VerifyOpen(); return true; } }
        public bool CapSelectCharacterSet { get { VerifyOpen(); return true; } }
        public bool CapTone { get { VerifyOpen(); return true; } }
        public bool CapTouch { get { VerifyOpen(); return false; } }
        public bool CapTransaction { get { VerifyOpen(); return true; } }

        /// <summary>
        /// This stub always reports units 1 and 2, the constant Online, where UnifiedPOS has
        /// UnitsOnline follow the units that are actually online.
        /// </summary>
        public DeviceUnits UnitsOnline { get { VerifyOpen(); return Online; } }
        public int Clocks { get { VerifyOpen(); return 2; } }
        public int SystemClocks { get { VerifyOpen(); return 4; } }
        public int VideoSaveBuffers { get { VerifyOpen(); return 4; } }
        public int SystemVideoSaveBuffers { get { VerifyOpen(); return 8; } }
        public int[] CharacterSetList { get { VerifyOpen(); return (int[])CharacterSets.Clone(); } }
        public List<short> VideoModesList { get { VerifyOpen(); return Modes.ToList(); } }
        public int VideoDataCount { get { VerifyOpen(); lock (held) { return held.Count; } } }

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

        public RemoteOrderDisplayEventType EventType
        {
            get { VerifyOpen(); return eventType; }
            set { VerifyOpen(); eventType = value; }
        }

        public int CharacterSet { get { VerifyOpen(); return characterSet; } }

        public bool MapCharacterSet
        {
            get { VerifyOpen(); return mapCharacterSet; }
            set { VerifyOpen(); mapCharacterSet = value; }
        }

        public int Timeout
        {
            get { VerifyOpen(); return timeout; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Timeout is negative.", ErrorCode.Illegal);
                timeout = value;
            }
        }

        public int VideoMode
        {
            get { VerifyOpen(); return videoMode; }
            set
            {
                VerifyOpen();
                if (!Modes.Contains((short)value)) throw new PosControlException("No video mode " + value, ErrorCode.Illegal);
                videoMode = value;
            }
        }

        public int AutoToneDuration
        {
            get { VerifyOpen(); return autoToneDuration; }
            set { VerifyOpen(); autoToneDuration = value; }
        }

        public int AutoToneFrequency
        {
            get { VerifyOpen(); return autoToneFrequency; }
            set { VerifyOpen(); autoToneFrequency = value; }
        }

        #endregion

        #region Video operations

        public void ClearVideo(DeviceUnits units, VideoAttributes attribute)
        {
            Output(units, string.Format("ClearVideo Attribute={0}", (int)attribute));
        }

        public void ClearVideoRegion(DeviceUnits units, int row, int column, int height, int width, VideoAttributes attribute)
        {
            VerifyRegion(row, column, height, width);
            Output(units, string.Format("ClearVideoRegion Row={0} Column={1} Height={2} Width={3} Attribute={4}", row, column, height, width, (int)attribute));
        }

        public void ControlClock(DeviceUnits units, ClockFunction function, int clockId, int hours, int minutes, int seconds, int row, int column, VideoAttributes attribute, ClockMode mode)
        {
            if (clockId < 1 || clockId > Clocks) throw new PosControlException("No clock " + clockId, ErrorCode.Illegal);
            Output(units, string.Format("ControlClock {0} ClockId={1} Time={2:00}:{3:00}:{4:00} Row={5} Column={6} Attribute={7} Mode={8}",
                function, clockId, hours, minutes, seconds, row, column, (int)attribute, mode));
        }

        public void ControlCursor(DeviceUnits units, VideoCursorType cursorType)
        {
            Output(units, "ControlCursor " + cursorType);
        }

        public void CopyVideoRegion(DeviceUnits units, int row, int column, int height, int width, int targetRow, int targetColumn)
        {
            VerifyRegion(row, column, height, width);
            Output(units, string.Format("CopyVideoRegion Row={0} Column={1} Height={2} Width={3} TargetRow={4} TargetColumn={5}",
                row, column, height, width, targetRow, targetColumn));
        }

        public void DisplayData(DeviceUnits units, int row, int column, VideoAttributes attribute, string data)
        {
            Output(units, string.Format("DisplayData Row={0} Column={1} Attribute={2} Data={3}", row, column, (int)attribute, data));
        }

        public void DrawBox(DeviceUnits units, int row, int column, int height, int width, VideoAttributes attribute, BorderType borderType)
        {
            VerifyRegion(row, column, height, width);
            Output(units, string.Format("DrawBox Row={0} Column={1} Height={2} Width={3} Attribute={4} Border={5}", row, column, height, width, (int)attribute, borderType));
        }

        public void FreeVideoRegion(DeviceUnits units, int bufferId)
        {
            VerifyBuffer(bufferId);
            Output(units, "FreeVideoRegion BufferId=" + bufferId);
        }

        public void ResetVideo(DeviceUnits units)
        {
            Output(units, "ResetVideo");
        }

        public void RestoreVideoRegion(DeviceUnits units, int targetRow, int targetColumn, int bufferId)
        {
            VerifyBuffer(bufferId);
            Output(units, string.Format("RestoreVideoRegion TargetRow={0} TargetColumn={1} BufferId={2}", targetRow, targetColumn, bufferId));
        }

        public void SaveVideoRegion(DeviceUnits units, int row, int column, int height, int width, int bufferId)
        {
            VerifyRegion(row, column, height, width);
            VerifyBuffer(bufferId);
            Output(units, string.Format("SaveVideoRegion Row={0} Column={1} Height={2} Width={3} BufferId={4}", row, column, height, width, bufferId));
        }

        public void SelectCharacterSet(DeviceUnits units, int characterSet)
        {
            if (!CharacterSets.Contains(characterSet)) throw new PosControlException("Character set not supported: " + characterSet, ErrorCode.Illegal);
            Output(units, "SelectCharacterSet " + characterSet);
            this.characterSet = characterSet;
        }

        public void SetCursor(DeviceUnits units, int row, int column)
        {
            VerifyRegion(row, column, 1, 1);
            Output(units, string.Format("SetCursor Row={0} Column={1}", row, column));
        }

        public void TransactionDisplay(DeviceUnits units, RemoteOrderDisplayTransaction function)
        {
            VerifyEnabled();
            VerifyUnits(units);
            if (!Enum.IsDefined(typeof(RemoteOrderDisplayTransaction), function)) throw new PosControlException("No transaction function " + (int)function, ErrorCode.Illegal);
            RunOutput(() =>
            {
                lock (held)
                {
                    transaction = function == RemoteOrderDisplayTransaction.Transaction;
                    if (transaction) return;
                    foreach (string line in held) WriteOutput(line);
                    held.Clear();
                }
            });
        }

        public void UpdateVideoRegionAttribute(DeviceUnits units, VideoAttributeCommand function, int row, int column, int height, int width, VideoAttributes attribute)
        {
            VerifyRegion(row, column, height, width);
            Output(units, string.Format("UpdateVideoRegionAttribute {0} Row={1} Column={2} Height={3} Width={4} Attribute={5}",
                function, row, column, height, width, (int)attribute));
        }

        public void VideoSound(DeviceUnits units, int frequency, int duration, int numberOfCycles, int interSoundWait)
        {
            if (frequency <= 0 || duration <= 0 || numberOfCycles == 0 || interSoundWait < 0)
            {
                throw new PosControlException("Bad tone parameters.", ErrorCode.Illegal);
            }
            Output(units, string.Format("VideoSound Frequency={0} Duration={1} NumberOfCycles={2} InterSoundWait={3}",
                frequency, duration, numberOfCycles, interSoundWait));
        }

        #endregion

        public override void Close()
        {
            base.Close();
            lock (held)
            {
                held.Clear();
                transaction = false;
            }
        }

        /// <summary>Checks the enabled state and the units, then writes (or holds) the line, now or in AsyncMode later.</summary>
        private void Output(DeviceUnits units, string line)
        {
            VerifyEnabled();
            VerifyUnits(units);
            RunOutput(() =>
            {
                string text = string.Format("Units={0} {1}", (int)units, line);
                lock (held)
                {
                    if (transaction) held.Add(text);
                    else WriteOutput(text);
                }
            });
        }

        /// <summary>Units must name at least one unit, all of them online; the others go to ErrorUnits.</summary>
        private void VerifyUnits(DeviceUnits units)
        {
            if (units != DeviceUnits.None && (units & ~Online) == 0) return;
            ErrorUnits = units == DeviceUnits.None ? DeviceUnits.None : units & ~Online;
            ErrorString = "Units not online: " + (int)ErrorUnits;
            throw new PosControlException(ErrorString, ErrorCode.Illegal);
        }

        private static void VerifyRegion(int row, int column, int height, int width)
        {
            if (row < 0 || column < 0 || height <= 0 || width <= 0)
            {
                throw new PosControlException("Bad region.", ErrorCode.Illegal);
            }
        }

        private void VerifyBuffer(int bufferId)
        {
            if (bufferId < 1 || bufferId > VideoSaveBuffers) throw new PosControlException("No buffer " + bufferId, ErrorCode.Illegal);
        }
    }
}
