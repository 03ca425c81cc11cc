using System.Runtime.Serialization;

namespace UnifiedPOS.PointCardRW.V1_3
{
    // The rest of this namespace (UposException, UposVersion, DirectIOData, statistics, the track
    // states and lengths, the lists, PointCardRWEvent, PointCardRWEventResponse, DataEvent,
    // DataEventResponse, DirectIOEvent) is in ../../PointCardRW-V1-3.cs.

    // The members carry the UnifiedPOS (POS for .NET) numbers: the provider casts most of them to
    // and from the POS for .NET enums by number. On the wire they go by name.

    /// <summary>
    /// UnifiedPOS result codes (the POS for .NET numbers).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum ErrorCode
    {
        [EnumMember()]
        Busy = 113,
        [EnumMember()]
        Claimed = 102,
        [EnumMember()]
        Closed = 101,
        [EnumMember()]
        Deprecated = 115,
        [EnumMember()]
        Disabled = 105,
        [EnumMember()]
        Exists = 110,
        [EnumMember()]
        Extended = 114,
        [EnumMember()]
        Failure = 111,
        [EnumMember()]
        Illegal = 106,
        [EnumMember()]
        NoExist = 109,
        [EnumMember()]
        NoHardware = 107,
        [EnumMember()]
        NoService = 104,
        [EnumMember()]
        NotClaimed = 103,
        [EnumMember()]
        Offline = 108,
        [EnumMember()]
        Timeout = 112,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum ErrorLocus
    {
        [EnumMember()]
        Input = 2,
        [EnumMember()]
        InputData = 3,
        [EnumMember()]
        Output = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum ErrorResponse
    {
        [EnumMember()]
        Clear = 12,
        [EnumMember()]
        ContinueInput = 13,
        [EnumMember()]
        Retry = 11,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum ControlState
    {
        [EnumMember()]
        Busy = 3,
        [EnumMember()]
        Closed = 1,
        [EnumMember()]
        Error = 4,
        [EnumMember()]
        Idle = 2,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum HealthCheckLevel
    {
        [EnumMember()]
        External = 2,
        [EnumMember()]
        Interactive = 3,
        [EnumMember()]
        Internal = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PowerNotification
    {
        [EnumMember()]
        Disabled = 0,
        [EnumMember()]
        Enabled = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PowerReporting
    {
        [EnumMember()]
        Advanced = 2,
        [EnumMember()]
        None = 0,
        [EnumMember()]
        Standard = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PowerState
    {
        [EnumMember()]
        Off = 2002,
        [EnumMember()]
        OffOffline = 2004,
        [EnumMember()]
        Offline = 2003,
        [EnumMember()]
        Online = 2001,
        [EnumMember()]
        Unknown = 2000,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum CompareFirmwareResult
    {
        [EnumMember()]
        Different = 4,
        [EnumMember()]
        Newer = 3,
        [EnumMember()]
        Older = 1,
        [EnumMember()]
        Same = 2,
        [EnumMember()]
        Unknown = 5,
    }

    /// <summary>
    /// Unit of the print positions and sizes (PCRW_MM_ values).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum MapMode
    {
        [EnumMember()]
        Dots = 1,
        [EnumMember()]
        English = 3,
        [EnumMember()]
        Metric = 4,
        [EnumMember()]
        Twips = 2,
    }

    /// <summary>
    /// What ClearPrintWrite clears and PrintWrite writes: the printed face, the magnetic tracks,
    /// or both.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PointCardAreas
    {
        [EnumMember()]
        Both = 3,
        [EnumMember()]
        Print = 1,
        [EnumMember()]
        Write = 2,
    }

    /// <summary>
    /// Where the card is (PCRW_STATE_ values).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PointCardState
    {
        [EnumMember()]
        InRW = 4,
        [EnumMember()]
        NoCard = 1,
        [EnumMember()]
        Remaining = 2,
    }

    /// <summary>
    /// Direction of the printing that follows RotatePrint.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum Rotation
    {
        [EnumMember()]
        Left90 = 258,
        [EnumMember()]
        Normal = 1,
        [EnumMember()]
        Right90 = 257,
        [EnumMember()]
        Rotate180 = 259,
    }

    /// <summary>
    /// Result of reading or writing one track: Success, or the extended error of that track
    /// (the EPCRW_ numbers of ExtendedError).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public enum PointCardReadWriteState
    {
        [EnumMember()]
        Cover = 205,
        [EnumMember()]
        Display = 208,
        [EnumMember()]
        Jam = 203,
        [EnumMember()]
        Motor = 204,
        [EnumMember()]
        NoCard = 209,
        [EnumMember()]
        Printer = 206,
        [EnumMember()]
        Read = 201,
        [EnumMember()]
        Release = 207,
        [EnumMember()]
        Success = 0,
        [EnumMember()]
        Write = 202,
    }
}
