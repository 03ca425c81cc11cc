using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.CheckScannerEvents.V1_3
{
    /// <summary>
    /// Callback contract a consumer serves at the endpoint it passes to OpenSession; the provider
    /// pushes the check scanner's events to it. The replies carry the consumer's answer to the event.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public interface CheckScannerEvent
    {
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// The consumer's reply to a DirectIOEvent: the data and object handed back to the device.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public class DirectIOData
    {
        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }

    /// <summary>
    /// The consumer's reply to a DataContainedEvent.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/")]
    public class DataContainedEventData
    {
        [DataMember]
        public bool CallClearInputProperties { get; set; }

        [DataMember]
        public bool SetDataEventEnabled { get; set; }
    }

    /// <summary>
    /// Property values of a DataContainedEvent, serialized as Parameter items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScannerEvents/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
