using System.Runtime.Serialization;

namespace UnifiedPOS.CheckScannerEvents.V1_3
{
    // Member names as the core names them, in alphabetical order, numbered as the CheckScanner ones.
    /// <summary>Error code of a fault or an ErrorEvent.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public enum ErrorCode
    {
        [EnumMember]
        Busy,
        [EnumMember]
        Claimed,
        [EnumMember]
        Closed,
        [EnumMember]
        Deprecated,
        [EnumMember]
        Disabled,
        [EnumMember]
        Exists,
        [EnumMember]
        Extended,
        [EnumMember]
        Failure,
        [EnumMember]
        Illegal,
        [EnumMember]
        NoExist,
        [EnumMember]
        NoHardware,
        [EnumMember]
        NoService,
        [EnumMember]
        NotClaimed,
        [EnumMember]
        Offline,
        [EnumMember]
        Timeout,
    }

    /// <summary>Where an ErrorEvent arose.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input,
        [EnumMember]
        InputData,
        [EnumMember]
        Output,
    }

    /// <summary>Answer to an ErrorEvent.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear,
        [EnumMember]
        ContinueInput,
        [EnumMember]
        Retry,
    }
}
