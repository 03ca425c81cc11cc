// Stand-in for POS for .NET's PosPrinter (Microsoft.PointOfService): a simulated POS printer with
// receipt, journal and slip stations, not hardware and not the real library. It keeps its
// properties in memory, follows the UnifiedPOS rules its callers rely on (Closed, NotClaimed,
// Disabled, Illegal as PosControlException) and appends every line it prints to
// simulator/POSPrinter.out, one line per printed line, prefixed by the station. In AsyncMode the
// outputs are queued and reported by OutputCompleteEvent (see PosCommon.RunOutput).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum PrinterStation { None = 0, Journal = 1, Receipt = 2, Slip = 4, TwoReceiptJournal = 0x8003, TwoSlipJournal = 0x8005, TwoSlipReceipt = 0x8006 }

    public enum PrinterSide { Unknown = 0, Side1 = 1, Side2 = 2, Opposite = 3 }

    public enum PageModePrintControl { PageMode = 1, PrintSave = 2, Normal = 3, Cancel = 4 }

    public enum PageModePrintDirection { TopToBottom = 1, BottomToTop = 2, LeftToRight = 3, RightToLeft = 4 }

    public enum BarCodeTextPosition { None = -11, Above = -12, Below = -13 }

    public enum PrinterLogoLocation { Top = 1, Bottom = 2 }

    public enum PrinterTransactionControl { Transaction = 11, Normal = 12 }

    public enum PrintRotation { Normal = 1, Right90 = 257, Left90 = 258, Rotate180 = 259, Barcode = 0x1000, Bitmap = 0x2000 }

    public enum Rotation { Normal = 1, Right90 = 257, Left90 = 258, Rotate180 = 259 }

    public enum MapMode { Dots = 1, Twips = 2, English = 3, Metric = 4 }

    public enum PrinterCartridgeNotify { Disabled = 0, Enabled = 1 }

    public enum PrinterCartridgeStates { Ok = 0, Removed = 1, Empty = 2, NearEnd = 4, Cleaning = 8, Unknown = 0x10000000 }

    public enum PrinterCartridge { Unknown = 0, Black = 1, Other = 2 }

    public enum PrinterErrorLevel { None = 1, Recoverable = 2, Fatal = 3 }

    public class PosPrinter : PosCommon
    {
        private static readonly int[] RotationsSupported = { (int)Rotation.Normal, (int)Rotation.Right90, (int)Rotation.Left90, (int)Rotation.Rotate180 };

        private readonly Dictionary<PrinterStation, StationState> stations = new Dictionary<PrinterStation, StationState>
        {
            { PrinterStation.Journal, new StationState(42, new[] { 42 }) },
            { PrinterStation.Receipt, new StationState(42, new[] { 42, 56 }) },
            { PrinterStation.Slip, new StationState(60, new[] { 60, 80 }) },
        };
        private readonly Dictionary<int, string> bitmaps = new Dictionary<int, string>();
        private readonly List<string> page = new List<string>();
        private bool pageMode, slipInserting, slipRemoving;
        private string topLogo = "", bottomLogo = "";
        private int characterSet = (int)CharacterSetCapability.Unicode;
        private MapMode mapMode = MapMode.Dots;
        private Rotation rotateSpecial = Rotation.Normal;
        private PrinterCartridgeNotify cartridgeNotify = PrinterCartridgeNotify.Disabled;
        private PrinterCartridge slpCurrentCartridge = PrinterCartridge.Black;
        private PrinterSide slpPrintSide = PrinterSide.Side1;
        private Rectangle pageModePrintArea = new Rectangle(0, 0, 512, 832);
        private PageModePrintDirection pageModePrintDirection = PageModePrintDirection.LeftToRight;
        private PrinterStation pageModeStation = PrinterStation.Receipt;
        private int pageModeHorizontalPosition, pageModeVerticalPosition;
        private bool flagWhenIdle, mapCharacterSet;

        public PosPrinter() : base("POSPrinterSimulator") { }

        #region Capabilities

        public CharacterSetCapability CapCharacterSet { get { VerifyOpen(); return CharacterSetCapability.Unicode; } }
        public bool CapConcurrentJrnRec { get { VerifyOpen(); return true; } }
        public bool CapConcurrentJrnSlp { get { VerifyOpen(); return false; } }
        public bool CapConcurrentRecSlp { get { VerifyOpen(); return false; } }
        public bool CapConcurrentPageMode { get { VerifyOpen(); return false; } }
        public bool CapCoverSensor { get { VerifyOpen(); return true; } }
        public bool CapMapCharacterSet { get { VerifyOpen(); return true; } }
        public bool CapTransaction { get { VerifyOpen(); return true; } }

        public bool CapJrnPresent { get { VerifyOpen(); return true; } }
        public bool CapJrn2Color { get { VerifyOpen(); return false; } }
        public bool CapJrnBold { get { VerifyOpen(); return true; } }
        public bool CapJrnDhigh { get { VerifyOpen(); return true; } }
        public bool CapJrnDwide { get { VerifyOpen(); return true; } }
        public bool CapJrnDwideDhigh { get { VerifyOpen(); return true; } }
        public bool CapJrnEmptySensor { get { VerifyOpen(); return true; } }
        public bool CapJrnItalic { get { VerifyOpen(); return false; } }
        public bool CapJrnNearEndSensor { get { VerifyOpen(); return true; } }
        public bool CapJrnUnderline { get { VerifyOpen(); return true; } }
        public int CapJrnCartridgeSensor { get { VerifyOpen(); return 0; } }
        public int CapJrnColor { get { VerifyOpen(); return 1; } }

        public bool CapRecPresent { get { VerifyOpen(); return true; } }
        public bool CapRec2Color { get { VerifyOpen(); return false; } }
        public bool CapRecBarCode { get { VerifyOpen(); return true; } }
        public bool CapRecBitmap { get { VerifyOpen(); return true; } }
        public bool CapRecBold { get { VerifyOpen(); return true; } }
        public bool CapRecDhigh { get { VerifyOpen(); return true; } }
        public bool CapRecDwide { get { VerifyOpen(); return true; } }
        public bool CapRecDwideDhigh { get { VerifyOpen(); return true; } }
        public bool CapRecEmptySensor { get { VerifyOpen(); return true; } }
        public bool CapRecItalic { get { VerifyOpen(); return false; } }
        public bool CapRecLeft90 { get { VerifyOpen(); return true; } }
        public bool CapRecNearEndSensor { get { VerifyOpen(); return true; } }
        public bool CapRecPapercut { get { VerifyOpen(); return true; } }
        public bool CapRecRight90 { get { VerifyOpen(); return true; } }
        public bool CapRecRotate180 { get { VerifyOpen(); return true; } }
        public bool CapRecStamp { get { VerifyOpen(); return false; } }
        public bool CapRecUnderline { get { VerifyOpen(); return true; } }
        public bool CapRecPageMode { get { VerifyOpen(); return true; } }
        public int CapRecCartridgeSensor { get { VerifyOpen(); return 0; } }
        public int CapRecColor { get { VerifyOpen(); return 1; } }
        public int CapRecMarkFeed { get { VerifyOpen(); return 0; } }

        public bool CapSlpPresent { get { VerifyOpen(); return true; } }
        public bool CapSlpFullslip { get { VerifyOpen(); return false; } }
        public bool CapSlp2Color { get { VerifyOpen(); return false; } }
        public bool CapSlpBarCode { get { VerifyOpen(); return false; } }
        public bool CapSlpBitmap { get { VerifyOpen(); return false; } }
        public bool CapSlpBold { get { VerifyOpen(); return true; } }
        public bool CapSlpDhigh { get { VerifyOpen(); return true; } }
        public bool CapSlpDwide { get { VerifyOpen(); return true; } }
        public bool CapSlpDwideDhigh { get { VerifyOpen(); return true; } }
        public bool CapSlpEmptySensor { get { VerifyOpen(); return true; } }
        public bool CapSlpItalic { get { VerifyOpen(); return false; } }
        public bool CapSlpLeft90 { get { VerifyOpen(); return false; } }
        public bool CapSlpNearEndSensor { get { VerifyOpen(); return true; } }
        public bool CapSlpRight90 { get { VerifyOpen(); return false; } }
        public bool CapSlpRotate180 { get { VerifyOpen(); return false; } }
        public bool CapSlpUnderline { get { VerifyOpen(); return true; } }
        public bool CapSlpBothSidesPrint { get { VerifyOpen(); return true; } }
        public bool CapSlpPageMode { get { VerifyOpen(); return false; } }
        public int CapSlpCartridgeSensor { get { VerifyOpen(); return 0; } }
        public int CapSlpColor { get { VerifyOpen(); return 1; } }

        #endregion

        #region Properties

        public PrinterCartridgeNotify CartridgeNotify
        {
            get { VerifyOpen(); return cartridgeNotify; }
            set { VerifyOpen(); cartridgeNotify = value; }
        }

        public int CharacterSet
        {
            get { VerifyOpen(); return characterSet; }
            set
            {
                VerifyEnabled();
                if (!CharacterSetList.Contains(value)) throw Illegal("Unsupported character set " + value + ".");
                characterSet = value;
            }
        }

        public int[] CharacterSetList { get { VerifyOpen(); return new[] { (int)CharacterSetCapability.Unicode, (int)CharacterSetCapability.Ascii }; } }

        public string[] FontTypefaceList { get { VerifyOpen(); return new string[0]; } }

        /// <summary>
        /// CoverOpen, the Empty and NearEnd properties, the cartridge states and the three Error
        /// properties give fixed values: the cover never opens, paper never runs out and no error
        /// is ever recorded, where a real service reports its sensors and its last error.
        /// </summary>
        public bool CoverOpen { get { VerifyEnabled(); return false; } }

        public PrinterErrorLevel ErrorLevel { get { VerifyOpen(); return PrinterErrorLevel.None; } }

        public PrinterStation ErrorStation { get { VerifyOpen(); return PrinterStation.None; } }

        public string ErrorString { get { VerifyOpen(); return ""; } }

        /// <summary>
        /// The flag is only stored; no StatusUpdateEvent is raised when output goes idle, whereas
        /// UnifiedPOS raises the idle status update and then clears the flag.
        /// </summary>
        public bool FlagWhenIdle
        {
            get { VerifyOpen(); return flagWhenIdle; }
            set { VerifyOpen(); flagWhenIdle = value; }
        }

        public bool MapCharacterSet
        {
            get { VerifyOpen(); return mapCharacterSet; }
            set { VerifyOpen(); mapCharacterSet = value; }
        }

        /// <summary>
        /// Only stored: LineHeight, LineSpacing, LineWidth and the page mode values stay in dots
        /// whatever the mode, unlike a real service, which gives them in the units of the chosen
        /// mode.
        /// </summary>
        public MapMode MapMode
        {
            get { VerifyOpen(); return mapMode; }
            set { VerifyOpen(); mapMode = value; }
        }

        public Rotation RotateSpecial
        {
            get { VerifyOpen(); return rotateSpecial; }
            set { VerifyOpen(); rotateSpecial = value; }
        }

        public int JrnLineChars { get { return Get(PrinterStation.Journal).LineChars; } set { SetLineChars(PrinterStation.Journal, value); } }
        public int[] JrnLineCharsList { get { return Get(PrinterStation.Journal).LineCharsList; } }
        public int JrnLineHeight { get { return Get(PrinterStation.Journal).LineHeight; } set { Get(PrinterStation.Journal).LineHeight = value; } }
        public int JrnLineSpacing { get { return Get(PrinterStation.Journal).LineSpacing; } set { Get(PrinterStation.Journal).LineSpacing = value; } }
        public int JrnLineWidth { get { return Get(PrinterStation.Journal).LineWidth; } }
        public bool JrnLetterQuality { get { return Get(PrinterStation.Journal).LetterQuality; } set { Get(PrinterStation.Journal).LetterQuality = value; } }
        public bool JrnEmpty { get { VerifyEnabled(); return false; } }
        public bool JrnNearEnd { get { VerifyEnabled(); return false; } }
        public PrinterCartridgeStates JrnCartridgeState { get { VerifyOpen(); return PrinterCartridgeStates.Ok; } }
        public int JrnCurrentCartridge { get { return Get(PrinterStation.Journal).CurrentCartridge; } set { Get(PrinterStation.Journal).CurrentCartridge = value; } }

        public int RecLineChars { get { return Get(PrinterStation.Receipt).LineChars; } set { SetLineChars(PrinterStation.Receipt, value); } }
        public int[] RecLineCharsList { get { return Get(PrinterStation.Receipt).LineCharsList; } }
        public int RecLineHeight { get { return Get(PrinterStation.Receipt).LineHeight; } set { Get(PrinterStation.Receipt).LineHeight = value; } }
        public int RecLineSpacing { get { return Get(PrinterStation.Receipt).LineSpacing; } set { Get(PrinterStation.Receipt).LineSpacing = value; } }
        public int RecLineWidth { get { return Get(PrinterStation.Receipt).LineWidth; } }
        public bool RecLetterQuality { get { return Get(PrinterStation.Receipt).LetterQuality; } set { Get(PrinterStation.Receipt).LetterQuality = value; } }
        public bool RecEmpty { get { VerifyEnabled(); return false; } }
        public bool RecNearEnd { get { VerifyEnabled(); return false; } }
        public int RecSidewaysMaxLines { get { VerifyOpen(); return 20; } }
        public int RecSidewaysMaxChars { get { VerifyOpen(); return 70; } }
        public int RecLinesToPaperCut { get { VerifyOpen(); return 4; } }
        public int[] RecBarCodeRotationList { get { VerifyOpen(); return RotationsSupported; } }
        public int[] RecBitmapRotationList { get { VerifyOpen(); return RotationsSupported; } }
        public PrinterCartridgeStates RecCartridgeState { get { VerifyOpen(); return PrinterCartridgeStates.Ok; } }
        public int RecCurrentCartridge { get { return Get(PrinterStation.Receipt).CurrentCartridge; } set { Get(PrinterStation.Receipt).CurrentCartridge = value; } }

        public int SlpLineChars { get { return Get(PrinterStation.Slip).LineChars; } set { SetLineChars(PrinterStation.Slip, value); } }
        public int[] SlpLineCharsList { get { return Get(PrinterStation.Slip).LineCharsList; } }
        public int SlpLineHeight { get { return Get(PrinterStation.Slip).LineHeight; } set { Get(PrinterStation.Slip).LineHeight = value; } }
        public int SlpLineSpacing { get { return Get(PrinterStation.Slip).LineSpacing; } set { Get(PrinterStation.Slip).LineSpacing = value; } }
        public int SlpLineWidth { get { return Get(PrinterStation.Slip).LineWidth; } }
        public bool SlpLetterQuality { get { return Get(PrinterStation.Slip).LetterQuality; } set { Get(PrinterStation.Slip).LetterQuality = value; } }
        public bool SlpEmpty { get { VerifyEnabled(); return false; } }
        public bool SlpNearEnd { get { VerifyEnabled(); return false; } }
        public int SlpSidewaysMaxLines { get { VerifyOpen(); return 0; } }
        public int SlpSidewaysMaxChars { get { VerifyOpen(); return 0; } }
        public int SlpMaxLines { get { VerifyOpen(); return 0; } }
        public int SlpLinesNearEndToEnd { get { VerifyOpen(); return 0; } }
        public int[] SlpBarCodeRotationList { get { VerifyOpen(); return new int[0]; } }
        public int[] SlpBitmapRotationList { get { VerifyOpen(); return new int[0]; } }
        public PrinterCartridgeStates SlpCartridgeState { get { VerifyOpen(); return PrinterCartridgeStates.Ok; } }
        public PrinterSide SlpPrintSide { get { VerifyOpen(); return slpPrintSide; } }

        public PrinterCartridge SlpCurrentCartridge
        {
            get { VerifyOpen(); return slpCurrentCartridge; }
            set { VerifyOpen(); slpCurrentCartridge = value; }
        }

        public Point PageModeArea { get { VerifyOpen(); return new Point(512, 832); } }

        public int PageModeDescriptor { get { VerifyOpen(); return 3; } }

        public Rectangle PageModePrintArea
        {
            get { VerifyOpen(); return pageModePrintArea; }
            set
            {
                VerifyOpen();
                if (value.X < 0 || value.Y < 0 || value.Right > PageModeArea.X || value.Bottom > PageModeArea.Y) throw Illegal("The print area lies outside PageModeArea.");
                pageModePrintArea = value;
            }
        }

        public PageModePrintDirection PageModePrintDirection
        {
            get { VerifyOpen(); return pageModePrintDirection; }
            set { VerifyOpen(); pageModePrintDirection = value; }
        }

        public PrinterStation PageModeStation
        {
            get { VerifyOpen(); return pageModeStation; }
            set
            {
                VerifyOpen();
                if (value != PrinterStation.Receipt) throw Illegal("Only the receipt station has a page mode.");
                pageModeStation = value;
            }
        }

        public int PageModeHorizontalPosition
        {
            get { VerifyOpen(); return pageModeHorizontalPosition; }
            set { VerifyOpen(); pageModeHorizontalPosition = value; }
        }

        public int PageModeVerticalPosition
        {
            get { VerifyOpen(); return pageModeVerticalPosition; }
            set { VerifyOpen(); pageModeVerticalPosition = value; }
        }

        #endregion

        #region Printing

        public void PrintNormal(PrinterStation station, string data)
        {
            Print(station, data);
        }

        public void PrintTwoNormal(PrinterStation stations, string data1, string data2)
        {
            VerifyEnabled();
            PrinterStation first, second;
            switch (stations)
            {
                case PrinterStation.TwoReceiptJournal: first = PrinterStation.Journal; second = PrinterStation.Receipt; break;
                case PrinterStation.TwoSlipJournal: first = PrinterStation.Journal; second = PrinterStation.Slip; break;
                case PrinterStation.TwoSlipReceipt: first = PrinterStation.Receipt; second = PrinterStation.Slip; break;
                default: throw Illegal("PrintTwoNormal takes a pair of stations.");
            }
            // An empty second string prints the first one on both stations.
            string secondData = string.IsNullOrEmpty(data2) ? data1 : data2;
            Output(first, Lines(first, data1).Concat(Lines(second, secondData)).ToList());
        }

        public void PrintImmediate(PrinterStation station, string data)
        {
            VerifyEnabled();
            Station(station);
            foreach (string line in Lines(station, data)) WriteOutput(line);
        }

        /// <summary>
        /// Checks only the station and that data is present; any symbology, height, width and
        /// alignment are accepted and echoed as text, while a real service rejects values the
        /// printer cannot print.
        /// </summary>
        public void PrintBarCode(PrinterStation station, string data, int symbology, int height, int width, int alignment, BarCodeTextPosition textPosition)
        {
            VerifyEnabled();
            if (station != PrinterStation.Receipt) throw Illegal("Only the receipt station prints bar codes.");
            if (string.IsNullOrEmpty(data)) throw Illegal("No bar code data.");
            Output(station, new List<string> { string.Format("{0}: [bar code symbology={1} height={2} width={3} alignment={4} text={5}] {6}", station, symbology, height, width, alignment, textPosition, data) });
        }

        /// <summary>
        /// Any existing file passes, whatever its format, and only its byte length is written; a
        /// real service loads the image and rejects a file it cannot print as a bitmap.
        /// </summary>
        public void PrintBitmap(PrinterStation station, string fileName, int width, int alignment)
        {
            VerifyEnabled();
            if (station != PrinterStation.Receipt) throw Illegal("Only the receipt station prints bitmaps.");
            if (!File.Exists(fileName)) throw new PosControlException("No bitmap file: " + fileName, ErrorCode.NoExist);
            Output(station, new List<string> { string.Format("{0}: [bitmap {1} bytes width={2} alignment={3}]", station, new FileInfo(fileName).Length, width, alignment) });
        }

        public void PrintMemoryBitmap(PrinterStation station, Bitmap data, int width, int alignment)
        {
            VerifyEnabled();
            if (station != PrinterStation.Receipt) throw Illegal("Only the receipt station prints bitmaps.");
            Output(station, new List<string> { string.Format("{0}: [bitmap {1}x{2} pixels width={3} alignment={4}]", station, data.Width, data.Height, width, alignment) });
        }

        public void SetBitmap(int bitmapNumber, PrinterStation station, string fileName, int width, int alignment)
        {
            VerifyEnabled();
            Station(station);
            if (bitmapNumber < 1 || bitmapNumber > 20) throw Illegal("Bitmap numbers run from 1 to 20.");
            if (!File.Exists(fileName)) throw new PosControlException("No bitmap file: " + fileName, ErrorCode.NoExist);
            bitmaps[bitmapNumber] = string.Format("[bitmap {0} bytes width={1} alignment={2}]", new FileInfo(fileName).Length, width, alignment);
        }

        public void SetLogo(PrinterLogoLocation location, string data)
        {
            VerifyEnabled();
            if (location == PrinterLogoLocation.Top) topLogo = data ?? ""; else bottomLogo = data ?? "";
        }

        public void CutPaper(int percentage)
        {
            VerifyEnabled();
            if (percentage < 0 || percentage > 100) throw Illegal("The cut percentage runs from 0 to 100.");
            Output(PrinterStation.Receipt, new List<string> { "Receipt: [cut " + percentage + "%]" });
        }

        public void MarkFeed(int type)
        {
            VerifyEnabled();
            throw Illegal("The simulated receipt has no mark sensed paper (CapRecMarkFeed is 0).");
        }

        /// <summary>
        /// Writes a marker line and nothing else: later prints are neither rotated nor buffered,
        /// and no capability is checked, so the slip accepts rotations its Cap properties deny,
        /// unlike UnifiedPOS, where the rotation holds for the following prints until RotatePrint
        /// with Normal.
        /// </summary>
        public void RotatePrint(PrinterStation station, PrintRotation rotation)
        {
            VerifyEnabled();
            Station(station);
            Output(station, new List<string> { station + ": [rotate " + rotation + "]" });
        }

        public void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            VerifyEnabled();
            StationState state = Station(station);
            if (control == PrinterTransactionControl.Transaction)
            {
                state.Transaction = new List<string>();
                return;
            }
            if (state.Transaction == null) throw Illegal("No transaction is open on " + station + ".");
            List<string> lines = state.Transaction;
            state.Transaction = null;
            Output(station, lines);
        }

        /// <summary>
        /// Only null data is refused; escape sequences are not checked against the station, whereas
        /// a real service reports sequences the station cannot print as Illegal.
        /// </summary>
        public void ValidateData(PrinterStation station, string data)
        {
            VerifyEnabled();
            Station(station);
            if (data == null) throw Illegal("No data.");
        }

        public void ClearPrintArea()
        {
            VerifyEnabled();
            if (!pageMode) throw Illegal("The printer is not in page mode.");
            page.Clear();
        }

        public void PageModePrint(PageModePrintControl control)
        {
            VerifyEnabled();
            switch (control)
            {
                case PageModePrintControl.PageMode:
                    if (pageMode) throw Illegal("The printer is already in page mode.");
                    pageMode = true;
                    page.Clear();
                    break;
                case PageModePrintControl.Cancel:
                    pageMode = false;
                    page.Clear();
                    break;
                default:
                    if (!pageMode) throw Illegal("The printer is not in page mode.");
                    List<string> lines = page.ToList();
                    if (control == PageModePrintControl.Normal)
                    {
                        pageMode = false;
                        page.Clear();
                    }
                    RunOutput(() => { foreach (string line in lines) WriteOutput(line); });
                    break;
            }
        }

        public void ChangePrintSide(PrinterSide side)
        {
            VerifyEnabled();
            if (side == PrinterSide.Opposite) slpPrintSide = slpPrintSide == PrinterSide.Side1 ? PrinterSide.Side2 : PrinterSide.Side1;
            else if (side == PrinterSide.Side1 || side == PrinterSide.Side2) slpPrintSide = side;
            else throw Illegal("Unknown print side.");
            WriteOutput("Slip: [print side " + slpPrintSide + "]");
        }

        /// <summary>
        /// Returns at once and ignores the timeout; a real service waits for a slip until the
        /// timeout runs out and can fail with Timeout. EndInsertion here needs only this flag to be
        /// set.
        /// </summary>
        public void BeginInsertion(int timeout)
        {
            VerifyEnabled();
            slipInserting = true;
        }

        public void EndInsertion()
        {
            VerifyEnabled();
            if (!slipInserting) throw Illegal("BeginInsertion was not called.");
            slipInserting = false;
            WriteOutput("Slip: [inserted]");
        }

        /// <summary>
        /// Like BeginInsertion, the timeout is ignored and nothing waits for the slip to be taken
        /// out.
        /// </summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            slipRemoving = true;
        }

        public void EndRemoval()
        {
            VerifyEnabled();
            if (!slipRemoving) throw Illegal("BeginRemoval was not called.");
            slipRemoving = false;
            WriteOutput("Slip: [removed]");
        }

        #endregion

        #region Helpers

        private static PosControlException Illegal(string message)
        {
            return new PosControlException(message, ErrorCode.Illegal);
        }

        private StationState Station(PrinterStation station)
        {
            StationState state;
            if (!stations.TryGetValue(station, out state)) throw Illegal("No such station: " + station + ".");
            return state;
        }

        private StationState Get(PrinterStation station)
        {
            VerifyOpen();
            return stations[station];
        }

        private void SetLineChars(PrinterStation station, int value)
        {
            VerifyEnabled();
            StationState state = stations[station];
            if (value <= 0 || value > state.LineCharsList.Max()) throw Illegal("Line chars out of range: " + value + ".");
            state.LineChars = value;
        }

        private void Print(PrinterStation station, string data)
        {
            VerifyEnabled();
            Station(station);
            Output(station, Lines(station, data));
        }

        /// <summary>Prints lines now, or in AsyncMode queued; in a transaction or in page mode they are held.</summary>
        private void Output(PrinterStation station, List<string> lines)
        {
            StationState state;
            if (stations.TryGetValue(station, out state) && state.Transaction != null)
            {
                state.Transaction.AddRange(lines);
                return;
            }
            if (pageMode && station == pageModeStation)
            {
                page.AddRange(lines);
                return;
            }
            RunOutput(() => { foreach (string line in lines) WriteOutput(line); });
        }

        /// <summary>One output line per printed line; ESC|bL and ESC|tL print the logos set by SetLogo.</summary>
        private List<string> Lines(PrinterStation station, string data)
        {
            // Only the logo sequences here and the stored bitmap sequences in BitmapsIn are
            // replaced; every other escape sequence, such as bold or centring, passes into the
            // output text as it stands rather than being interpreted.
            string text = (data ?? "").Replace("\u001b|tL", topLogo).Replace("\u001b|bL", bottomLogo).Replace("\r\n", "\n");
            List<string> lines = text.Split('\n').ToList();
            if (lines.Count > 1 && lines[lines.Count - 1] == "") lines.RemoveAt(lines.Count - 1);
            return lines.Select(l => station + ": " + BitmapsIn(l)).ToList();
        }

        /// <summary>ESC|&lt;n&gt;B prints bitmap n stored by SetBitmap.</summary>
        private string BitmapsIn(string line)
        {
            foreach (KeyValuePair<int, string> bitmap in bitmaps)
            {
                line = line.Replace("\u001b|" + bitmap.Key + "B", bitmap.Value);
            }
            return line;
        }

        private class StationState
        {
            public StationState(int lineChars, int[] lineCharsList)
            {
                LineChars = lineChars;
                LineCharsList = lineCharsList;
            }

            public int LineChars;
            public int[] LineCharsList;
            public int LineHeight = 24;
            public int LineSpacing = 30;
            public int LineWidth = 512;
            public bool LetterQuality;
            public int CurrentCartridge = 1;
            public List<string> Transaction;
        }

        #endregion
    }
}
