using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.MSR.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes, numbered as the MSREvents ErrorCode, member for member: the provider
    /// casts the events' values to this type.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the MSREvents type of the same name, member for member: the provider casts the
    /// events' values to this type.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Output = 1,

        [EnumMember]
        Input = 2,

        [EnumMember]
        InputData = 3,
    }

    /// <summary>
    /// Numbered as the MSREvents type of the same name, member for member: the provider casts the
    /// events' values to this type.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Retry = 11,

        [EnumMember]
        Clear = 12,

        [EnumMember]
        ContinueInput = 13,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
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
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum DeviceAuthenticationLevel
    {
        [EnumMember]
        NotSupported = 1,

        [EnumMember]
        Optional = 2,

        [EnumMember]
        Required = 3,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum DeviceAuthenticationProtocol
    {
        [EnumMember]
        None = 1,

        [EnumMember]
        ChallengeResponse = 2,
    }

    /// <summary>
    /// Numbered as the POS for .NET enum of the same name, as the provider casts between them by
    /// number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum MSRErrorReporting
    {
        [EnumMember]
        Card = 0,

        [EnumMember]
        Track = 1,
    }

    /// <summary>
    /// Tracks to read, write or able to be written: each combination has its own member, numbered
    /// as the flags of the POS for .NET MsrTracks (Track1 = 1, Track2 = 2, Track3 = 4, Track4 = 8).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
    public enum MSRTracks
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Track1 = 1,

        [EnumMember]
        Track2 = 2,

        [EnumMember]
        Track3 = 4,

        [EnumMember]
        Track4 = 8,

        [EnumMember]
        Track12 = 3,

        [EnumMember]
        Track13 = 5,

        [EnumMember]
        Track14 = 9,

        [EnumMember]
        Track23 = 6,

        [EnumMember]
        Track24 = 10,

        [EnumMember]
        Track34 = 12,

        [EnumMember]
        Track123 = 7,

        [EnumMember]
        Track124 = 11,

        [EnumMember]
        Track134 = 13,

        [EnumMember]
        Track234 = 14,

        [EnumMember]
        Track1234 = 15,
    }
}
