using System.Runtime.Serialization;

namespace UnifiedPOS.BumpBar.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes, as the faults and ErrorEvents carry them.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum ErrorCode
    {
        [EnumMember]
        Closed,
        [EnumMember]
        Claimed,
        [EnumMember]
        NotClaimed,
        [EnumMember]
        NoService,
        [EnumMember]
        Disabled,
        [EnumMember]
        Illegal,
        [EnumMember]
        NoHardware,
        [EnumMember]
        Offline,
        [EnumMember]
        NoExist,
        [EnumMember]
        Exists,
        [EnumMember]
        Failure,
        [EnumMember]
        Timeout,
        [EnumMember]
        Busy,
        [EnumMember]
        Extended,
        [EnumMember]
        Deprecated,
    }

    /// <summary>
    /// Where an ErrorEvent arose.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input,
        [EnumMember]
        InputData,
        [EnumMember]
        Output,
    }

    /// <summary>
    /// The consumer's answer to an ErrorEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Retry,
        [EnumMember]
        Clear,
        [EnumMember]
        ContinueInput,
    }

    /// <summary>
    /// State of the device (State).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum ControlState
    {
        [EnumMember]
        Closed,
        [EnumMember]
        Idle,
        [EnumMember]
        Busy,
        [EnumMember]
        Error,
    }

    /// <summary>
    /// Level of a CheckHealth.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        Internal,
        [EnumMember]
        External,
        [EnumMember]
        Interactive,
    }

    /// <summary>
    /// Whether power state changes are reported (PowerNotify).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled,
        [EnumMember]
        Enabled,
    }

    /// <summary>
    /// Power reporting capability (CapPowerReporting).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum PowerReporting
    {
        [EnumMember]
        None,
        [EnumMember]
        Standard,
        [EnumMember]
        Advanced,
    }

    /// <summary>
    /// Power state of the device (PowerState).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum PowerState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Online,
        [EnumMember]
        Off,
        [EnumMember]
        Offline,
        [EnumMember]
        OffOffline,
    }

    /// <summary>
    /// Result of CompareFirmwareVersion.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBar/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Older,
        [EnumMember]
        Same,
        [EnumMember]
        Newer,
        [EnumMember]
        Different,
        [EnumMember]
        Unknown,
    }
}
