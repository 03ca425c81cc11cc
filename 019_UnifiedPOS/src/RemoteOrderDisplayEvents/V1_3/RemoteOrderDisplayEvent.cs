using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.RemoteOrderDisplayEvents.V1_3
{
    /// <summary>
    /// Duplex callback contract: the provider pushes the display's events to the endpoint a
    /// consumer gives to OpenSession (client endpoint "RemoteOrderDisplayEventPort").
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public interface RemoteOrderDisplayEvent
    {
        /// <summary>
        /// Sent instead of DataEvent when the consumer asked for event properties; the reply can
        /// ask for DataEventEnabled to be set again.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

        /// <summary>
        /// The consumer's Data and Obj come back to the device.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/OutputCompleteEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    // Same members and numbers as the enums of the RemoteOrderDisplay contract, so a value maps
    // across by name and by number alike.
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public enum ErrorCode
    {
        [EnumMember] Success = 0,
        [EnumMember] Closed = 101,
        [EnumMember] Claimed = 102,
        [EnumMember] NotClaimed = 103,
        [EnumMember] NoService = 104,
        [EnumMember] Disabled = 105,
        [EnumMember] Illegal = 106,
        [EnumMember] NoHardware = 107,
        [EnumMember] Offline = 108,
        [EnumMember] NoExist = 109,
        [EnumMember] Exists = 110,
        [EnumMember] Failure = 111,
        [EnumMember] Timeout = 112,
        [EnumMember] Busy = 113,
        [EnumMember] Extended = 114,
        [EnumMember] Deprecated = 115
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public enum ErrorLocus
    {
        [EnumMember] Output = 1,
        [EnumMember] Input = 2,
        [EnumMember] InputData = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public enum ErrorResponse
    {
        [EnumMember] Retry = 11,
        [EnumMember] Clear = 12,
        [EnumMember] ContinueInput = 13
    }

    /// <summary>
    /// Same shape as the RemoteOrderDisplay DirectIOData but a separate type in its own namespace.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public class DirectIOData
    {
        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/")]
    public class DataContainedEventData
    {
        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public bool SetDataEventEnabled { get; set; }

        [DataMember]
        public bool CallClearInputProperties { get; set; }
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplayEvents/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
