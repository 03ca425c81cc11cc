/*
 * Declares the callback side of the bump bar protocol: a WCF service contract the consumer hosts,
 * plus three enums that travel with ErrorEvent. No operation sets IsOneWay, so each one is
 * request-reply even when it returns void, and the provider waits for the consumer's empty or
 * typed reply before its call returns. The enums are data contracts, so each goes on the wire as a
 * member name, not as an integer.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.BumpBarEvents.V1_3 {
    /// <summary>
    /// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
    /// provider calls it for each device event, with the consumer's ConsumerID.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public interface BumpBarEvent {
        /// <summary>
        /// WCF picks the method for an incoming message by matching its Action header against this
        /// string, not by the C# method name. Renaming the method is therefore harmless, but
        /// editing the string stops messages from existing peers from reaching it. Unlike the void
        /// callbacks, this one sends a DataContainedEventData value back in its reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DataContainedEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DataEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DirectIOEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);
        
        /// <summary>
        /// This is the one callback whose return value is an enum the consumer chooses.
        /// ErrorCodeExtended is a plain int beside the ErrorCode enum, so the serializer does not
        /// limit its range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/ErrorEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/OutputCompleteEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/StatusUpdateEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// UnifiedPOS error codes of the ErrorEvent callback.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// The data-contract serializer sends only members marked [EnumMember], and it sends them
        /// by name. Renaming a member breaks existing peers. Reordering only changes the local
        /// integers, for example Closed is 0 here, and those never reach the wire.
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public enum ErrorLocus
    {
        /// <summary>
        /// Locally Input is 0, InputData 1 and Output 2, but only the names are exchanged, so
        /// integers from another source must not be compared with these.
        /// </summary>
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
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/BumpBarEvents/")]
    public enum ErrorResponse
    {
        /// <summary>
        /// ErrorEvent must return one of these three members. A cast such as (ErrorResponse)5
        /// compiles, but the serializer rejects it when it writes the reply.
        /// </summary>
        [EnumMember]
        Retry,
        [EnumMember]
        Clear,
        [EnumMember]
        ContinueInput,
    }
}
