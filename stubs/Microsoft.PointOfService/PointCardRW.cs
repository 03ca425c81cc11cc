// Stand-in for POS for .NET's PointCardRW (Microsoft.PointOfService), as a simulated device: a
// point card reader/writer with a print face, not hardware and not the real library. While the
// device is enabled, each line written to simulator/PointCardRW.in is one card inserted into it:
// its tracks 1 to 6 separated by '|' (for example "MEMBER0042|POINTS=1200"). The card stays in
// the device (CardState InRW) until BeginRemoval ejects it; a further line replaces it. The tracks
// named in TracksToRead fill Track1Data..Track6Data (UTF-8 bytes), RecvLength and ReadState, and a
// DataEvent (Status 0) is raised; a named track the card lacks reads as Read (EPCRW_READ, 201), and
// a card none of whose named tracks could be read raises an input ErrorEvent (Extended, 201)
// instead. PrintWrite and ClearPrintWrite run asynchronously (OutputID, OutputCompleteEvent) and
// need a card in the device (Extended, EPCRW_NOCARD 209): printing appends
// "Print <rotation> <h>,<v> <data>" to simulator/PointCardRW.out; writing puts Write1Data..
// Write6Data of the tracks named in TracksToWrite on the card and appends the card's tracks as
// "Write <track1>|<track2>|...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace Microsoft.PointOfService
{
    [Flags]
    public enum PointCardRWTracks { None = 0, Track1 = 1, Track2 = 2, Track3 = 4, Track4 = 8, Track5 = 16, Track6 = 32 }

    public enum PointCardState { NoCard = 1, Remaining = 2, InRW = 4 }

    /// <summary>What ClearPrintWrite clears and PrintWrite writes.</summary>
    public enum PointCardAreas { Print = 1, Write = 2, Both = 3 }

    /// <summary>Success, or the extended error (EPCRW_) of one track.</summary>
    public enum PointCardReadWriteState
    {
        Success = 0, Read = 201, Write = 202, Jam = 203, Motor = 204, Cover = 205, Printer = 206, Release = 207, Display = 208, NoCard = 209
    }

    public class PointCardReadWriteStates
    {
        private readonly PointCardReadWriteState[] tracks;

        internal PointCardReadWriteStates(PointCardReadWriteState[] tracks) { this.tracks = tracks; }

        public PointCardReadWriteState Track1 { get { return tracks[0]; } }

        public PointCardReadWriteState Track2 { get { return tracks[1]; } }

        public PointCardReadWriteState Track3 { get { return tracks[2]; } }

        public PointCardReadWriteState Track4 { get { return tracks[3]; } }

        public PointCardReadWriteState Track5 { get { return tracks[4]; } }

        public PointCardReadWriteState Track6 { get { return tracks[5]; } }
    }

    public class PointCardReceiveLengths
    {
        private readonly int[] lengths;

        internal PointCardReceiveLengths(int[] lengths) { this.lengths = lengths; }

        public int Track1 { get { return lengths[0]; } }

        public int Track2 { get { return lengths[1]; } }

        public int Track3 { get { return lengths[2]; } }

        public int Track4 { get { return lengths[3]; } }

        public int Track5 { get { return lengths[4]; } }

        public int Track6 { get { return lengths[5]; } }
    }

    public class PointCardRW : PosCommon
    {
        private const int Tracks = 6, ReadError = 201, NoCardError = 209;
        private static readonly byte[] Empty = new byte[0];

        private readonly object card = new object();
        private string[] cardTracks;
        private PointCardState cardState = PointCardState.NoCard;
        private byte[][] read = NewTracks(), write = NewTracks();
        private PointCardReadWriteState[] readState = new PointCardReadWriteState[Tracks], writeState = new PointCardReadWriteState[Tracks];
        private int[] recvLength = new int[Tracks];
        private PointCardRWTracks tracksToRead = PointCardRWTracks.Track1 | PointCardRWTracks.Track2;
        private PointCardRWTracks tracksToWrite = PointCardRWTracks.Track1 | PointCardRWTracks.Track2;
        private int characterSet = 997, lineChars = 32, lineHeight = 24, lineSpacing = 30;
        private bool mapCharacterSet = true;
        private MapMode mapMode = MapMode.Dots;
        private Rotation rotation = Rotation.Normal;

        public PointCardRW() : base("PointCardRWSimulator")
        {
            // PrintWrite and ClearPrintWrite are always asynchronous.
            AsyncMode = true;
        }

        protected override bool ReadsInput { get { return true; } }

        /// <summary>
        /// Fixed strings, not the description and version of an installed device control.
        /// </summary>
        public string DeviceControlDescription { get { VerifyOpen(); return "Simulated PointCardRW device control"; } }

        public Version DeviceControlVersion { get { VerifyOpen(); return new Version(1, 14, 0); } }

        #region Capabilities

        public bool CapBold { get { VerifyOpen(); return false; } }

        public bool CapCardEntranceSensor { get { VerifyOpen(); return true; } }

        public int CapCharacterSet { get { VerifyOpen(); return (int)CharacterSetCapability.Unicode; } }

        public bool CapCleanCard { get { VerifyOpen(); return true; } }

        public bool CapClearPrint { get { VerifyOpen(); return true; } }

        public bool CapDHigh { get { VerifyOpen(); return false; } }

        public bool CapDWide { get { VerifyOpen(); return false; } }

        public bool CapDWideDHigh { get { VerifyOpen(); return false; } }

        public bool CapItalic { get { VerifyOpen(); return false; } }

        public bool CapLeft90 { get { VerifyOpen(); return true; } }

        public bool CapMapCharacterSet { get { VerifyOpen(); return true; } }

        public bool CapPrint { get { VerifyOpen(); return true; } }

        public bool CapPrintMode { get { VerifyOpen(); return true; } }

        public bool CapRight90 { get { VerifyOpen(); return true; } }

        public bool CapRotate180 { get { VerifyOpen(); return true; } }

        public int CapTracksToRead { get { VerifyOpen(); return (int)AllTracks; } }

        public int CapTracksToWrite { get { VerifyOpen(); return (int)AllTracks; } }

        #endregion

        #region Print settings

        public int CharacterSet
        {
            get { VerifyOpen(); return characterSet; }
            set
            {
                VerifyOpen();
                if (!CharacterSetList.Contains(value)) throw new PosControlException("Unknown character set " + value, ErrorCode.Illegal);
                characterSet = value;
            }
        }

        public int[] CharacterSetList { get { VerifyOpen(); return new[] { (int)CharacterSetCapability.Unicode, (int)CharacterSetCapability.Ascii }; } }

        public string[] FontTypefaceList { get { VerifyOpen(); return new string[0]; } }

        public int LineChars
        {
            get { VerifyOpen(); return lineChars; }
            set
            {
                VerifyOpen();
                if (value < 1 || value > LineCharsList.Max()) throw new PosControlException("LineChars out of range: " + value, ErrorCode.Illegal);
                lineChars = value;
            }
        }

        public int[] LineCharsList { get { VerifyOpen(); return new[] { 32, 40 }; } }

        /// <summary>
        /// LineHeight, LineSpacing, MapCharacterSet, MapMode and the CharacterSet choice are only
        /// stored. PrintWrite writes its data as given, without applying any of them.
        /// </summary>
        public int LineHeight { get { VerifyOpen(); return lineHeight; } set { VerifyOpen(); lineHeight = value; } }

        public int LineSpacing { get { VerifyOpen(); return lineSpacing; } set { VerifyOpen(); lineSpacing = value; } }

        /// <summary>
        /// The print geometry (LineWidth, MaxLine, PrintHeight and the sideways limits) is fixed
        /// and enforced nowhere. Only LineChars limits data, and only in ValidateData.
        /// </summary>
        public int LineWidth { get { VerifyOpen(); return 384; } }

        public int MaxLine { get { VerifyOpen(); return 10; } }

        public int PrintHeight { get { VerifyOpen(); return 240; } }

        public int SidewaysMaxChars { get { VerifyOpen(); return 10; } }

        public int SidewaysMaxLines { get { VerifyOpen(); return 16; } }

        public bool MapCharacterSet { get { VerifyOpen(); return mapCharacterSet; } set { VerifyOpen(); mapCharacterSet = value; } }

        public MapMode MapMode { get { VerifyOpen(); return mapMode; } set { VerifyOpen(); mapMode = value; } }

        #endregion

        #region Tracks

        public PointCardRWTracks TracksToRead
        {
            get { VerifyOpen(); return tracksToRead; }
            set { VerifyOpen(); tracksToRead = CheckTracks(value); }
        }

        public PointCardRWTracks TracksToWrite
        {
            get { VerifyOpen(); return tracksToWrite; }
            set { VerifyOpen(); tracksToWrite = CheckTracks(value); }
        }

        public PointCardState CardState { get { VerifyOpen(); lock (card) { return cardState; } } }

        public byte[] Track1Data { get { return Read(0); } }

        public byte[] Track2Data { get { return Read(1); } }

        public byte[] Track3Data { get { return Read(2); } }

        public byte[] Track4Data { get { return Read(3); } }

        public byte[] Track5Data { get { return Read(4); } }

        public byte[] Track6Data { get { return Read(5); } }

        public PointCardReceiveLengths RecvLength { get { VerifyOpen(); lock (card) { return new PointCardReceiveLengths(recvLength); } } }

        public PointCardReadWriteStates ReadState { get { VerifyOpen(); lock (card) { return new PointCardReadWriteStates(readState); } } }

        public PointCardReadWriteStates WriteState { get { VerifyOpen(); lock (card) { return new PointCardReadWriteStates(writeState); } } }

        public byte[] Write1Data { get { return Written(0); } set { Write(0, value); } }

        public byte[] Write2Data { get { return Written(1); } set { Write(1, value); } }

        public byte[] Write3Data { get { return Written(2); } set { Write(2, value); } }

        public byte[] Write4Data { get { return Written(3); } set { Write(3, value); } }

        public byte[] Write5Data { get { return Written(4); } set { Write(4, value); } }

        public byte[] Write6Data { get { return Written(5); } set { Write(5, value); } }

        #endregion

        #region Methods

        /// <summary>Waits up to timeout milliseconds (-1 without end) for a card in the device.</summary>
        public void BeginInsertion(int timeout)
        {
            VerifyEnabled();
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (card)
            {
                while (cardState != PointCardState.InRW)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No card was inserted.", ErrorCode.Timeout);
                    Monitor.Wait(card, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
            }
        }

        public void EndInsertion()
        {
            VerifyEnabled();
            VerifyCard();
        }

        /// <summary>Ejects the card; the customer takes it at once.</summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            lock (card)
            {
                cardTracks = null;
                cardState = PointCardState.NoCard;
            }
        }

        /// <summary>
        /// Only checks that the device is enabled; there is no removal state to end.
        /// </summary>
        public void EndRemoval()
        {
            VerifyEnabled();
        }

        /// <summary>
        /// Writes a line to the output file and nothing more; the card's tracks are untouched.
        /// </summary>
        public void CleanCard()
        {
            VerifyEnabled();
            VerifyCard();
            WriteOutput("CleanCard");
        }

        public void RotatePrint(Rotation rotation)
        {
            VerifyEnabled();
            this.rotation = rotation;
        }

        /// <summary>Plain text only, no escape sequence, no line longer than LineChars.</summary>
        public void ValidateData(string data)
        {
            VerifyEnabled();
            if (data == null || data.Contains('\x1b') || data.Split('\n').Any(l => l.TrimEnd('\r').Length > lineChars))
            {
                throw new PosControlException("Data not printable on the card.", ErrorCode.Illegal);
            }
        }

        public void PrintWrite(PointCardAreas kind, int hPosition, int vPosition, string data)
        {
            VerifyEnabled();
            VerifyCard();
            Rotation printRotation = rotation;
            byte[][] tracksData = Snapshot(write);
            PointCardRWTracks tracks = tracksToWrite;
            RunOutput(() =>
            {
                if (kind != PointCardAreas.Print) WriteTracks(tracks, tracksData);
                if (kind != PointCardAreas.Write)
                {
                    WriteOutput(string.Format(CultureInfo.InvariantCulture, "Print {0} {1},{2} {3}", printRotation, hPosition, vPosition, data));
                }
            });
        }

        public void ClearPrintWrite(PointCardAreas kind, int hPosition, int vPosition, int width, int height)
        {
            VerifyEnabled();
            VerifyCard();
            PointCardRWTracks tracks = tracksToWrite;
            RunOutput(() =>
            {
                if (kind != PointCardAreas.Print) WriteTracks(tracks, NewTracks());
                if (kind != PointCardAreas.Write)
                {
                    WriteOutput(string.Format(CultureInfo.InvariantCulture, "Clear {0},{1} {2}x{3}", hPosition, vPosition, width, height));
                }
            });
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            lock (card)
            {
                read = NewTracks();
                recvLength = new int[Tracks];
                readState = new PointCardReadWriteState[Tracks];
            }
        }

        #endregion

        #region Simulation

        protected override void OnInput(string line)
        {
            if (line.Trim().Length == 0) return;
            string[] tracks = line.Split('|');
            byte[][] got = NewTracks();
            PointCardReadWriteState[] states = new PointCardReadWriteState[Tracks];
            int[] lengths = new int[Tracks];
            bool any = false;
            for (int i = 0; i < Tracks; i++)
            {
                if ((tracksToRead & (PointCardRWTracks)(1 << i)) == 0) continue;
                string text = i < tracks.Length ? tracks[i] : "";
                if (text.Length == 0)
                {
                    states[i] = PointCardReadWriteState.Read;
                    continue;
                }
                got[i] = Encoding.UTF8.GetBytes(text);
                lengths[i] = got[i].Length;
                any = true;
            }
            lock (card)
            {
                cardTracks = tracks.Concat(Enumerable.Repeat("", Tracks)).Take(Tracks).ToArray();
                cardState = PointCardState.InRW;
                Monitor.PulseAll(card);
            }
            if (!any)
            {
                QueueInputError(ErrorCode.Extended, ReadError, ErrorLocus.Input);
                return;
            }
            QueueData(0, () =>
            {
                lock (card)
                {
                    read = got;
                    recvLength = lengths;
                    readState = states;
                }
            });
        }

        private static PointCardRWTracks AllTracks
        {
            get { return (PointCardRWTracks)((1 << Tracks) - 1); }
        }

        private static byte[][] NewTracks()
        {
            return Enumerable.Repeat(Empty, Tracks).ToArray();
        }

        private static PointCardRWTracks CheckTracks(PointCardRWTracks tracks)
        {
            if ((tracks & ~AllTracks) != 0) throw new PosControlException("No such track: " + (int)tracks, ErrorCode.Illegal);
            return tracks;
        }

        private void VerifyCard()
        {
            lock (card)
            {
                if (cardState != PointCardState.InRW) throw new PosControlException("No card in the device.", ErrorCode.Extended, NoCardError);
            }
        }

        private byte[][] Snapshot(byte[][] tracks)
        {
            lock (card) { return (byte[][])tracks.Clone(); }
        }

        /// <summary>Puts the given data of the named tracks on the card and reports the card's tracks.</summary>
        private void WriteTracks(PointCardRWTracks tracks, byte[][] data)
        {
            string written;
            lock (card)
            {
                if (cardTracks == null) throw new PosControlException("No card in the device.", ErrorCode.Extended, NoCardError);
                for (int i = 0; i < Tracks; i++)
                {
                    if ((tracks & (PointCardRWTracks)(1 << i)) != 0) cardTracks[i] = Encoding.UTF8.GetString(data[i] ?? Empty);
                }
                writeState = new PointCardReadWriteState[Tracks];
                written = string.Join("|", cardTracks).TrimEnd('|');
            }
            WriteOutput("Write " + written);
        }

        private byte[] Read(int track)
        {
            VerifyOpen();
            lock (card) { return read[track]; }
        }

        private byte[] Written(int track)
        {
            VerifyOpen();
            lock (card) { return write[track]; }
        }

        private void Write(int track, byte[] data)
        {
            VerifyOpen();
            lock (card) { write[track] = data ?? Empty; }
        }

        #endregion
    }
}
