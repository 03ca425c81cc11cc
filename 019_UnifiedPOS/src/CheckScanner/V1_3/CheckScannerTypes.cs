using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.CheckScanner.V1_3
{
    /// <summary>
    /// Fault detail: the error code and the extended code of the device error.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class UposException
    {
        [DataMember]
        public ErrorCode ErrorCode { get; set; }

        [DataMember]
        public int ErrorCodeExtended { get; set; }
    }

    /// <summary>
    /// Version split into parts; for example 1, 13 and 0 stand for version 1.13.0.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class UposVersion
    {
        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }

        [DataMember]
        public int Build { get; set; }
    }

    /// <summary>
    /// Data and object of DirectIO and of the reply to a DirectIOEvent.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DirectIOData
    {
        [DataMember]
        public int Data { get; set; }

        [DataMember]
        public object Obj { get; set; }
    }

    /// <summary>
    /// One named statistic; Value is a string, so numbers arrive as text.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class Statistic
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// Result of PollForUPOSEvent: one member is set and the others left null.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class CheckScannerEvent
    {
        [DataMember]
        public DirectIOEvent DirectIOEvent { get; set; }

        [DataMember]
        public DataEvent DataEvent { get; set; }

        [DataMember]
        public DataContainedEvent DataContainedEvent { get; set; }

        [DataMember]
        public ErrorEvent ErrorEvent { get; set; }

        [DataMember]
        public StatusUpdateEvent StatusUpdateEvent { get; set; }
    }

    /// <summary>
    /// Device-specific event; Data and Obj have meaning only to the two ends that agree on EventNumber.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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

    /// <summary>
    /// Input from the device: a check was scanned and its image is in ImageData.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DataEvent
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

    /// <summary>
    /// A DataEvent with the values of the properties the consumer asked for.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DataContainedEvent
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public ParameterList Parameters { get; set; }
    }

    /// <summary>
    /// Error of the device; the consumer answers it with an ErrorResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class ErrorEvent
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DateTime TimeStamp { get; set; }

        [DataMember]
        public ErrorCode ErrorCode { get; set; }

        [DataMember]
        public int ErrorCodeExtended { get; set; }

        [DataMember]
        public ErrorLocus ErrorLocus { get; set; }

        [DataMember]
        public ErrorResponse ErrorResponse { get; set; }
    }

    /// <summary>
    /// Status change of the device (power, firmware).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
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

    /// <summary>
    /// Reply to a polled CheckScannerEvent; set the member that answers the received event.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class CheckScannerEventResponse
    {
        [DataMember]
        public DirectIOEventResponse DirectIOEventResponse { get; set; }

        [DataMember]
        public DataEventResponse DataEventResponse { get; set; }

        [DataMember]
        public DataContainedEventResponse DataContainedEventResponse { get; set; }

        [DataMember]
        public ErrorEventResponse ErrorEventResponse { get; set; }

        [DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse { get; set; }
    }

    /// <summary>
    /// Reply to a DirectIOEvent, matched to it by EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DirectIOEventResponse
    {
        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public DirectIOData DirectIOData { get; set; }
    }

    /// <summary>
    /// Reply to a DataEvent, matched to it by EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DataEventResponse
    {
        [DataMember]
        public int EventID { get; set; }
    }

    /// <summary>
    /// Reply to a DataContainedEvent, matched to it by EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class DataContainedEventResponse
    {
        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public bool CallClearInputProperties { get; set; }

        [DataMember]
        public bool SetDataEventEnabled { get; set; }
    }

    /// <summary>
    /// Reply to an ErrorEvent, matched to it by EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class ErrorEventResponse
    {
        [DataMember]
        public int EventID { get; set; }

        [DataMember]
        public ErrorResponse ErrorResponse { get; set; }
    }

    /// <summary>
    /// Reply to a StatusUpdateEvent, matched to it by EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/")]
    public class StatusUpdateEventResponse
    {
        [DataMember]
        public int EventID { get; set; }
    }

    /// <summary>
    /// Statistics are serialized as Statistic items; order is kept.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    /// <summary>
    /// Property values of a DataContainedEvent, serialized as Parameter items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }

    /// <summary>
    /// Names of the device properties a consumer asks to receive with each data event
    /// (SetEventRequestProperties), serialized as Name items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", ItemName = "Name")]
    public class PropertyNameList : List<string>
    {
    }

    /// <summary>
    /// Image qualities (resolutions) the scanner offers, serialized as Quality items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", ItemName = "Quality")]
    public class QualityList : List<int>
    {
    }
}
