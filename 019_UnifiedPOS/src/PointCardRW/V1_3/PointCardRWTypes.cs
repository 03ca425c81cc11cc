/*
 * Defines the data contracts for device events and the answers to them. Each event class carries a
 * Source, an EventID and a TimeStamp with its own payload, and each response class carries an
 * EventID with the consumer's answer. All types here use the same contract namespace as the enums.
 * Each class is a plain set of private fields behind DataMember properties, and nothing checks the
 * values, so whatever a caller sets goes on the wire as it is. The two list classes give the
 * property names and the name-value pairs their own element names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.PointCardRW.V1_3
{
    // The event and response types that PointCardRWEvent and PointCardRWEventResponse of
    // ../../PointCardRW-V1-3.cs name, and the lists the provider takes.

    /// <summary>
    /// A DataEvent with the values of the properties the consumer named in SetEventRequestProperties.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class DataContainedEvent
    {
        /// <summary>
        /// The fields are not serialized; the DataMember properties below are, and the serializer
        /// reads and writes through them. On deserialization no constructor runs, so a member
        /// absent from the message leaves its field at its default: null for Source and Parameters,
        /// zero for EventID and Status, DateTime.MinValue for TimeStamp.
        /// </summary>
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int status;
        private ParameterList parameters;

        /// <summary>
        /// No DataMember sets Order, so the serializer writes the members in alphabetical order of
        /// name (EventID, Parameters, Source, Status, TimeStamp), not in the declared order.
        /// </summary>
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

        /// <summary>
        /// A plain int with no enum, so any number passes through unchecked.
        /// </summary>
        [DataMember()]
        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// The dictionary values are typed object, so a value whose runtime type the serializer
        /// does not know as a known type makes serialization of the whole event fail.
        /// </summary>
        [DataMember()]
        public ParameterList Parameters
        {
            get { return parameters; }
            set { parameters = value; }
        }
    }

    /// <summary>
    /// Answer to a DataContainedEvent: whether the provider is to call ClearInputProperties and set
    /// DataEventEnabled again.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class DataContainedEventResponse
    {
        /// <summary>
        /// EventID is the only link to the event being answered; nothing here checks that such an
        /// event exists.
        /// </summary>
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

    /// <summary>
    /// Answer to a DirectIOEvent: the Data and Obj handed back to the device.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        /// <summary>
        /// Null when unset, and then written as a nil element rather than left out.
        /// </summary>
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

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class ErrorEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// ErrorCode is a DataContract enum, so a number cast into it that has no EnumMember, such
        /// as 100, makes serialization throw instead of going out as a number. An unset field holds
        /// 0, which is not a member either, so ErrorCode, ErrorLocus and ErrorResponse need real
        /// values before the event is sent.
        /// </summary>
        private ErrorCode errorCode;
        /// <summary>
        /// A plain int, unlike ErrorCode, so any extended number goes out unchecked, whether or not
        /// it matches a PointCardReadWriteState member.
        /// </summary>
        private int errorCodeExtended;
        private ErrorLocus errorLocus;
        /// <summary>
        /// The same type as the answer in ErrorEventResponse, but the two are separate fields and
        /// nothing here copies one into the other.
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
    /// Answer to an ErrorEvent: the ErrorResponse the device is to act on.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class ErrorEventResponse
    {
        private int eventID;
        /// <summary>
        /// Must hold 11, 12 or 13; the unset value 0 has no EnumMember and cannot be serialized.
        /// </summary>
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

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class OutputCompleteEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// An int set by whoever builds the event; nothing here relates it to any earlier call.
        /// </summary>
        private int outputID;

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
        public int OutputID
        {
            get { return outputID; }
            set { outputID = value; }
        }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class OutputCompleteEventResponse
    {
        private int eventID;

        [DataMember()]
        public int EventID
        {
            get { return eventID; }
            set { eventID = value; }
        }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// A plain int like DataContainedEvent.Status, so a number such as the PowerState value
        /// 2001 fits only when cast to int, with no EnumMember check.
        /// </summary>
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
    /// Carries nothing but EventID, and an unset one goes out as 0.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
    public class StatusUpdateEventResponse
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
    /// Names of the device properties a DataContainedEvent carries.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "PropertyName")]
    public class PropertyNameList : List<string>
    {
    }

    /// <summary>
    /// Property name and value pairs of a DataContainedEvent.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/", ItemName = "Parameter")]
    public class ParameterList : Dictionary<string, object>
    {
    }
}
