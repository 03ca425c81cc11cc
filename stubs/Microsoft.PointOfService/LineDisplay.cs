// Stand-in for Microsoft POS for .NET's LineDisplay (Microsoft.PointOfService.LineDisplay) as a
// simulated device, "LineDisplaySimulator": it drives no display. It keeps the text of its windows in
// memory (window 0 is the whole display, in the rows and columns of the screen mode) and appends each
// display operation it is told to simulator/LineDisplay.out. Enum values follow the UnifiedPOS
// constants.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum DisplayBlink { None = 0, All = 1, Each = 2 }

    public enum DisplayReadBack { None = 0, Single = 1 }

    public enum DisplayReverse { None = 0, All = 1, Each = 2 }

    public enum DisplayMarqueeFormat { Walk = 0, Place = 1 }

    public enum DisplayMarqueeType { None = 0, Up = 1, Down = 2, Left = 3, Right = 4, Init = 5 }

    public enum DisplayTextMode { Normal = 0, Blink = 1, Reverse = 2, BlinkReverse = 3 }

    public enum DisplayScrollText { Up = 1, Down = 2, Left = 3, Right = 4 }

    public enum DisplaySetDescriptor { Off = 0, On = 1, Blink = 2 }

    [Flags]
    public enum DisplayCursors { None = 0, Fixed = 1, Block = 2, HalfBlock = 4, Underline = 8, Reverse = 16, Other = 32, Blink = 64 }

    public class RangeOfCharacters
    {
        public RangeOfCharacters(int from, int to)
        {
            From = from;
            To = to;
        }

        public int From { get; private set; }

        public int To { get; private set; }
    }

    public class DisplayScreenMode
    {
        public DisplayScreenMode(int rows, int columns, string fontName, int graphicVerticalResolution, int graphicHorizontalResolution)
        {
            Rows = rows;
            Columns = columns;
            FontName = fontName;
            GraphicVerticalResolution = graphicVerticalResolution;
            GraphicHorizontalResolution = graphicHorizontalResolution;
        }

        public int Rows { get; private set; }

        public int Columns { get; private set; }

        public string FontName { get; private set; }

        public int GraphicVerticalResolution { get; private set; }

        public int GraphicHorizontalResolution { get; private set; }
    }

    public class LineDisplay : PosCommon, ILegacyControlObject
    {
        private static readonly DisplayScreenMode[] Modes =
        {
            new DisplayScreenMode(2, 20, "5x7", 16, 100), new DisplayScreenMode(4, 20, "5x7", 32, 100),
        };
        private static readonly int[] CharacterSets = { 997, 998 };
        private static readonly RangeOfCharacters[] GlyphCodes = { new RangeOfCharacters(0xE0, 0xEF) };
        private const DisplayCursors CursorTypes = DisplayCursors.Fixed | DisplayCursors.Block | DisplayCursors.Underline;

        private readonly List<Window> windows = new List<Window>();
        private int screenMode, currentWindow, blinkRate = 500, characterSet = 998, brightness = 100;
        private int interCharacterWait, marqueeUnitWait, marqueeRepeatWait;
        private bool cursorUpdate = true, mapCharacterSet = true;
        private DisplayCursors cursorType = DisplayCursors.Fixed;
        private DisplayMarqueeFormat marqueeFormat = DisplayMarqueeFormat.Walk;
        private DisplayMarqueeType marqueeType = DisplayMarqueeType.None;
        private BinaryConversion binaryConversion = BinaryConversion.None;

        public LineDisplay() : base("LineDisplaySimulator")
        {
            windows.Add(new Window(0, 0, Mode.Rows, Mode.Columns, Mode.Rows, Mode.Columns));
        }

        #region Capabilities

        public DisplayBlink CapBlink { get { VerifyOpen(); return DisplayBlink.Each; } }

        public bool CapBitmap { get { VerifyOpen(); return true; } }

        public bool CapBlinkRate { get { VerifyOpen(); return true; } }

        public bool CapBrightness { get { VerifyOpen(); return true; } }

        public CharacterSetCapability CapCharacterSet { get { VerifyOpen(); return CharacterSetCapability.Ascii; } }

        public DisplayCursors CapCursorType { get { VerifyOpen(); return CursorTypes; } }

        public bool CapCustomGlyph { get { VerifyOpen(); return true; } }

        public bool CapDescriptors { get { VerifyOpen(); return true; } }

        public bool CapHMarquee { get { VerifyOpen(); return true; } }

        public bool CapICharWait { get { VerifyOpen(); return true; } }

        public bool CapMapCharacterSet { get { VerifyOpen(); return true; } }

        public DisplayReadBack CapReadBack { get { VerifyOpen(); return DisplayReadBack.Single; } }

        public DisplayReverse CapReverse { get { VerifyOpen(); return DisplayReverse.Each; } }

        public bool CapScreenMode { get { VerifyOpen(); return true; } }

        public bool CapVMarquee { get { VerifyOpen(); return true; } }

        #endregion

        #region Properties

        public BinaryConversion BinaryConversion
        {
            get { VerifyOpen(); return binaryConversion; }
            set { VerifyOpen(); binaryConversion = value; }
        }

        public int BlinkRate
        {
            get { VerifyOpen(); return blinkRate; }
            set { VerifyEnabled(); Check(value > 0, "BlinkRate"); blinkRate = value; }
        }

        public int CharacterSet
        {
            get { VerifyOpen(); return characterSet; }
            set { VerifyEnabled(); Check(CharacterSets.Contains(value), "CharacterSet"); characterSet = value; }
        }

        public int[] CharacterSetList { get { VerifyOpen(); return (int[])CharacterSets.Clone(); } }

        public int Columns { get { VerifyOpen(); return Current.Columns; } }

        public int Rows { get { VerifyOpen(); return Current.Rows; } }

        public int CurrentWindow
        {
            get { VerifyOpen(); return currentWindow; }
            set { VerifyEnabled(); Check(value >= 0 && value < windows.Count, "CurrentWindow"); currentWindow = value; }
        }

        public int CursorColumn
        {
            get { VerifyOpen(); return Current.CursorColumn; }
            set { VerifyEnabled(); Check(value >= 0 && value <= Current.Columns, "CursorColumn"); Current.CursorColumn = value; }
        }

        public int CursorRow
        {
            get { VerifyOpen(); return Current.CursorRow; }
            set { VerifyEnabled(); Check(value >= 0 && value < Current.Rows, "CursorRow"); Current.CursorRow = value; }
        }

        public DisplayCursors CursorType
        {
            get { VerifyOpen(); return cursorType; }
            set { VerifyEnabled(); Check(value == DisplayCursors.None || (value & ~CursorTypes) == 0 && ((int)value & ((int)value - 1)) == 0, "CursorType"); cursorType = value; }
        }

        public bool CursorUpdate
        {
            get { VerifyOpen(); return cursorUpdate; }
            set { VerifyEnabled(); cursorUpdate = value; }
        }

        public RangeOfCharacters[] CustomGlyphList { get { VerifyOpen(); return (RangeOfCharacters[])GlyphCodes.Clone(); } }

        public int DeviceBrightness
        {
            get { VerifyOpen(); return brightness; }
            set
            {
                VerifyEnabled();
                Check(value >= 0 && value <= 100, "DeviceBrightness");
                brightness = value;
                WriteOutput("DeviceBrightness " + value);
            }
        }

        public int DeviceColumns { get { VerifyOpen(); return Mode.Columns; } }

        public int DeviceRows { get { VerifyOpen(); return Mode.Rows; } }

        public int DeviceDescriptors { get { VerifyOpen(); return 8; } }

        public int DeviceWindows { get { VerifyOpen(); return 4; } }

        public int GlyphHeight { get { VerifyOpen(); return 7; } }

        public int GlyphWidth { get { VerifyOpen(); return 5; } }

        /// <summary>
        /// The value is only stored: DisplayText and DisplayTextAt write their whole string at
        /// once. UnifiedPOS has a positive InterCharacterWait put the characters on the display one
        /// at a time, that many milliseconds apart.
        /// </summary>
        public int InterCharacterWait
        {
            get { VerifyOpen(); return interCharacterWait; }
            set { VerifyEnabled(); Check(value >= 0, "InterCharacterWait"); interCharacterWait = value; }
        }

        public bool MapCharacterSet
        {
            get { VerifyOpen(); return mapCharacterSet; }
            set { VerifyEnabled(); mapCharacterSet = value; }
        }

        public DisplayMarqueeFormat MarqueeFormat
        {
            get { VerifyOpen(); return marqueeFormat; }
            set { VerifyEnabled(); marqueeFormat = value; }
        }

        public int MarqueeRepeatWait
        {
            get { VerifyOpen(); return marqueeRepeatWait; }
            set { VerifyEnabled(); Check(value >= 0, "MarqueeRepeatWait"); marqueeRepeatWait = value; }
        }

        /// <summary>
        /// The marquee settings are only stored: setting MarqueeType moves no text. In UnifiedPOS,
        /// a value other than None initializes or starts a marquee in the current window.
        /// </summary>
        public DisplayMarqueeType MarqueeType
        {
            get { VerifyOpen(); return marqueeType; }
            set { VerifyEnabled(); marqueeType = value; }
        }

        public int MarqueeUnitWait
        {
            get { VerifyOpen(); return marqueeUnitWait; }
            set { VerifyEnabled(); Check(value >= 0, "MarqueeUnitWait"); marqueeUnitWait = value; }
        }

        public int MaximumX { get { VerifyOpen(); return Mode.GraphicHorizontalResolution - 1; } }

        public int MaximumY { get { VerifyOpen(); return Mode.GraphicVerticalResolution - 1; } }

        /// <summary>n selects the nth mode of ScreenModeList, 0 the default (the first); set only while claimed and disabled.</summary>
        public int ScreenMode
        {
            get { VerifyOpen(); return screenMode; }
            set
            {
                VerifyClaimed();
                Check(!DeviceEnabled && value >= 0 && value <= Modes.Length, "ScreenMode");
                screenMode = value;
                windows.Clear();
                windows.Add(new Window(0, 0, DeviceRows, DeviceColumns, DeviceRows, DeviceColumns));
                currentWindow = 0;
            }
        }

        public DisplayScreenMode[] ScreenModeList { get { VerifyOpen(); return (DisplayScreenMode[])Modes.Clone(); } }

        #endregion

        #region Methods

        public void ClearText()
        {
            VerifyEnabled();
            Current.Clear();
            WriteOutput("ClearText Window=" + currentWindow);
        }

        /// <summary>
        /// The attribute reaches only the output line; the window text kept in memory holds no
        /// blink or reverse state. ReadCharacterAtCursor therefore returns the bare character
        /// whatever the attribute was.
        /// </summary>
        public void DisplayText(string data, DisplayTextMode attribute)
        {
            VerifyEnabled();
            WriteOutput(string.Format("DisplayText Window={0} Row={1} Column={2} Attribute={3} Data={4}",
                currentWindow, Current.CursorRow, Current.CursorColumn, attribute, data));
            Current.Put(data, cursorUpdate);
        }

        public void DisplayTextAt(int row, int column, string data, DisplayTextMode attribute)
        {
            VerifyEnabled();
            Check(row >= 0 && row < Current.Rows && column >= 0 && column < Current.Columns, "Row/Column");
            WriteOutput(string.Format("DisplayTextAt Window={0} Row={1} Column={2} Attribute={3} Data={4}",
                currentWindow, row, column, attribute, data));
            Current.CursorRow = row;
            Current.CursorColumn = column;
            Current.Put(data, cursorUpdate);
        }

        public void ScrollText(DisplayScrollText direction, int units)
        {
            VerifyEnabled();
            Check(units > 0 && Enum.IsDefined(typeof(DisplayScrollText), direction), "ScrollText");
            Current.Scroll(direction, units);
            WriteOutput(string.Format("ScrollText Window={0} {1} {2}", currentWindow, direction, units));
        }

        /// <summary>
        /// Descriptors are not kept in memory. ClearDescriptors and SetDescriptor only write their
        /// call to the output file, so nothing can read back a descriptor's state.
        /// </summary>
        public void ClearDescriptors()
        {
            VerifyEnabled();
            WriteOutput("ClearDescriptors");
        }

        public void SetDescriptor(int descriptor, DisplaySetDescriptor attribute)
        {
            VerifyEnabled();
            Check(descriptor >= 0 && descriptor < DeviceDescriptors && Enum.IsDefined(typeof(DisplaySetDescriptor), attribute), "SetDescriptor");
            WriteOutput(string.Format("SetDescriptor {0} {1}", descriptor, attribute));
        }

        public void CreateWindow(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int windowHeight, int windowWidth)
        {
            VerifyEnabled();
            Check(windows.Count <= DeviceWindows && viewportRow >= 0 && viewportColumn >= 0 && viewportHeight > 0 && viewportWidth > 0
                && viewportRow + viewportHeight <= DeviceRows && viewportColumn + viewportWidth <= DeviceColumns
                && windowHeight >= viewportHeight && windowWidth >= viewportWidth, "CreateWindow");
            windows.Add(new Window(viewportRow, viewportColumn, viewportHeight, viewportWidth, windowHeight, windowWidth));
            currentWindow = windows.Count - 1;
            WriteOutput(string.Format("CreateWindow {0} Viewport={1},{2} {3}x{4} Window={5}x{6}", currentWindow,
                viewportRow, viewportColumn, viewportHeight, viewportWidth, windowHeight, windowWidth));
        }

        public void DestroyWindow()
        {
            VerifyEnabled();
            Check(currentWindow != 0, "DestroyWindow");
            WriteOutput("DestroyWindow " + currentWindow);
            windows.RemoveAt(currentWindow);
            currentWindow = 0;
        }

        public void RefreshWindow(int window)
        {
            VerifyEnabled();
            Check(window >= 0 && window < windows.Count, "RefreshWindow");
            currentWindow = window;
            WriteOutput("RefreshWindow " + window);
        }

        public void DefineGlyph(int glyphCode, byte[] glyph)
        {
            VerifyEnabled();
            Check(GlyphCodes.Any(r => glyphCode >= r.From && glyphCode <= r.To) && glyph != null, "DefineGlyph");
            WriteOutput(string.Format("DefineGlyph {0} {1}", glyphCode, BitConverter.ToString(glyph)));
        }

        public int ReadCharacterAtCursor()
        {
            VerifyEnabled();
            return Current.CharacterAtCursor();
        }

        public void DisplayBitmap(string fileName, int width, int alignmentX, int alignmentY)
        {
            VerifyEnabled();
            if (!File.Exists(fileName)) throw new PosControlException("No bitmap file: " + fileName, ErrorCode.NoExist);
            WriteOutput(string.Format("DisplayBitmap {0} bytes Width={1} AlignmentX={2} AlignmentY={3}",
                new FileInfo(fileName).Length, width, alignmentX, alignmentY));
        }

        /// <summary>
        /// No file is checked or read here, unlike DisplayBitmap above: any name, including one
        /// that does not exist, is only written out. UnifiedPOS reports a missing bitmap file as an
        /// error.
        /// </summary>
        public void SetBitmap(int bitmapNumber, string fileName, int width, int alignmentX, int alignmentY)
        {
            VerifyEnabled();
            Check(bitmapNumber > 0, "SetBitmap");
            WriteOutput(string.Format("SetBitmap {0} File={1} Width={2} AlignmentX={3} AlignmentY={4}",
                bitmapNumber, fileName, width, alignmentX, alignmentY));
        }

        #endregion

        private DisplayScreenMode Mode
        {
            get { return Modes[Math.Max(screenMode, 1) - 1]; }
        }

        private Window Current
        {
            get { return windows[currentWindow]; }
        }

        private static void Check(bool valid, string what)
        {
            if (!valid) throw new PosControlException("Illegal " + what, ErrorCode.Illegal);
        }

        /// <summary>The text of one window, with its viewport on the display and its cursor.</summary>
        private class Window
        {
            private readonly char[][] text;

            public Window(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int rows, int columns)
            {
                ViewportRow = viewportRow;
                ViewportColumn = viewportColumn;
                ViewportHeight = viewportHeight;
                ViewportWidth = viewportWidth;
                text = Enumerable.Range(0, rows).Select(r => new string(' ', columns).ToCharArray()).ToArray();
            }

            public int ViewportRow, ViewportColumn, ViewportHeight, ViewportWidth, CursorRow, CursorColumn;

            public int Rows { get { return text.Length; } }

            public int Columns { get { return text[0].Length; } }

            public void Clear()
            {
                foreach (char[] row in text) Fill(row, 0, Columns);
                CursorRow = CursorColumn = 0;
            }

            /// <summary>Writes from the cursor on, going on at the start of the next row and scrolling up at the end.</summary>
            public void Put(string data, bool moveCursor)
            {
                int row = CursorRow, column = CursorColumn;
                foreach (char c in data)
                {
                    if (column >= Columns)
                    {
                        column = 0;
                        if (++row >= Rows)
                        {
                            Scroll(DisplayScrollText.Up, 1);
                            row = Rows - 1;
                        }
                    }
                    text[row][column++] = c;
                }
                if (moveCursor)
                {
                    CursorRow = row;
                    CursorColumn = column;
                }
            }

            public void Scroll(DisplayScrollText direction, int units)
            {
                for (int n = 0; n < units; n++)
                {
                    switch (direction)
                    {
                        case DisplayScrollText.Up:
                            for (int r = 0; r < Rows - 1; r++) Array.Copy(text[r + 1], text[r], Columns);
                            Fill(text[Rows - 1], 0, Columns);
                            break;
                        case DisplayScrollText.Down:
                            for (int r = Rows - 1; r > 0; r--) Array.Copy(text[r - 1], text[r], Columns);
                            Fill(text[0], 0, Columns);
                            break;
                        case DisplayScrollText.Left:
                            foreach (char[] row in text)
                            {
                                Array.Copy(row, 1, row, 0, Columns - 1);
                                Fill(row, Columns - 1, 1);
                            }
                            break;
                        case DisplayScrollText.Right:
                            foreach (char[] row in text)
                            {
                                Array.Copy(row, 0, row, 1, Columns - 1);
                                Fill(row, 0, 1);
                            }
                            break;
                    }
                }
            }

            public int CharacterAtCursor()
            {
                return text[CursorRow][Math.Min(CursorColumn, Columns - 1)];
            }

            private static void Fill(char[] row, int start, int count)
            {
                for (int i = start; i < start + count; i++) row[i] = ' ';
            }
        }
    }
}
