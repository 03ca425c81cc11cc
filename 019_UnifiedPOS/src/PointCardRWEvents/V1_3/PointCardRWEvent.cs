using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.PointCardRWEvents.V1_3
{
    // Same names and numbers as in UnifiedPOS.PointCardRW.V1_3: PollForUPOSEvent casts these to those by number.

    /// <summary>
    /// UnifiedPOS result codes (the POS for .NET numbers, which the provider casts by).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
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

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
    public enum ErrorLocus
    {
        [EnumMember()]
        Input = 2,
        [EnumMember()]
        InputData = 3,
        [EnumMember()]
        Output = 1,
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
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
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
    public interface PointCardRWEvent
    {
        /// <summary>
        /// Sent instead of DataEvent when the consumer asked for event properties; the reply can
        /// ask for ClearInputProperties and for DataEventEnabled to be set again.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DataContainedEventResponse")]
        DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DataEventResponse")]
        void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

        /// <summary>
        /// The consumer's Data and Obj come back to the device.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        /// <summary>
        /// The consumer answers with the ErrorResponse the device is to act on.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/OutputCompleteEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    /// <summary>
    /// The consumer's answer to DirectIOEvent: Data and Obj for the device.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
    public class DirectIOData
    {
        private int data;
        private object obj;

        [DataMember()]
        public int Data
        {
            get { return data; }
            set { data = value; }
        }

        [DataMember()]
        public object Obj
        {
            get { return obj; }
            set { obj = value; }
        }
    }

    /// <summary>
    /// The consumer's answer to DataContainedEvent.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/")]
    public class DataContainedEventData
    {
        private int eventID;
        private bool setDataEventEnabled;
        private bool callClearInputProperties;

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public bool SetDataEventEnabled
        {
            get { return setDataEventEnabled; }
            set { setDataEventEnabled = value; }
        }

        [DataMember()]
        public bool CallClearInputProperties
        {
            get { return callClearInputProperties; }
            set { callClearInputProperties = value; }
        }
    }

    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRWEvents/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
