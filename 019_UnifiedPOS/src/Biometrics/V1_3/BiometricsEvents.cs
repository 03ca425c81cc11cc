/*
 * Defines the wire shapes of the Biometrics event exchange: a BiometricsEvent wraps one of five
 * event classes, and the consumer answers with a BiometricsEventResponse that wraps the matching
 * reply class. Each event and each reply carries an EventID, which is how a reply names the event
 * it answers, as ErrorEventResponse does for ErrorEvent. Every class is a plain property bag with
 * no logic or checks. Nothing here enforces that exactly one member is set or that IDs match;
 * those rules rest on the code that builds and reads these objects.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.Biometrics.V1_3
{
    /// <summary>
    /// Result of PollForUPOSEvent: the member of the event that happened is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class BiometricsEvent
    {
        /// <summary>
        /// The five members are independent references. An unset one stays null and is written as a
        /// nil element, so a reader finds the event by the one member that is not null.
        /// </summary>
        private DataEvent dataEvent;
        private DataContainedEvent dataContainedEvent;
        private DirectIOEvent directIOEvent;
        private ErrorEvent errorEvent;
        private StatusUpdateEvent statusUpdateEvent;

        /// <summary>
        /// No DataMember here sets Order, so the serializer writes members in alphabetical order of
        /// property name. Renaming a property changes the wire contract; moving it within the class
        /// does not.
        /// </summary>
        [DataMember]
        public DataEvent DataEvent
        {
            get { return this.dataEvent; }
            set { this.dataEvent = value; }
        }
        [DataMember]
        public DataContainedEvent DataContainedEvent
        {
            get { return this.dataContainedEvent; }
            set { this.dataContainedEvent = value; }
        }
        [DataMember]
        public DirectIOEvent DirectIOEvent
        {
            get { return this.directIOEvent; }
            set { this.directIOEvent = value; }
        }
        [DataMember]
        public ErrorEvent ErrorEvent
        {
            get { return this.errorEvent; }
            set { this.errorEvent = value; }
        }
        [DataMember]
        public StatusUpdateEvent StatusUpdateEvent
        {
            get { return this.statusUpdateEvent; }
            set { this.statusUpdateEvent = value; }
        }
    }

    /// <summary>
    /// Data event sent when a capture finished; Status tells an enrollment (1) from a verification
    /// (2) sample.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DataEvent
    {
        /// <summary>
        /// Source, EventID and TimeStamp recur in every event class as separate fields with no
        /// shared base class, so a change to one of them must be repeated in each class.
        /// </summary>
        private string source;
        private int eventID;
        /// <summary>
        /// DateTime is a value type, so an unset timeStamp is DateTime.MinValue rather than null.
        /// </summary>
        private DateTime timeStamp;
        /// <summary>
        /// Status is a plain int, not an enum, so values other than 1 and 2 pass through without
        /// any check.
        /// </summary>
        private int status;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }

    /// <summary>
    /// Data event carrying Status and the properties named by SetEventRequestProperties.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DataContainedEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        private int status;
        /// <summary>
        /// Unless the builder assigns a list, Parameters is null rather than an empty
        /// ParameterList, so readers must handle both.
        /// </summary>
        private ParameterList parameters;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
        /// <summary>
        /// Values are typed object, so each value's runtime type must be one the serializer knows,
        /// such as a primitive, a string or a registered known type. Otherwise serializing the
        /// event fails.
        /// </summary>
        [DataMember]
        public ParameterList Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }
    }

    /// <summary>
    /// DirectIO event of the device.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// EventNumber names the device's event, while Data and Obj carry its arguments.
        /// DirectIOEventResponse returns only Data and Obj plus the EventID, so the EventID is what
        /// ties the reply back to this event.
        /// </summary>
        private int eventNumber;
        private int data;
        private object obj;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public int EventNumber
        {
            get { return this.eventNumber; }
            set { this.eventNumber = value; }
        }
        [DataMember]
        public int Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        [DataMember]
        public object Obj
        {
            // The same known-type rule as for ParameterList values applies to Obj's runtime type.
            get { return this.obj; }
            set { this.obj = value; }
        }
    }

    /// <summary>
    /// Error event; the consumer answers with a ErrorEventResponse carrying the same EventID.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class ErrorEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// An ErrorCode left unset is 0, which reads as Closed, not as a missing value.
        /// </summary>
        private ErrorCode errorCode;
        private int errorCodeExtended;
        /// <summary>
        /// ErrorLocus and ErrorResponse have no member numbered 0, so both must be assigned before
        /// the event is serialized. The DataContractSerializer rejects an enum value that has no
        /// EnumMember.
        /// </summary>
        private ErrorLocus errorLocus;
        private ErrorResponse errorResponse;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public ErrorCode ErrorCode
        {
            get { return this.errorCode; }
            set { this.errorCode = value; }
        }
        [DataMember]
        public int ErrorCodeExtended
        {
            get { return this.errorCodeExtended; }
            set { this.errorCodeExtended = value; }
        }
        [DataMember]
        public ErrorLocus ErrorLocus
        {
            get { return this.errorLocus; }
            set { this.errorLocus = value; }
        }
        /// <summary>
        /// This is the response proposed with the event. The consumer's actual choice travels back
        /// in ErrorEventResponse.ErrorResponse, which may differ from it.
        /// </summary>
        [DataMember]
        public ErrorResponse ErrorResponse
        {
            get { return this.errorResponse; }
            set { this.errorResponse = value; }
        }
    }

    /// <summary>
    /// Status update event; Status holds a code such as 2001 for power online.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private DateTime timeStamp;
        /// <summary>
        /// Status is an int. Power codes equal the PowerState numbers 2000 to 2004, so those cast
        /// straight to PowerState; a code outside that range has no PowerState member.
        /// </summary>
        private int status;

        [DataMember]
        public string Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DateTime TimeStamp
        {
            get { return this.timeStamp; }
            set { this.timeStamp = value; }
        }
        [DataMember]
        public int Status
        {
            get { return this.status; }
            set { this.status = value; }
        }
    }

    /// <summary>
    /// Argument of SetEventResponse: the member matching the polled event is set.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class BiometricsEventResponse
    {
        /// <summary>
        /// As in BiometricsEvent, each member starts null, and nothing stops more than one member,
        /// or a member that does not match the polled event, from being set.
        /// </summary>
        private DataEventResponse dataEventResponse;
        private DataContainedEventResponse dataContainedEventResponse;
        private DirectIOEventResponse directIOEventResponse;
        private ErrorEventResponse errorEventResponse;
        private StatusUpdateEventResponse statusUpdateEventResponse;

        [DataMember]
        public DataEventResponse DataEventResponse
        {
            get { return this.dataEventResponse; }
            set { this.dataEventResponse = value; }
        }
        [DataMember]
        public DataContainedEventResponse DataContainedEventResponse
        {
            get { return this.dataContainedEventResponse; }
            set { this.dataContainedEventResponse = value; }
        }
        [DataMember]
        public DirectIOEventResponse DirectIOEventResponse
        {
            get { return this.directIOEventResponse; }
            set { this.directIOEventResponse = value; }
        }
        [DataMember]
        public ErrorEventResponse ErrorEventResponse
        {
            get { return this.errorEventResponse; }
            set { this.errorEventResponse = value; }
        }
        [DataMember]
        public StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get { return this.statusUpdateEventResponse; }
            set { this.statusUpdateEventResponse = value; }
        }
    }

    /// <summary>
    /// Reply to a DataEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DataEventResponse
    {
        /// <summary>
        /// EventID is the only content, so this reply just acknowledges the event whose ID it
        /// carries.
        /// </summary>
        private int eventID;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
    }

    /// <summary>
    /// Reply to a DataContainedEvent; the flags ask for ClearInputProperties and for
    /// DataEventEnabled to be set again.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DataContainedEventResponse
    {
        private int eventID;
        /// <summary>
        /// Both flags default to false, so a reply that sets neither flag asks for neither
        /// ClearInputProperties nor DataEventEnabled to be set again.
        /// </summary>
        private bool callClearInputProperties;
        private bool setDataEventEnabled;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public bool CallClearInputProperties
        {
            get { return this.callClearInputProperties; }
            set { this.callClearInputProperties = value; }
        }
        [DataMember]
        public bool SetDataEventEnabled
        {
            get { return this.setDataEventEnabled; }
            set { this.setDataEventEnabled = value; }
        }
    }

    /// <summary>
    /// Reply to a DirectIOEvent; its Data and Obj go back to the device.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        /// <summary>
        /// directIOData starts null, so a reply built without one carries no Data or Obj back to
        /// the device.
        /// </summary>
        private DirectIOData directIOData;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public DirectIOData DirectIOData
        {
            get { return this.directIOData; }
            set { this.directIOData = value; }
        }
    }

    /// <summary>
    /// Reply to an ErrorEvent; ErrorResponse is the consumer's choice.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class ErrorEventResponse
    {
        private int eventID;
        /// <summary>
        /// ErrorResponse must be set to Retry, Clear or ContinueInput before serializing, because
        /// the unset value 0 has no EnumMember.
        /// </summary>
        private ErrorResponse errorResponse;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        [DataMember]
        public ErrorResponse ErrorResponse
        {
            get { return this.errorResponse; }
            set { this.errorResponse = value; }
        }
    }

    /// <summary>
    /// Reply to a StatusUpdateEvent.
    /// </summary>
    [DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
    public class StatusUpdateEventResponse
    {
        /// <summary>
        /// Like DataEventResponse, this reply carries only the EventID of the event it
        /// acknowledges.
        /// </summary>
        private int eventID;

        [DataMember]
        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
    }
}
