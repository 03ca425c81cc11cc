/*
 * Defines the data contracts that carry ItemDispenser V1_3 service messages: the version triple,
 * fault details, DirectIO data and events, status update events, name/value statistics and the
 * wrappers used for polling. Each class keeps private fields behind DataMember properties whose
 * setters only assign, with no validation. Every class here is tied to the same ItemDispenser XML
 * namespace as the enums. DirectIOEvent and StatusUpdateEvent travel inside ItemDispenserEvent.
 * Their answers, DirectIOEventResponse (which holds a DirectIOData) and StatusUpdateEventResponse,
 * travel inside ItemDispenserEventResponse.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.ItemDispenser.V1_3
{
    /// <summary>
    /// Version split into three ints; each part is compared as a separate number.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class UposVersion
    {
        /// <summary>
        /// A part that is never set stays 0, so a version with only Major set to 1 serializes as
        /// 1.0.0.
        /// </summary>
        private int major;
        private int minor;
        private int build;
        /// <summary>
        /// Only DataMember properties are serialized, never the private fields. With no Order
        /// given, DataContractSerializer writes them alphabetically: Build, Major, Minor.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Major
        {
            get => major;
            set => major = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int Minor
        {
            get => minor;
            set => minor = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int Build
        {
            get => build;
            set => build = value;
        }
    }

    /// <summary>
    /// Error details of a fault: the UnifiedPOS ErrorCode and the device's ErrorCodeExtended.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class UposException
    {
        /// <summary>
        /// ErrorCode declares no explicit values, so its first member, Busy, is 0. An UposException
        /// whose code was never set therefore reads as Busy.
        /// </summary>
        private ErrorCode errorCode;
        /// <summary>
        /// Device-specific number that defaults to 0; nothing here ties its range to ErrorCode.
        /// </summary>
        private int errorCodeExtended;
        [System.Runtime.Serialization.DataMember]
        public ErrorCode ErrorCode
        {
            get => errorCode;
            set => errorCode = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int ErrorCodeExtended
        {
            get => errorCodeExtended;
            set => errorCodeExtended = value;
        }
    }

    /// <summary>
    /// Pass-through values from a DirectIO exchange; Obj carries the string data.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class DirectIOData
    {
        private int data;
        /// <summary>
        /// Typed as object, so the serializer records the runtime type with the value. A type it
        /// cannot resolve from its known types makes serialization fail.
        /// </summary>
        private object obj;
        [System.Runtime.Serialization.DataMember]
        public int Data
        {
            get => data;
            set => data = value;
        }
        [System.Runtime.Serialization.DataMember]
        public object Obj
        {
            get => obj;
            set => obj = value;
        }
    }

    /// <summary>
    /// One DirectIO event as carried inside ItemDispenserEvent: source, id, time, a device-specific
    /// EventNumber and the same Data/Obj pair that DirectIOData holds.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        /// <summary>
        /// If never set, TimeStamp stays DateTime.MinValue and is serialized as that value.
        /// </summary>
        private System.DateTime timeStamp;
        private int eventNumber;
        private int data;
        private object obj;
        [System.Runtime.Serialization.DataMember]
        public string Source
        {
            get => source;
            set => source = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int EventID
        {
            get => eventID;
            set => eventID = value;
        }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int EventNumber
        {
            get => eventNumber;
            set => eventNumber = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int Data
        {
            get => data;
            set => data = value;
        }
        [System.Runtime.Serialization.DataMember]
        public object Obj
        {
            get => obj;
            set => obj = value;
        }
    }

    /// <summary>
    /// Answer to a DirectIOEvent, carried inside ItemDispenserEventResponse; it pairs an EventID
    /// with the returned DirectIOData, which stays null if none is set.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        private DirectIOData directIOData;
        [System.Runtime.Serialization.DataMember]
        public int EventID
        {
            get => eventID;
            set => eventID = value;
        }
        [System.Runtime.Serialization.DataMember]
        public DirectIOData DirectIOData
        {
            get => directIOData;
            set => directIOData = value;
        }
    }

    /// <summary>
    /// Reports a device status change as a numeric code.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private System.DateTime timeStamp;
        /// <summary>
        /// Raw int rather than ItemDispenserStatus, so any int passes through unchanged, including
        /// values outside that enum.
        /// </summary>
        private int status;
        [System.Runtime.Serialization.DataMember]
        public string Source
        {
            get => source;
            set => source = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int EventID
        {
            get => eventID;
            set => eventID = value;
        }
        [System.Runtime.Serialization.DataMember]
        public System.DateTime TimeStamp
        {
            get => timeStamp;
            set => timeStamp = value;
        }
        [System.Runtime.Serialization.DataMember]
        public int Status
        {
            get => status;
            set => status = value;
        }
    }

    /// <summary>
    /// Answer to a StatusUpdateEvent; it holds only an EventID and returns no data.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class StatusUpdateEventResponse
    {
        private int eventID;
        [System.Runtime.Serialization.DataMember]
        public int EventID
        {
            get => eventID;
            set => eventID = value;
        }
    }

    /// <summary>
    /// One statistic as a name and a value, both strings, so numeric counts travel as text.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class Statistic
    {
        private string name;
        private string value;
        [System.Runtime.Serialization.DataMember]
        public string Name
        {
            get => name;
            set => name = value;
        }
        [System.Runtime.Serialization.DataMember]
        public string Value
        {
            // this.value is needed because the setter's implicit parameter, also named value,
            // hides the field. Without it the setter would assign the parameter to itself and the
            // field would never change.
            get => this.value;
            set => this.value = value;
        }
    }

    /// <summary>
    /// Adds no members to List&lt;Statistic&gt;. CollectionDataContract serializes it as a flat
    /// sequence with each element named Statistic; an empty list gives an empty element.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>
    {
    }

    /// <summary>
    /// Result of PollForUPOSEvent: one of the two event kinds is set, the other left null.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class ItemDispenserEvent
    {
        /// <summary>
        /// Both properties are plain setters, so a reader should test each one for null before use.
        /// </summary>
        private DirectIOEvent directIOEvent;
        private StatusUpdateEvent statusUpdateEvent;
        [System.Runtime.Serialization.DataMember]
        public DirectIOEvent DirectIOEvent
        {
            get => directIOEvent;
            set => directIOEvent = value;
        }
        [System.Runtime.Serialization.DataMember]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get => statusUpdateEvent;
            set => statusUpdateEvent = value;
        }
    }

    /// <summary>
    /// Answer to a polled ItemDispenserEvent: the response of the same kind as the event is set.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ItemDispenser/")]
    public class ItemDispenserEventResponse
    {
        private DirectIOEventResponse directIOEventResponse;
        private StatusUpdateEventResponse statusUpdateEventResponse;
        [System.Runtime.Serialization.DataMember]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get => directIOEventResponse;
            set => directIOEventResponse = value;
        }
        [System.Runtime.Serialization.DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get => statusUpdateEventResponse;
            set => statusUpdateEventResponse = value;
        }
    }
}
