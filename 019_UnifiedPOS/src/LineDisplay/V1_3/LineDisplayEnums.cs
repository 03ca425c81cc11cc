using System.Runtime.Serialization;

namespace UnifiedPOS.LineDisplay.V1_3
{
    // Members are sent by name; their numbers follow the UnifiedPOS constants, as those of the POS for
    // .NET enums do, since the provider casts some of them by number.

    /// <summary>
    /// UPOS error codes carried by UposException; sent by name.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum ErrorCode
    {
        [EnumMember]
        Closed = 101,
        [EnumMember]
        Claimed = 102,
        [EnumMember]
        NotClaimed = 103,
        [EnumMember]
        NoService = 104,
        [EnumMember]
        Disabled = 105,
        [EnumMember]
        Illegal = 106,
        [EnumMember]
        NoHardware = 107,
        [EnumMember]
        Offline = 108,
        [EnumMember]
        NoExist = 109,
        [EnumMember]
        Exists = 110,
        [EnumMember]
        Failure = 111,
        [EnumMember]
        Timeout = 112,
        [EnumMember]
        Busy = 113,
        [EnumMember]
        Extended = 114,
        [EnumMember]
        Deprecated = 115,
    }

    /// <summary>
    /// State of the device (State).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum ControlState
    {
        [EnumMember]
        Closed = 1,
        [EnumMember]
        Idle = 2,
        [EnumMember]
        Busy = 3,
        [EnumMember]
        Error = 4,
    }

    /// <summary>
    /// Power reporting the device supports (CapPowerReporting).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum PowerReporting
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Standard = 1,
        [EnumMember]
        Advanced = 2,
    }

    /// <summary>
    /// Whether power notification is on (PowerNotify).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled = 1,
    }

    /// <summary>
    /// Power state of the device (PowerState).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum PowerState
    {
        [EnumMember]
        Unknown = 2000,
        [EnumMember]
        Online = 2001,
        [EnumMember]
        Off = 2002,
        [EnumMember]
        Offline = 2003,
        [EnumMember]
        OffOffline = 2004,
    }

    /// <summary>
    /// Level of CheckHealth.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        Internal = 1,
        [EnumMember]
        External = 2,
        [EnumMember]
        Interactive = 3,
    }

    /// <summary>
    /// Result of CompareFirmwareVersion.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Older = 1,
        [EnumMember]
        Same = 2,
        [EnumMember]
        Newer = 3,
        [EnumMember]
        Different = 4,
        [EnumMember]
        Unknown = 5,
    }

    /// <summary>
    /// Blink support of the display (CapBlink).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayBlink
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        All = 1,
        [EnumMember]
        Each = 2,
    }

    /// <summary>
    /// Character set support of the display (CapCharacterSet).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum CharacterSetCapability
    {
        [EnumMember]
        Numeric = 0,
        [EnumMember]
        Alpha = 1,
        [EnumMember]
        Kana = 10,
        [EnumMember]
        Kanji = 11,
        [EnumMember]
        Unicode = 997,
        [EnumMember]
        Ascii = 998,
    }

    /// <summary>
    /// Read-back support of the display (CapReadBack).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayReadBack
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Single = 1,
    }

    /// <summary>
    /// Reverse video support of the display (CapReverse).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayReverse
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        All = 1,
        [EnumMember]
        Each = 2,
    }

    /// <summary>
    /// How a marquee enters the window (MarqueeFormat); WalkIn is the provider's initial value.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayMarqueeFormat
    {
        [EnumMember]
        Walk = 0,
        [EnumMember]
        Place = 1,
        [EnumMember]
        WalkIn = 2,
    }

    /// <summary>
    /// Marquee scrolling of the current window (MarqueeType).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayMarqueeType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Up = 1,
        [EnumMember]
        Down = 2,
        [EnumMember]
        Left = 3,
        [EnumMember]
        Right = 4,
        [EnumMember]
        Init = 5,
    }

    /// <summary>
    /// Attribute of DisplayText and DisplayTextAt.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayTextMode
    {
        [EnumMember]
        Normal = 0,
        [EnumMember]
        Blink = 1,
        [EnumMember]
        Reverse = 2,
        [EnumMember]
        BlinkReverse = 3,
    }

    /// <summary>
    /// Direction of ScrollText.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplayScrollText
    {
        [EnumMember]
        Up = 1,
        [EnumMember]
        Down = 2,
        [EnumMember]
        Left = 3,
        [EnumMember]
        Right = 4,
    }

    /// <summary>
    /// Attribute of SetDescriptor.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public enum DisplaySetDescriptor
    {
        [EnumMember]
        Off = 0,
        [EnumMember]
        On = 1,
        [EnumMember]
        Blink = 2,
    }
}
