using System.Runtime.Serialization;

namespace UnifiedPOS.CheckScanner.V1_3
{
    // Member names as the core names them, in alphabetical order. Enums the core casts by number to
    // or from the POS for .NET ones carry the numbers of the UnifiedPOS constants.
    /// <summary>
    /// Error code of a fault or an ErrorEvent; numbered as the CheckScannerEvents one, since
    /// PollForUPOSEvent casts between them by number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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

    /// <summary>Where an ErrorEvent arose; numbered as the CheckScannerEvents one.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input,
        [EnumMember]
        InputData,
        [EnumMember]
        Output,
    }

    /// <summary>Answer to an ErrorEvent; numbered as the CheckScannerEvents one.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear,
        [EnumMember]
        ContinueInput,
        [EnumMember]
        Retry,
    }

    /// <summary>Which stored images ClearImage removes.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum CheckImageClear
    {
        [EnumMember]
        All = 1,
        [EnumMember]
        ByFileId = 2,
        [EnumMember]
        ByFileIndex = 3,
        [EnumMember]
        ByImageTagData = 4,
    }

    /// <summary>Which property RetrieveMemory locates the stored image by.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum CheckImageLocate
    {
        [EnumMember]
        FileId = 1,
        [EnumMember]
        FileIndex = 2,
        [EnumMember]
        ImageTagData = 3,
    }

    /// <summary>Result of CompareFirmwareVersion.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External = 2,
        [EnumMember]
        Interactive = 3,
        [EnumMember]
        Internal = 1,
    }

    /// <summary>How full the scanner's image memory is.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum ImageMemoryStatus
    {
        [EnumMember]
        Empty = 1,
        [EnumMember]
        Full = 3,
        [EnumMember]
        Ok = 2,
    }

    /// <summary>Unit of the document size and crop area values.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum MapMode
    {
        [EnumMember]
        Dots = 1,
        [EnumMember]
        English = 3,
        [EnumMember]
        Metric = 4,
        [EnumMember]
        Twips = 2,
    }

    /// <summary>Whether power state changes are reported.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled = 1,
    }

    /// <summary>Power reporting capability.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public enum PowerState
    {
        [EnumMember]
        Off = 2002,
        [EnumMember]
        Offline = 2003,
        [EnumMember]
        OffOffline = 2004,
        [EnumMember]
        Online = 2001,
        [EnumMember]
        Unknown = 2000,
    }
}
