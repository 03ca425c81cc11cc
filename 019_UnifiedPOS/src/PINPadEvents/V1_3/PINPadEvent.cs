using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.PINPadEvents.V1_3
{
    // Same names and numbers as in UnifiedPOS.PINPad.V1_3: PollForUPOSEvent casts these to those by number.

    /// <summary>
    /// UnifiedPOS result codes (the POS for .NET numbers, which the provider casts by).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
    public enum ErrorCode
    {
        [EnumMember()]
        Busy = 113,
        [EnumMember()]
        Claimed = 102,
        [EnumMember()]
        Closed = 101,
        [EnumMember()]
        Deprecated = 115,
        [EnumMember()]
        Disabled = 105,
        [EnumMember()]
        Exists = 110,
        [EnumMember()]
        Extended = 114,
        [EnumMember()]
        Failure = 111,
        [EnumMember()]
        Illegal = 106,
        [EnumMember()]
        NoExist = 109,
        [EnumMember()]
        NoHardware = 107,
        [EnumMember()]
        NoService = 104,
        [EnumMember()]
        NotClaimed = 103,
        [EnumMember()]
        Offline = 108,
        [EnumMember()]
        Timeout = 112,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
    public enum ErrorLocus
    {
        [EnumMember()]
        Input = 2,
        [EnumMember()]
        InputData = 3,
        [EnumMember()]
        Output = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
    public enum ErrorResponse
    {
        [EnumMember()]
        Clear = 12,
        [EnumMember()]
        ContinueInput = 13,
        [EnumMember()]
        Retry = 11,
    }

    /// <summary>
    /// Event contract a consumer serves at the EndpointAddress it passes to OpenSession; the
    /// provider calls it for each device event, with the consumer's ConsumerID.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/")]
    public interface PINPadEvent
    {
        /// <summary>
        /// Sent instead of DataEvent when the consumer asked for event properties; the reply can
        /// ask for ClearInputProperties and for DataEventEnabled to be set again.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

        /// <summary>
        /// The consumer's Data and Obj come back to the device.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        /// <summary>
        /// The consumer answers with the ErrorResponse the device is to act on.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPadEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }
}
