/*
 * Holds the data contracts the PINPad 1.3 service exchanges: fault detail, version, statistics,
 * DirectIO payloads, the event records and their replies, and list types. Each class keeps private
 * fields behind get/set properties marked DataMember, with no checks, so null strings or enum
 * values that have no member pass the setters and fail only when the serializer writes them. The
 * event records share Source, EventID and TimeStamp. Each reply type carries the EventID of the
 * event it answers. PINPadEvent wraps whichever event a poll found, and PINPadEventResponse wraps
 * the reply built for it. A bare DataMember takes the property name, so renaming a property
 * renames the element on the wire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.PINPad.V1_3
{
    // The rest of this namespace (StatusUpdateEventResponse, PropertyNameList, ParameterList,
    // DataContainedEvent, DataContainedEventData, DataContainedEventResponse, BinaryConversion)
    // is in ../../PointCardRW-V1-3.cs.

    /// <summary>
    /// Fault detail: the UnifiedPOS ErrorCode and the device's ErrorCodeExtended.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class UposException
    {
        /// <summary>
        /// Starts at 0, which is not an ErrorCode member, so ErrorCode must be set before this
        /// fault is serialized.
        /// </summary>
        private ErrorCode errorCode;
        /// <summary>
        /// A plain int with no range, passed through unchanged for the device's own code.
        /// </summary>
        private int errorCodeExtended;

        [DataMember()]
        public ErrorCode ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        [DataMember()]
        public int ErrorCodeExtended
        {
            get { return errorCodeExtended; }
            set { errorCodeExtended = value; }
        }
    }

    /// <summary>
    /// Three ints with no checks; the default is 0.0.0.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class UposVersion
    {
        private int major;
        private int minor;
        private int build;

        [DataMember()]
        public int Major
        {
            get { return major; }
            set { major = value; }
        }

        [DataMember()]
        public int Minor
        {
            get { return minor; }
            set { minor = value; }
        }

        [DataMember()]
        public int Build
        {
            get { return build; }
            set { build = value; }
        }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class DirectIOData
    {
        /// <summary>
        /// The integer half of a DirectIO exchange, which DirectIOEvent and DirectIOEventResponse
        /// also carry.
        /// </summary>
        private int data;
        /// <summary>
        /// Typed object, so DataContractSerializer can write it only when its runtime type is a
        /// primitive or otherwise known to the serializer; any other type fails at serialization.
        /// </summary>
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
    /// Both halves are strings, so numeric statistics travel as text and the reader parses them.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class Statistic
    {
        private string name;
        private string value;

        [DataMember()]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [DataMember()]
        public string Value
        {
            // In a getter there is no implicit value parameter, so value here is the field.
            get { return value; }
            // In the setter, value is the incoming parameter, so the field has to be reached
            // through this; without it the assignment would only write the parameter to itself.
            set { this.value = value; }
        }
    }

    /// <summary>
    /// The same four members as StatusUpdateEvent, kept as a separate type so the PINPadEvent
    /// wrapper can tell a data event from a status event by which member is set.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class DataEvent
    {
        private string source;
        private int eventID;
        /// <summary>
        /// A default DateTime is DateTime.MinValue, which is what is written if the time is never
        /// set.
        /// </summary>
        private DateTime timeStamp;
        private int status;

        [DataMember()]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [DataMember()]
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }

    /// <summary>
    /// EventNumber, Data and Obj come from the device, and the reply's DirectIOData returns the
    /// consumer's values.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int eventNumber;
        private int data;
        private object obj;

        [DataMember()]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [DataMember()]
        public int EventNumber
        {
            get { return eventNumber; }
            set { eventNumber = value; }
        }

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
    /// ErrorCode and ErrorResponse both lack a 0 member, so both must be assigned before this
    /// record is serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class ErrorEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private ErrorCode errorCode;
        private int errorCodeExtended;
        private ErrorLocus errorLocus;
        /// <summary>
        /// The response the device proposes; the consumer's choice comes back in
        /// ErrorEventResponse.
        /// </summary>
        private ErrorResponse errorResponse;

        [DataMember()]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [DataMember()]
        public ErrorCode ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        [DataMember()]
        public int ErrorCodeExtended
        {
            get { return errorCodeExtended; }
            set { errorCodeExtended = value; }
        }

        [DataMember()]
        public ErrorLocus ErrorLocus
        {
            get { return errorLocus; }
            set { errorLocus = value; }
        }

        [DataMember()]
        public ErrorResponse ErrorResponse
        {
            get { return errorResponse; }
            set { errorResponse = value; }
        }
    }

    /// <summary>
    /// The Status number is a plain int whose meaning is left to the device.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int status;

        [DataMember()]
        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [DataMember()]
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }

    /// <summary>
    /// Only the EventID goes back, marking the DataEvent as handled.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class DataEventResponse
    {
        private int eventID;

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }
    }

    /// <summary>
    /// DirectIOData may be left null; the serializer then writes a nil element.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        private DirectIOData directIOData;

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public DirectIOData DirectIOData
        {
            get { return directIOData; }
            set { directIOData = value; }
        }
    }

    /// <summary>
    /// Carries the chosen ErrorResponse for the given EventID; for example, answering event 7 with
    /// Retry sets EventID 7 and ErrorResponse.Retry.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class ErrorEventResponse
    {
        private int eventID;
        private ErrorResponse errorResponse;

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }

        [DataMember()]
        public ErrorResponse ErrorResponse
        {
            get { return errorResponse; }
            set { errorResponse = value; }
        }
    }

    /// <summary>
    /// Result of PollForUPOSEvent: one event kind is set, the others left null (all null for an OutputCompleteEvent, which the PINPad contract does not carry).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class PINPadEvent
    {
        /// <summary>
        /// A reader finds the event kind by testing which member is non-null; by default
        /// DataContractSerializer writes each null member as a nil element rather than leaving it
        /// out.
        /// </summary>
        private DataEvent dataEvent;
        private DataContainedEvent dataContainedEvent;
        private DirectIOEvent directIOEvent;
        private ErrorEvent errorEvent;
        private StatusUpdateEvent statusUpdateEvent;

        [DataMember()]
        public DataEvent DataEvent
        {
            get { return dataEvent; }
            set { dataEvent = value; }
        }

        [DataMember()]
        public DataContainedEvent DataContainedEvent
        {
            get { return dataContainedEvent; }
            set { dataContainedEvent = value; }
        }

        [DataMember()]
        public DirectIOEvent DirectIOEvent
        {
            get { return directIOEvent; }
            set { directIOEvent = value; }
        }

        [DataMember()]
        public ErrorEvent ErrorEvent
        {
            get { return errorEvent; }
            set { errorEvent = value; }
        }

        [DataMember()]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get { return statusUpdateEvent; }
            set { statusUpdateEvent = value; }
        }
    }

    /// <summary>
    /// Answer to the event PollForUPOSEvent returned: the member of its kind is set.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
    public class PINPadEventResponse
    {
        /// <summary>
        /// Filled by the consumer, who sets only the member matching the polled event's kind, such
        /// as ErrorEventResponse after an ErrorEvent, with that event's EventID.
        /// </summary>
        private DataEventResponse dataEventResponse;
        private DataContainedEventResponse dataContainedEventResponse;
        private DirectIOEventResponse directIOEventResponse;
        private ErrorEventResponse errorEventResponse;
        private StatusUpdateEventResponse statusUpdateEventResponse;

        [DataMember()]
        public DataEventResponse DataEventResponse
        {
            get { return dataEventResponse; }
            set { dataEventResponse = value; }
        }

        [DataMember()]
        public DataContainedEventResponse DataContainedEventResponse
        {
            get { return dataContainedEventResponse; }
            set { dataContainedEventResponse = value; }
        }

        [DataMember()]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get { return directIOEventResponse; }
            set { directIOEventResponse = value; }
        }

        [DataMember()]
        public ErrorEventResponse ErrorEventResponse
        {
            get { return errorEventResponse; }
            set { errorEventResponse = value; }
        }

        [DataMember()]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get { return statusUpdateEventResponse; }
            set { statusUpdateEventResponse = value; }
        }
    }

    /// <summary>
    /// A List subclass, so it has the usual list operations; ItemName makes each entry a Statistic
    /// element, and an empty list writes an empty element.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    /// <summary>
    /// Names of the prompt languages (culture names such as "en-US").
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "Language")]
    public class LanguageList : List<string>
    {
    }

    /// <summary>
    /// Prompt numbers (PPAD_MSG_ values).
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ItemName = "PINPadMessage")]
    public class PINPadMessageList : List<int>
    {
    }
}
