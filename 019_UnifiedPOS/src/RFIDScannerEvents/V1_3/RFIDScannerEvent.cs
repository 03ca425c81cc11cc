/*
 * Defines the callback side of the RFID scanner web service: a WCF contract whose six operations
 * the provider invokes on the consumer, plus the enums and data contracts those calls carry. No
 * operation is marked one-way, so each is request-reply. Even the void ones keep the provider
 * waiting until the consumer replies or the call faults. Three of the calls return values the
 * consumer fills in: DataContainedEventData, DirectIOData and ErrorResponse. Every type here uses
 * the same XML namespace, which is part of each element's wire identity.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.RFIDScannerEvents.V1_3 {
    /// <summary>
    /// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
    /// provider calls it for each device event, with the consumer's ConsumerID.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
    public interface RFIDScannerEvent {
        /// <summary>
        /// The returned DataContainedEventData is the consumer's answer to this event. Parameters
        /// maps strings to object values, so every value's runtime type must be one the serializer
        /// knows, or the message fails to serialize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DataContainedEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DataEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
        
        /// <summary>
        /// EventNumber, Data and Obj go to the consumer, and a DirectIOData comes back. This lets
        /// the consumer return altered Data and Obj values in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        /// <summary>
        /// The ErrorResponse argument travels to the consumer by value. Only the ErrorResponse the
        /// method returns reaches the provider in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/ErrorEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/OutputCompleteEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// UnifiedPOS error codes of the ErrorEvent callback.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// EnumMember without a Value puts the member name on the wire, so renaming a member
        /// changes the message. Reordering members changes only their integer values, which are not
        /// sent.
        /// </summary>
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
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
    /// The consumer's answer to an ErrorEvent callback.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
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
    /// Obj is typed object, so its runtime type must be a known type of the serializer. Members
    /// have no Order, so they are written alphabetically: Data, then Obj.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
    public class DirectIOData
    {

        int dataField;

        object objField;

        [DataMember()]
        public int Data
        {
            get
            {
                return dataField;
            }
            set
            {
                dataField = value;
            }
        }

        [DataMember()]
        public Object Obj
        {
            get
            {
                return objField;
            }
            set
            {
                objField = value;
            }
        }
    }

    /// <summary>
    /// Same members as the RFIDScanner DataContainedEventData, but under the RFIDScannerEvents contract
    /// namespace, so the two are not interchangeable on the wire.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/")]
    public class DataContainedEventData
    {

        int eventIDField;

        bool setDataEventEnabledField;

        bool callClearInputPropertiesField;

        /// <summary>
        /// No member sets Order or IsRequired. They are written as CallClearInputProperties,
        /// EventID, SetDataEventEnabled, and a missing element reads back as 0 or false.
        /// </summary>
        [DataMember()]
        public int EventID
        {
            get
            {
                return eventIDField;
            }
            set
            {
                eventIDField = value;
            }
        }

        [DataMember()]
        public bool SetDataEventEnabled
        {
            get
            {
                return setDataEventEnabledField;
            }
            set
            {
                setDataEventEnabledField = value;
            }
        }

        [DataMember()]
        public bool CallClearInputProperties
        {
            get
            {
                return callClearInputPropertiesField;
            }
            set
            {
                callClearInputPropertiesField = value;
            }
        }
    }

    /// <summary>
    /// Each dictionary entry is written as a Parameter element holding Key and Value children.
    /// Value is object, so the same known-type rule as DirectIOData.Obj applies to every entry.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/RFIDScannerEvents/", ItemName="Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
