using System.Runtime.Serialization;

namespace UnifiedPOS.RFIDScanner.V1_3
{
    /// <summary>
    /// UnifiedPOS error codes, as the faults and ErrorEvents carry them.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    /// Level of a CheckHealth. The core casts it by number to the POS for .NET level, so the members
    /// carry those numbers.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    /// Whether power state changes are reported (PowerNotify).
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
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
    /// Result of CompareFirmwareVersion. The core casts the POS for .NET result by number, so the members
    /// carry those numbers; Error is the provider's result before the device has answered.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Error = 0,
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
    /// Which parts of a tag the device can write (CapWriteTag): none, the tag ID, the user data, or both.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public enum WriteTagSections
    {
        [EnumMember]
        None,
        [EnumMember]
        ID,
        [EnumMember]
        UserData,
        [EnumMember]
        All,
    }

    /// <summary>
    /// What ReadTags and StartReadTags read: the tag ID, all or part (Start, Length) of the user data, or
    /// the ID with either. The core casts it by number to the POS for .NET option, so the members carry
    /// the UnifiedPOS RFID_RT_ numbers.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScanner/")]
    public enum RFIDReadOptions
    {
        [EnumMember]
        FullUserData = 1,
        [EnumMember]
        PartialUserData = 2,
        [EnumMember]
        ID = 16,
        [EnumMember]
        IDFullUserData = 17,
        [EnumMember]
        IDPartialUserData = 18,
    }
}
