using System.Runtime.Serialization;

namespace UnifiedPOS.Scale.V1_3
{
    // Member names as the core names them, in alphabetical order. Enums the core casts by number to
    // or from the POS for .NET ones carry the numbers of the UnifiedPOS constants.
    /// <summary>
    /// Error code of a fault or an ErrorEvent; numbered as the ScaleEvents one, since
    /// PollForUPOSEvent casts between them by number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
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

    /// <summary>Where an ErrorEvent arose; numbered as the ScaleEvents one.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input,
        [EnumMember]
        InputData,
        [EnumMember]
        Output,
    }

    /// <summary>Answer to an ErrorEvent; numbered as the ScaleEvents one.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear,
        [EnumMember]
        Continue,
        [EnumMember]
        Retry,
    }

    /// <summary>Result of CompareFirmwareVersion.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different = 4,
        [EnumMember]
        Newer = 3,
        [EnumMember]
        Older = 1,
        [EnumMember]
        Same = 2,
        [EnumMember]
        Unknown = 5,
    }

    /// <summary>Usage state of the device.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum ControlState
    {
        [EnumMember]
        Busy = 3,
        [EnumMember]
        Closed = 1,
        [EnumMember]
        Error = 4,
        [EnumMember]
        Idle = 2,
    }

    /// <summary>Level of CheckHealth.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External = 2,
        [EnumMember]
        Interactive = 3,
        [EnumMember]
        Internal = 1,
    }

    /// <summary>Whether power state changes are reported.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled = 1,
    }

    /// <summary>Power reporting capability.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced = 2,
        [EnumMember]
        None = 0,
        [EnumMember]
        Standard = 1,
    }

    /// <summary>Power state of the device.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum PowerState
    {
        [EnumMember]
        Off = 2002,
        [EnumMember]
        Offline = 2003,
        [EnumMember]
        OffOffline = 2004,
        [EnumMember]
        On = 2001,
        [EnumMember]
        Unknown = 2000,
    }

    /// <summary>Whether weight changes are reported by StatusUpdateEvents (ScaleLiveWeight).</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum StatusNotify
    {
        [EnumMember]
        Disabled = 1,
        [EnumMember]
        Enabled = 2,
    }

    /// <summary>Unit of the weights the scale reports.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/")]
    public enum WeightUnit
    {
        [EnumMember]
        Gram = 1,
        [EnumMember]
        Kilogram = 2,
        [EnumMember]
        Ounce = 3,
        [EnumMember]
        Pound = 4,
    }
}
