#pragma warning disable 1591

namespace UnifiedPOS.SignatureCapture.V1_3 {
    
    
    /// <summary>
    /// Only properties marked DataMember are serialized. Because no Order is given,
    /// DataContractSerializer writes and expects them in alphabetical order rather than declaration
    /// order: DataContainedEventResponse, then DataEventResponse, DirectIOEventResponse,
    /// ErrorEventResponse and StatusUpdateEventResponse.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class SignatureCaptureEventResponse
    {
        /// <summary>
        /// Every backing field here starts as null. Only the property setters below change them,
        /// and no setter validates or copies the assigned object.
        /// </summary>
        private UnifiedPOS.SignatureCapture.V1_3.DataEventResponse dataEventResponse;
        private UnifiedPOS.SignatureCapture.V1_3.DataContainedEventResponse dataContainedEventResponse;
        private UnifiedPOS.SignatureCapture.V1_3.DirectIOEventResponse directIOEventResponse;
        private UnifiedPOS.SignatureCapture.V1_3.ErrorEventResponse errorEventResponse;
        private UnifiedPOS.SignatureCapture.V1_3.StatusUpdateEventResponse statusUpdateEventResponse;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.DataEventResponse DataEventResponse
        {
            get
            {
                return this.dataEventResponse;
            }
            set
            {
                this.dataEventResponse = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.DataContainedEventResponse DataContainedEventResponse
        {
            get
            {
                return this.dataContainedEventResponse;
            }
            set
            {
                this.dataContainedEventResponse = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.DirectIOEventResponse DirectIOEventResponse
        {
            get
            {
                return this.directIOEventResponse;
            }
            set
            {
                this.directIOEventResponse = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ErrorEventResponse ErrorEventResponse
        {
            get
            {
                return this.errorEventResponse;
            }
            set
            {
                this.errorEventResponse = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.StatusUpdateEventResponse StatusUpdateEventResponse
        {
            get
            {
                return this.statusUpdateEventResponse;
            }
            set
            {
                this.statusUpdateEventResponse = value;
            }
        }
    }

    /// <summary>
    /// Source, EventID and TimeStamp appear in each event class of this namespace. Each class is
    /// still its own contract, so a DataEvent payload will not deserialize as a StatusUpdateEvent
    /// even though their members match.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DataEvent
    {
        private string source;
        private int eventID;
        /// <summary>
        /// If never assigned, this holds DateTime.MinValue, which is serialized like any other
        /// date, so a receiver cannot tell an unset stamp from a real one. The DateTime Kind
        /// decides whether the text gets a Z suffix, a local offset or no zone at all.
        /// </summary>
        private System.DateTime timeStamp;
        /// <summary>
        /// A plain int, not an enum, so any value round-trips unchanged. Nothing here checks it
        /// against the Status constants declared further down.
        /// </summary>
        private int status;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
    }

    /// <summary>
    /// The entire reply is this one int. Left unassigned it is written as 0, not omitted.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DataEventResponse
    {
        private int eventID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }
    }

    /// <summary>
    /// Besides the common event members, this carries two ints, EventNumber and Data, and an
    /// untyped Obj. None of them is interpreted by this class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DirectIOEvent
    {
        private string source;
        private int eventID;
        private System.DateTime timeStamp;
        private int eventNumber;
        private int data;
        /// <summary>
        /// Declared as object, so the serializer needs the runtime type of whatever is stored here.
        /// Primitives and strings work, but any other type must be registered as a known type, or
        /// serialization fails with a SerializationException.
        /// </summary>
        private object obj;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventNumber
        {
            get
            {
                return this.eventNumber;
            }
            set
            {
                this.eventNumber = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }
    }

    /// <summary>
    /// The fully qualified type pins DirectIOData to the SignatureCapture.V1_3 contract. A
    /// same-named DirectIOData from another namespace in this document is a different type and
    /// cannot be assigned here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DirectIOEventResponse
    {
        private int eventID;
        private UnifiedPOS.SignatureCapture.V1_3.DirectIOData directIOData;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.DirectIOData DirectIOData
        {
            get
            {
                return this.directIOData;
            }
            set
            {
                this.directIOData = value;
            }
        }
    }

    /// <summary>
    /// Combines the typed ErrorCode, ErrorLocus and ErrorResponse values with a raw int extended
    /// code. The extended code is what gets compared with int constants such as those in the
    /// ExtendedError classes below.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class ErrorEvent
    {
        private string source;
        private int eventID;
        private System.DateTime timeStamp;
        private UnifiedPOS.SignatureCapture.V1_3.ErrorCode errorCode;
        /// <summary>
        /// An int, so codes that match no declared constant pass through unchanged. Likewise, 0 is
        /// written when nothing was assigned.
        /// </summary>
        private int errorCodeExtended;
        private UnifiedPOS.SignatureCapture.V1_3.ErrorLocus errorLocus;
        /// <summary>
        /// ErrorEventResponse declares a member of this same ErrorResponse type, so a value read
        /// from the event can be placed into the reply without conversion.
        /// </summary>
        private UnifiedPOS.SignatureCapture.V1_3.ErrorResponse errorResponse;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ErrorCode ErrorCode
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCodeExtended
        {
            get
            {
                return this.errorCodeExtended;
            }
            set
            {
                this.errorCodeExtended = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ErrorLocus ErrorLocus
        {
            get
            {
                return this.errorLocus;
            }
            set
            {
                this.errorLocus = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ErrorResponse ErrorResponse
        {
            get
            {
                return this.errorResponse;
            }
            set
            {
                this.errorResponse = value;
            }
        }
    }

    /// <summary>
    /// Pairs the EventID with an ErrorResponse. Both members default (0 and the enum's zero value)
    /// if the sender never sets them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class ErrorEventResponse
    {
        private int eventID;
        private UnifiedPOS.SignatureCapture.V1_3.ErrorResponse errorResponse;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ErrorResponse ErrorResponse
        {
            get
            {
                return this.errorResponse;
            }
            set
            {
                this.errorResponse = value;
            }
        }
    }

    /// <summary>
    /// Member for member the same as DataEvent, but a separate data contract name, so the two are
    /// not substitutable when deserializing.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class StatusUpdateEvent
    {
        private string source;
        private int eventID;
        private System.DateTime timeStamp;
        private int status;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
    }

    /// <summary>
    /// Like DataEventResponse, the reply consists of the EventID alone.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class StatusUpdateEventResponse
    {
        private int eventID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }
    }

    /// <summary>
    /// Each string in the list is written as a PropertyName element instead of the default string
    /// element name. Being a List, it keeps insertion order and allows duplicates or null entries.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/", ItemName = "PropertyName")]
    public class PropertyNameList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Each dictionary entry becomes a Parameter element with Key and Value children, which are the
    /// serializer's default names. Since values are object, the known-type rule noted for
    /// DirectIOEvent.Obj applies to every value. Keys use the default ordinal string comparer, so
    /// "A" and "a" are distinct entries.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }

    /// <summary>
    /// The only event in this namespace that carries a ParameterList.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DataContainedEvent
    {
        private string source;
        private int eventID;
        private System.DateTime timeStamp;
        private int status;
        /// <summary>
        /// Starts null, so readers must handle a missing dictionary as well as an empty one. An
        /// empty dictionary and a null one serialize differently.
        /// </summary>
        private UnifiedPOS.SignatureCapture.V1_3.ParameterList parameters;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                this.timeStamp = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SignatureCapture.V1_3.ParameterList Parameters
        {
            get
            {
                return this.parameters;
            }
            set
            {
                this.parameters = value;
            }
        }
    }

    /// <summary>
    /// Holds the same three members as DataContainedEventResponse but has its own data contract
    /// name, so XML written for one type will not deserialize as the other.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DataContainedEventData
    {
        private int eventID;
        /// <summary>
        /// Both flags default to false when not set, and false is still written out because
        /// EmitDefaultValue is not turned off.
        /// </summary>
        private bool setDataEventEnabled;
        private bool callClearInputProperties;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled
        {
            get
            {
                return this.setDataEventEnabled;
            }
            set
            {
                this.setDataEventEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties
        {
            get
            {
                return this.callClearInputProperties;
            }
            set
            {
                this.callClearInputProperties = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
    public class DataContainedEventResponse
    {
        private int eventID;
        private bool setDataEventEnabled;
        private bool callClearInputProperties;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled
        {
            get
            {
                return this.setDataEventEnabled;
            }
            set
            {
                this.setDataEventEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties
        {
            get
            {
                return this.callClearInputProperties;
            }
            set
            {
                this.callClearInputProperties = value;
            }
        }
    }

    /// <summary>
    /// Plain int constants rather than an enum, so nothing restricts a value to 0, 1 or 2. As const
    /// fields they are copied into calling assemblies at compile time, so changing a value here
    /// requires rebuilding those callers.
    /// </summary>
    public class BinaryConversion
    {
        public const int BC_NONE = 0;
        public const int BC_NIBBLE = 1;
        public const int BC_DECIMAL = 2;
    }
}

namespace UnifiedPOS.SignatureCaptureEvents.V1_3 {
    
    
    /// <summary>
    /// Same shape as the SmartCardRW DirectIOData below. The different DataContract namespace makes
    /// the XML of the two mutually unreadable.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCaptureEvents/")]
    public class DirectIOData
    {
        private int data;
        private object obj;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }
    }

    /// <summary>
    /// Member for member identical to SignatureCapture.V1_3.DataContainedEventData; only the XML
    /// namespace differs. Converting between the two therefore means copying the three properties
    /// by hand.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCaptureEvents/")]
    public class DataContainedEventData
    {
        private int eventID;
        private bool setDataEventEnabled;
        private bool callClearInputProperties;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled
        {
            get
            {
                return this.setDataEventEnabled;
            }
            set
            {
                this.setDataEventEnabled = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties
        {
            get
            {
                return this.callClearInputProperties;
            }
            set
            {
                this.callClearInputProperties = value;
            }
        }
    }

    /// <summary>
    /// Behaves like the ParameterList in SignatureCapture.V1_3, with the same Parameter item name.
    /// It only reads and writes XML in the SignatureCaptureEvents namespace.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SignatureCaptureEvents/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }

    /// <summary>
    /// Int constants that compare directly with int fields such as ErrorCodeExtended. The same
    /// three values are declared again in the SmartCardRW ExtendedError below, and each copy must
    /// be kept in step separately.
    /// </summary>
    public class ExtendedError
    {
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_ERROR = 280;
        public const int ESTATS_DEPENDENCY = 282;
    }

    /// <summary>
    /// Every SUE_POWER_ name has a value from 2001 to 2004, and every SUE_UF_ name a value from
    /// 2100 to 2205, so the two name groups never share a value. Members are not listed in numeric
    /// order: 2203 comes last.
    /// </summary>
    public class Status
    {
        public const int SUE_POWER_ONLINE = 2001;
        public const int SUE_POWER_OFF = 2002;
        public const int SUE_POWER_OFFLINE = 2003;
        public const int SUE_POWER_OFF_OFFLINE = 2004;
        public const int SUE_UF_COMPLETE = 2200;
        public const int SUE_UF_PROGRESS = 2100;
        public const int SUE_UF_FAILED_DEV_OK = 2201;
        public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
        public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
        public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
        public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
    }
}

namespace UnifiedPOS.SmartCardRW.V1_3 {
    
    
    /// <summary>
    /// Carries one int and one untyped object. The known-type requirement for object members
    /// applies to Obj here as well.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
    public class DirectIOData
    {
        private int data;
        private object obj;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj
        {
            get
            {
                return this.obj;
            }
            set
            {
                this.obj = value;
            }
        }
    }

    /// <summary>
    /// Despite its name, this class derives only from object, so it cannot be thrown or caught. It
    /// serves purely as a serializable record of an ErrorCode plus an int extended code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
    public class UposException
    {
        private UnifiedPOS.SmartCardRW.V1_3.ErrorCode errorCode;
        private int errorCodeExtended;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.ErrorCode ErrorCode
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCodeExtended
        {
            get
            {
                return this.errorCodeExtended;
            }
            set
            {
                this.errorCodeExtended = value;
            }
        }
    }

    /// <summary>
    /// Three independent ints with no range checks. When comparing versions, they must be compared
    /// numerically part by part: 1.13.0 is later than 1.3.5 because 13 &gt; 3, even though "1.13"
    /// sorts before "1.3" as text.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
    public class UposVersion
    {
        private int major;
        private int minor;
        private int build;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Major
        {
            get
            {
                return this.major;
            }
            set
            {
                this.major = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Minor
        {
            get
            {
                return this.minor;
            }
            set
            {
                this.minor = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Build
        {
            get
            {
                return this.build;
            }
            set
            {
                this.build = value;
            }
        }
    }

    /// <summary>
    /// Value is a string whatever the statistic measures, so a count such as 42 arrives as "42" and
    /// must be parsed by the reader.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
    public class Statistic
    {
        private string name;
        private string value;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // The this. prefix is required: inside a setter, value names the implicit
                // parameter, which hides the field of the same name, so a bare value = value would
                // leave the field untouched.
                this.value = value;
            }
        }
    }

    /// <summary>
    /// Each Statistic in the list is written as a Statistic element, the item name set by this
    /// attribute. List order is preserved across serialization.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<UnifiedPOS.SmartCardRW.V1_3.Statistic>
    {
    }

    /// <summary>
    /// Unlike the int code classes around it, these are string constants, compiled into callers
    /// just the same.
    /// </summary>
    public class StatisticCategories
    {
        public const string All = "";
        public const string Manufacturer = "M_";
        public const string Upos = "U_";
    }

    public class ExtendedError
    {
        public const int EFIRMWARE_BAD_FILE = 281;
        public const int ESTATS_ERROR = 280;
        public const int ESTATS_DEPENDENCY = 282;
        public const int ESC_READ = 201;
        public const int ESC_WRITE = 202;
        public const int ESC_TORN = 203;
        public const int ESC_NO_CARD = 204;
    }

    /// <summary>
    /// Each string equals its identifier, for example SerialNumber holds "SerialNumber". Because
    /// the string is what goes out, renaming an identifier changes nothing on the wire, while
    /// editing a value does.
    /// </summary>
    public class StatisticProperties
    {
        public const string CommunicationErrorCount = "CommunicationErrorCount";
        public const string DeviceCategory = "DeviceCategory";
        public const string FirmwareRevision = "FirmwareRevision";
        public const string HoursPoweredCount = "HoursPoweredCount";
        public const string InstallationDate = "InstallationDate";
        public const string Interface = "Interface";
        public const string ManufactureDate = "ManufactureDate";
        public const string ManufacturerName = "ManufacturerName";
        public const string MechanicalRevision = "MechanicalRevision";
        public const string ModelName = "ModelName";
        public const string SerialNumber = "SerialNumber";
        public const string UnifiedPOSVersion = "UnifiedPOSVersion";
    }

    /// <summary>
    /// The only negative constant among the constant classes in this document.
    /// </summary>
    public class Wait
    {
        public const int FOREVER = -1;
    }

    /// <summary>
    /// The values 1, 2, 4 and 8 are distinct powers of two, so they can be combined with bitwise OR
    /// and tested with AND. For example, 1 | 4 gives 5, and 5 &amp; 4 is nonzero while 5 &amp; 2 is
    /// zero.
    /// </summary>
    public class SmartCardInterfaceModes
    {
        public const int SC_MODE_TRANS = 1;
        public const int SC_MODE_BLOCK = 2;
        public const int SC_MODE_APDU = 4;
        public const int SC_MODE_XML = 8;
    }

    /// <summary>
    /// 1 and 2 are distinct bits as well, so OR-ing them yields 3. Nothing here states whether a
    /// combined value is accepted anywhere.
    /// </summary>
    public class SmartCardIsoEmvModes
    {
        public const int SC_CMODE_ISO = 1;
        public const int SC_CMODE_EMV = 2;
    }

    /// <summary>
    /// Same 1 and 2 bit layout as the mode classes above. These are still plain ints, so any other
    /// int can be passed where one of them is expected.
    /// </summary>
    public class SmartCardTransmissionProtocols
    {
        public const int SC_CTRANS_PROTOCOL_T0 = 1;
        public const int SC_CTRANS_PROTOCOL_T1 = 2;
    }

    /// <summary>
    /// Envelope with six event slots. As with the signature capture response envelope, any slot may
    /// be null and the shown code does not enforce a single filled slot. With no Order set, the
    /// serializer writes the slots alphabetically: DataContainedEvent first and StatusUpdateEvent
    /// last.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
    public class SmartCardRWEvent
    {
        private UnifiedPOS.SmartCardRW.V1_3.DataEvent dataEvent;
        private UnifiedPOS.SmartCardRW.V1_3.DirectIOEvent directIOEvent;
        private UnifiedPOS.SmartCardRW.V1_3.ErrorEvent errorEvent;
        private UnifiedPOS.SmartCardRW.V1_3.OutputCompleteEvent outputCompleteEvent;
        private UnifiedPOS.SmartCardRW.V1_3.StatusUpdateEvent statusUpdateEvent;
        private UnifiedPOS.SmartCardRW.V1_3.DataContainedEvent dataContainedEvent;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.DataEvent DataEvent
        {
            get
            {
                return this.dataEvent;
            }
            set
            {
                this.dataEvent = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.DirectIOEvent DirectIOEvent
        {
            get
            {
                return this.directIOEvent;
            }
            set
            {
                this.directIOEvent = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.ErrorEvent ErrorEvent
        {
            get
            {
                return this.errorEvent;
            }
            set
            {
                this.errorEvent = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.OutputCompleteEvent OutputCompleteEvent
        {
            get
            {
                return this.outputCompleteEvent;
            }
            set
            {
                this.outputCompleteEvent = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.StatusUpdateEvent StatusUpdateEvent
        {
            get
            {
                return this.statusUpdateEvent;
            }
            set
            {
                this.statusUpdateEvent = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnifiedPOS.SmartCardRW.V1_3.DataContainedEvent DataContainedEvent
        {
            get
            {
                return this.dataContainedEvent;
            }
            set
            {
                this.dataContainedEvent = value;
            }
        }
    }
}
#pragma warning restore 1591
