using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.HardTotals.V1_3
{
    /// <summary>
    /// The result of CompareFirmwareVersion. Values are alphabetical, as in the V1_2 enums of this
    /// device, and carry no ordering.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum CompareFirmwareResult
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Different = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Newer = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Older = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Same = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }

    /// <summary>The state of the device (UnifiedPOS State property).</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum ControlState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 3,
    }

    /// <summary>
    /// UnifiedPOS error codes carried by UposException. Each EnumMember has no Value, so the
    /// member name is what goes on the wire.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum ErrorCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Busy = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claimed = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deprecated = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exists = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Extended = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Illegal = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoExist = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoHardware = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoService = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotClaimed = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 15,
    }

    /// <summary>The health check level of CheckHealth.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum HealthCheckLevel
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        External = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Interactive = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
    }

    /// <summary>Notification of power state changes.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerNotification
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enabled = 1,
    }

    /// <summary>Method of detection and reporting of power events.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerReporting
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 2,
    }

    /// <summary>The condition of the power supply to the device.</summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public enum PowerState
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Offline = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OffOffline = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Online = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }

    /// <summary>The fault detail of every operation: ErrorCode, and a device-specific ErrorCodeExtended.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class UposException
    {
        [DataMember]
        public ErrorCode ErrorCode { get; set; }

        [DataMember]
        public int ErrorCodeExtended { get; set; }
    }

    /// <summary>A version as Major.Minor.Build.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class UposVersion
    {
        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }

        [DataMember]
        public int Build { get; set; }
    }

    /// <summary>What Find returns: the handle and the size of a totals file.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class TotalsFileInfo
    {
        [DataMember]
        public int Handle { get; set; }

        [DataMember]
        public int Size { get; set; }
    }

    /// <summary>
    /// Data and Obj returned by DirectIO and sent back in a DirectIOEventResponse. Obj is typed
    /// object, so its runtime type must be known to the serializer (the provider sends strings).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class DirectIOData
    {
        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }

    /// <summary>One statistic of a StatisticList; Value is a string even for counts.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class Statistic
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Wrapper that carries one event polled by PollForUPOSEvent; the hard totals device raises only
    /// DirectIO and StatusUpdate events, and the member not set stays null.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class HardTotalsEvent
    {
        [DataMember]
        public DirectIOEvent DirectIOEvent { get; set; }

        [DataMember]
        public StatusUpdateEvent StatusUpdateEvent { get; set; }
    }

    /// <summary>
    /// Reply wrapper matching HardTotalsEvent, passed to SetEventResponse; each member answers the
    /// event of the same kind.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class HardTotalsEventResponse
    {
        [DataMember]
        public DirectIOEventResponse DirectIOEventResponse { get; set; }

        [DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse { get; set; }
    }

    /// <summary>Direct I/O notification from the device; EventNumber, Data and Obj mean what the service says.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class DirectIOEvent
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public int EventNumber { get; set; }

        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }

    /// <summary>Answers a DirectIOEvent: EventID echoes the event, DirectIOData hands back Data and Obj.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class DirectIOEventResponse
    {
        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DirectIOData DirectIOData { get; set; }
    }

    /// <summary>Status change notification; Status is an int (for example 2001, power online).</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class StatusUpdateEvent
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public int Status { get; set; }
    }

    /// <summary>Acknowledges a StatusUpdateEvent; EventID echoes the event.</summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/")]
    public class StatusUpdateEventResponse
    {
        [DataMember]
        public int EventID { get; set; }
    }

    /// <summary>The statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics.</summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/HardTotals/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }
}
