/*
 * Defines the value sets for POS printer data, each enum a DataContract in one shared XML
 * namespace so DataContractSerializer can read and write it. Since the wire carries names,
 * renaming a member or changing the namespace changes what peers must send, while changing a
 * number affects only code that converts between an enum and an integer. The enums hold no state
 * and run no code, so they connect to the rest of the program only through the code that
 * serializes or casts them.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    // Members travel by name (EnumMember). Where the provider casts a member straight to the POS for
    // .NET enum of the same name, the numbers are the UnifiedPOS constants that enum uses too.
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum BarCodeTextPosition
    {
        /// <summary>
        /// Negative numbers cause no trouble in messages; only code that casts the value to an
        /// integer sees the sign.
        /// </summary>
        [EnumMember]
        Above = -12,

        [EnumMember]
        Below = -13,

        [EnumMember]
        None = -11
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum BitmapType
    {
        /// <summary>
        /// Bmp is 0, so a BitmapType field that is never assigned reads and serializes as Bmp.
        /// </summary>
        [EnumMember]
        Bmp = 0,

        [EnumMember]
        Gif = 1,

        [EnumMember]
        Jpeg = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum CharacterSetCapability
    {
        /// <summary>
        /// No member is 0, so a field of this type left at its default has no name for
        /// DataContractSerializer to write; assign it before sending.
        /// </summary>
        [EnumMember]
        Alpha = 1,

        [EnumMember]
        Ascii = 998,

        [EnumMember]
        Kana = 10,

        [EnumMember]
        Kanji = 11,

        [EnumMember]
        Unicode = 997
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different = 0,

        [EnumMember]
        Newer = 1,

        [EnumMember]
        Older = 2,

        [EnumMember]
        Same = 3,

        [EnumMember]
        Unknown = 4
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ControlState
    {
        /// <summary>
        /// Busy is 0, so an unset ControlState reads as Busy rather than Closed or Idle.
        /// </summary>
        [EnumMember]
        Busy = 0,

        [EnumMember]
        Closed = 1,

        [EnumMember]
        Error = 2,

        [EnumMember]
        Idle = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorCode
    {
        [EnumMember]
        Busy = 0,

        [EnumMember]
        Claimed = 1,

        [EnumMember]
        Closed = 2,

        [EnumMember]
        Deprecated = 3,

        [EnumMember]
        Disabled = 4,

        [EnumMember]
        Exists = 5,

        [EnumMember]
        Extended = 6,

        [EnumMember]
        Failure = 7,

        [EnumMember]
        Illegal = 8,

        [EnumMember]
        NoExist = 9,

        [EnumMember]
        NoHardware = 10,

        [EnumMember]
        NoService = 11,

        [EnumMember]
        NotClaimed = 12,

        [EnumMember]
        Offline = 13,

        /// <summary>
        /// Success is 14, not 0, and an unset ErrorCode reads as Busy, so test for Success by name
        /// rather than against zero.
        /// </summary>
        [EnumMember]
        Success = 14,

        [EnumMember]
        Timeout = 15
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input = 0,

        [EnumMember]
        InputData = 1,

        [EnumMember]
        Output = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear = 0,

        [EnumMember]
        ContinueInput = 1,

        [EnumMember]
        Retry = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External = 0,

        [EnumMember]
        Interactive = 1,

        [EnumMember]
        Internal = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum MapMode
    {
        /// <summary>
        /// Members in these enums are listed by name, not by number, so Twips (2) comes after
        /// Metric (4); declaration order says nothing about value order.
        /// </summary>
        [EnumMember]
        Dots = 1,

        [EnumMember]
        English = 3,

        [EnumMember]
        Metric = 4,

        [EnumMember]
        Twips = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PageModePrintControl
    {
        /// <summary>
        /// The members use 1 to 4 with no 0, so default(PageModePrintControl) matches none of them.
        /// </summary>
        [EnumMember]
        Cancel = 4,

        [EnumMember]
        Normal = 3,

        [EnumMember]
        PageMode = 1,

        [EnumMember]
        PrintSave = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PageModePrintDirection
    {
        [EnumMember]
        BottomToTop = 2,

        [EnumMember]
        LeftToRight = 3,

        /// <summary>
        /// None is 0, so an unset direction means None.
        /// </summary>
        [EnumMember]
        None = 0,

        [EnumMember]
        RightToLeft = 4,

        [EnumMember]
        TopToBottom = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced = 2,

        [EnumMember]
        None = 0,

        [EnumMember]
        Standard = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PowerState
    {
        /// <summary>
        /// Off is 0, so an unset PowerState reads as Off, not Unknown.
        /// </summary>
        [EnumMember]
        Off = 0,

        [EnumMember]
        Offline = 1,

        [EnumMember]
        OffOffline = 2,

        [EnumMember]
        Online = 3,

        [EnumMember]
        Unknown = 4
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterCartridgeNotify
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterCartridgeStates
    {
        /// <summary>
        /// Apart from Ok at 0, the known states are the distinct powers of two 1, 2, 4 and 8, and
        /// Unknown is 268435456, which is 2 to the 28th.
        /// </summary>
        [EnumMember]
        Cleaning = 8,

        [EnumMember]
        Empty = 2,

        [EnumMember]
        NearEnd = 4,

        [EnumMember]
        Ok = 0,

        [EnumMember]
        Removed = 1,

        [EnumMember]
        Unknown = 268435456
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterErrorLevel
    {
        [EnumMember]
        Fatal = 3,

        /// <summary>
        /// None is 1, not 0, so default(PrinterErrorLevel) matches no member.
        /// </summary>
        [EnumMember]
        None = 1,

        [EnumMember]
        Recoverable = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterLineStyle
    {
        [EnumMember]
        BrokenLine = 3,

        [EnumMember]
        ChainLine = 4,

        [EnumMember]
        DoubleSolidLine = 2,

        [EnumMember]
        SingleSolidLine = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterLogoLocation
    {
        [EnumMember]
        Bottom = 2,

        [EnumMember]
        Top = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterSide
    {
        [EnumMember]
        Opposite = 3,

        [EnumMember]
        Side1 = 1,

        [EnumMember]
        Side2 = 2,

        [EnumMember]
        Unknown = 0
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterStation
    {
        [EnumMember]
        Journal = 1,

        [EnumMember]
        None = 0,

        [EnumMember]
        Receipt = 2,

        [EnumMember]
        Slip = 4,

        /// <summary>
        /// Journal, Receipt and Slip are 1, 2 and 4; each Two member is 32768 plus the sum of the
        /// two stations it names, e.g. TwoReceiptJournal = 32768 + 2 + 1 = 32771 and TwoSlipReceipt
        /// = 32768 + 4 + 2 = 32774.
        /// </summary>
        [EnumMember]
        TwoReceiptJournal = 32771,

        [EnumMember]
        TwoSlipJournal = 32773,

        [EnumMember]
        TwoSlipReceipt = 32774
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum PrinterTransactionControl
    {
        /// <summary>
        /// Transaction is 11 and Normal is 12, so neither matches the default 0.
        /// </summary>
        [EnumMember]
        Normal = 12,

        [EnumMember]
        Transaction = 11
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public enum Rotation
    {
        /// <summary>
        /// Left90, Right90 and Rotate180 are 256 plus 2, 1 and 3, while Normal is 1, so Normal and
        /// Right90 differ only by 256.
        /// </summary>
        [EnumMember]
        Left90 = 258,

        [EnumMember]
        Normal = 1,

        [EnumMember]
        Right90 = 257,

        [EnumMember]
        Rotate180 = 259
    }
}
