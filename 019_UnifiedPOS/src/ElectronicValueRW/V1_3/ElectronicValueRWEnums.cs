namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_ErrorCode
    /// <summary>
    /// UnifiedPOS error codes, numbered as POS for .NET's and as the ElectronicValueRWEvents ErrorCode:
    /// the provider casts between them by number.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum ErrorCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 101,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 102,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 103,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 104,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 105,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 106,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 107,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 108,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 109,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 110,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 111,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 112,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 113,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 114,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 115,
    }
    // TAG_END_ErrorCode

    // TAG_BEGIN_ErrorLocus
    /// <summary>
    /// Where an error arose; numbered as the ElectronicValueRWEvents ErrorLocus.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum ErrorLocus
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Output = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Input = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InputData = 3,
    }
    // TAG_END_ErrorLocus

    // TAG_BEGIN_ErrorResponse
    /// <summary>
    /// How the device goes on after an ErrorEvent; numbered as the ElectronicValueRWEvents
    /// ErrorResponse.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum ErrorResponse
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Retry = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContinueInput = 13,
    }
    // TAG_END_ErrorResponse

    // TAG_BEGIN_ControlState
    /// <summary>
    /// State of the device.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum ControlState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,
    }
    // TAG_END_ControlState

    // TAG_BEGIN_PowerReporting
    /// <summary>
    /// Power reporting the device is capable of.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum PowerReporting
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 2,
    }
    // TAG_END_PowerReporting

    // TAG_BEGIN_PowerNotification
    /// <summary>
    /// Whether power state changes are reported.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum PowerNotification
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }
    // TAG_END_PowerNotification

    // TAG_BEGIN_PowerState
    /// <summary>
    /// Power state of the device.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum PowerState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 2000,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 2001,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 2002,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 2003,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OffOffline = 2004,
    }
    // TAG_END_PowerState

    // TAG_BEGIN_HealthCheckLevel
    /// <summary>
    /// Level of a health check.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum HealthCheckLevel
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 3,
    }
    // TAG_END_HealthCheckLevel

    // TAG_BEGIN_CompareFirmwareResult
    /// <summary>
    /// Result of comparing a firmware file with the device's firmware.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum CompareFirmwareResult
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Older = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Same = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Newer = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Different = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 5,
    }
    // TAG_END_CompareFirmwareResult

    // TAG_BEGIN_DetectionState
    /// <summary>
    /// Card detection state: Clear when no card is on the reader.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum DetectionState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clear = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Detected = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
    // TAG_END_DetectionState

    // TAG_BEGIN_LogState
    /// <summary>
    /// Fill state of the transaction log.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum LogState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NearFull = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 3,
    }
    // TAG_END_LogState

    // TAG_BEGIN_TransactionLogType
    /// <summary>
    /// Which part of the transaction log AccessLog reads.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum TransactionLogType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Partial = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 2,
    }
    // TAG_END_TransactionLogType

    // TAG_BEGIN_BeginDetectionType
    /// <summary>
    /// Whether BeginDetection waits for any card or for the card named by MediumID.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum BeginDetectionType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Specific = 2,
    }
    // TAG_END_BeginDetectionType

    // TAG_BEGIN_TransactionControl
    /// <summary>
    /// TransactionAccess: Transaction starts a transaction, Normal ends it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public enum TransactionControl
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transaction = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 12,
    }
    // TAG_END_TransactionControl
}
