/*
 * Defines the enumerations the Belt data contracts exchange, each marked so DataContractSerializer
 * writes it under the Belt XML namespace. On the wire an enum value travels as its member name,
 * not its number. Renaming a member therefore breaks peers, while renumbering changes only
 * in-process casts and integers stored elsewhere.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Belt.V1_3
{
    // Member names as POS for .NET names them; values in alphabetical order, as in the other
    // contracts of this style.
    /// <summary>Direction of AdjustItemCount.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum BeltAICDirection
    {
        /// <summary>
        /// Each member needs [EnumMember]. A value of a data-contract enum without it can't be
        /// serialized, so a member added without the attribute fails only when a message carrying
        /// it is sent.
        /// </summary>
        [EnumMember]
        Backward = 0,
        [EnumMember]
        Forward = 1,
    }

    /// <summary>Motion of the belt.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum BeltMotionStatus
    {
        /// <summary>
        /// Zero is Backward here, so a BeltMotionStatus field that is never assigned, or that is
        /// read from a message lacking it, holds Backward rather than Stopped. Code that needs to
        /// tell an absent status from a backward belt must track presence some other way.
        /// </summary>
        [EnumMember]
        Backward = 0,
        [EnumMember]
        Emergency = 1,
        [EnumMember]
        Forward = 2,
        [EnumMember]
        MotorFault = 3,
        [EnumMember]
        Stopped = 4,
    }

    /// <summary>Direction of ResetItemCount.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum BeltRICDirection
    {
        [EnumMember]
        Backward = 0,
        [EnumMember]
        Forward = 1,
    }

    /// <summary>Result of CompareFirmwareVersion.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different = 0,
        [EnumMember]
        Newer = 1,
        [EnumMember]
        Older = 2,
        [EnumMember]
        Same = 3,
        [EnumMember]
        Unknown = 4,
    }

    /// <summary>Usage state of the device.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum ControlState
    {
        [EnumMember]
        Busy = 0,
        [EnumMember]
        Closed = 1,
        [EnumMember]
        Error = 2,
        [EnumMember]
        Idle = 3,
    }

    /// <summary>POS for .NET error codes carried by UposException.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum ErrorCode
    {
        /// <summary>
        /// These numbers are positions in this list, not numeric UnifiedPOS result codes.
        /// Converting to or from another library's error codes must therefore go by member name,
        /// and never by casting the integer.
        /// </summary>
        [EnumMember]
        Busy = 0,
        [EnumMember]
        Claimed = 1,
        [EnumMember]
        Closed = 2,
        [EnumMember]
        Deprecated = 3,
        [EnumMember]
        Disabled = 4,
        [EnumMember]
        Exists = 5,
        [EnumMember]
        Extended = 6,
        [EnumMember]
        Failure = 7,
        [EnumMember]
        Illegal = 8,
        [EnumMember]
        NoExist = 9,
        [EnumMember]
        NoHardware = 10,
        [EnumMember]
        NoService = 11,
        [EnumMember]
        NotClaimed = 12,
        [EnumMember]
        Offline = 13,
        [EnumMember]
        Timeout = 14,
    }

    /// <summary>Level of CheckHealth.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External = 0,
        [EnumMember]
        Interactive = 1,
        [EnumMember]
        Internal = 2,
    }

    /// <summary>Whether power state changes are reported.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled = 1,
    }

    /// <summary>Power reporting capability.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced = 0,
        [EnumMember]
        None = 1,
        [EnumMember]
        Standard = 2,
    }

    /// <summary>Power state of the device.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Belt/")]
    public enum PowerState
    {
        /// <summary>
        /// As with motion status, the zero default is the first name alphabetically: an unset
        /// PowerState reads as Off, not Unknown.
        /// </summary>
        [EnumMember]
        Off = 0,
        [EnumMember]
        Offline = 1,
        [EnumMember]
        OffOffline = 2,
        [EnumMember]
        Online = 3,
        [EnumMember]
        Unknown = 4,
    }
}
