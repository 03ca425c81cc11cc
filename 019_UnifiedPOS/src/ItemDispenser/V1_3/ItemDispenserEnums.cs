using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_3
{
    /// <summary>
    /// Value of DispenserStatus: Ok, or some item slots empty, nearly empty or jammed (the names
    /// of the V1_2 enum).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum ItemDispenserStatus
    {
        [EnumMember]
        Empty,
        [EnumMember]
        Jam,
        [EnumMember]
        NearEmpty,
        [EnumMember]
        Ok,
    }

    /// <summary>
    /// Result of CompareFirmwareVersion.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different,
        [EnumMember]
        Newer,
        [EnumMember]
        Older,
        [EnumMember]
        Same,
        [EnumMember]
        Unknown,
    }

    /// <summary>
    /// Device state returned by GetState.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum ControlState
    {
        [EnumMember]
        Busy,
        [EnumMember]
        Closed,
        [EnumMember]
        Error,
        [EnumMember]
        Idle,
    }

    /// <summary>
    /// UPOS error codes carried by UposException; sent by name.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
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

    /// <summary>
    /// Level of the health check asked for by CheckHealth.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External,
        [EnumMember]
        Interactive,
        [EnumMember]
        Internal,
    }

    /// <summary>
    /// Whether power state events are reported (PowerNotify).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced,
        [EnumMember]
        None,
        [EnumMember]
        Standard,
    }

    /// <summary>
    /// Power state of the device (PowerState).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public enum PowerState
    {
        [EnumMember]
        Off,
        [EnumMember]
        Offline,
        [EnumMember]
        OffOffline,
        [EnumMember]
        Online,
        [EnumMember]
        Unknown,
    }
}
