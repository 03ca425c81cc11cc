/*
 * Defines the named values that the Remote Order Display service exchanges with consumers: border
 * styles, clock functions and modes, error codes and responses, power and control states, and
 * video attributes and cursor types. Each enum is a data contract in one shared namespace and each
 * value is marked [EnumMember], so values go over the wire by name, while their numbers keep the
 * UnifiedPOS constants that the provider relies on when it casts values across.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.RemoteOrderDisplay.V1_3
{
    // Members travel by name (EnumMember). The numbers are the UnifiedPOS constants, which the POS
    // for .NET enums of the same names use too: the provider casts PowerReporting,
    // PowerNotification, PowerState and ControlState across by number.
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum BorderType
    {
        /// <summary>
        /// Most enums here start at 1 or higher, so default(T), which is 0, is not a member of
        /// them. The serializer cannot write such a value, so a field of these types has to be set
        /// before it is sent.
        /// </summary>
        [EnumMember]
        Single = 1,

        [EnumMember]
        Double = 2,

        /// <summary>
        /// A value cast in from a number that has no [EnumMember] entry cannot be serialized. A new
        /// UnifiedPOS constant therefore needs its own marked member here.
        /// </summary>
        [EnumMember]
        Solid = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ClockFunction
    {
        [EnumMember]
        Start = 1,

        [EnumMember]
        Pause = 2,

        [EnumMember]
        Resume = 3,

        [EnumMember]
        Move = 4,

        [EnumMember]
        Stop = 5
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ClockMode
    {
        [EnumMember]
        Short = 1,

        [EnumMember]
        Normal = 2,

        [EnumMember]
        TwelveHourLong = 3,

        [EnumMember]
        TwentyFourHourShort = 4,

        [EnumMember]
        TwentyFourHourLong = 5
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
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
        Unknown = 5
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ControlState
    {
        [EnumMember]
        Closed = 1,

        [EnumMember]
        Idle = 2,

        [EnumMember]
        Busy = 3,

        [EnumMember]
        Error = 4
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ErrorCode
    {
        /// <summary>
        /// Success = 0 is one of only three zero-valued members in this file. The other two are
        /// PowerNotification.Disabled and PowerReporting.None, so only these three types have a
        /// default that serializes.
        /// </summary>
        [EnumMember]
        Success = 0,

        /// <summary>
        /// The failure codes run from 101 to 115 with no gaps. The ErrorCode in
        /// RemoteOrderDisplayEvents repeats these names and numbers, so any change here must be
        /// made there too.
        /// </summary>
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

        /// <summary>
        /// Extended means that the separate ErrorCodeExtended integer carries the detail.
        /// ErrorEvent passes both values side by side.
        /// </summary>
        [EnumMember]
        Extended = 114,

        [EnumMember]
        Deprecated = 115
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Output = 1,

        [EnumMember]
        Input = 2,

        [EnumMember]
        InputData = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum ErrorResponse
    {
        /// <summary>
        /// ErrorResponse starts at 11 and is what an ErrorEvent handler returns. Its twin on the
        /// events side must keep 11 to 13, or a returned value maps to the wrong member.
        /// </summary>
        [EnumMember]
        Retry = 11,

        [EnumMember]
        Clear = 12,

        [EnumMember]
        ContinueInput = 13
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        Internal = 1,

        [EnumMember]
        External = 2,

        [EnumMember]
        Interactive = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum PowerReporting
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Standard = 1,

        [EnumMember]
        Advanced = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum PowerState
    {
        /// <summary>
        /// PowerState numbers start at 2000 and match the POS for .NET values one to one.
        /// Renumbering them would make a cast pick a different state without any error.
        /// </summary>
        [EnumMember]
        Unknown = 2000,

        [EnumMember]
        Online = 2001,

        [EnumMember]
        Off = 2002,

        [EnumMember]
        Offline = 2003,

        [EnumMember]
        OffOffline = 2004
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum RemoteOrderDisplayTransaction
    {
        [EnumMember]
        Transaction = 11,

        [EnumMember]
        Normal = 12
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum VideoAttributeCommand
    {
        [EnumMember]
        Set = 1,

        [EnumMember]
        IntensityOn = 2,

        [EnumMember]
        IntensityOff = 3,

        [EnumMember]
        ReverseOn = 4,

        [EnumMember]
        ReverseOff = 5,

        [EnumMember]
        BlinkOn = 6,

        [EnumMember]
        BlinkOff = 7
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
    public enum VideoCursorType
    {
        [EnumMember]
        Line = 1,

        [EnumMember]
        LineBlink = 2,

        [EnumMember]
        Block = 3,

        [EnumMember]
        BlockBlink = 4,

        [EnumMember]
        Off = 5
    }
}
