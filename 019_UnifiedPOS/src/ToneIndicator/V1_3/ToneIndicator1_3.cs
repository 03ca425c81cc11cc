/*
 * Defines the serializable message shapes for tone indicator events and the replies to them, along
 * with tables of integer constants. ToneIndicatorEvent has one slot for each of four event kinds,
 * and ToneIndicatorEventResponse has one slot for each matching reply kind. Each event type
 * carries Source, EventID and TimeStamp. Each reply type carries EventID, and the direct I/O and
 * error replies also carry a payload. Every type is a plain property bag marked for
 * DataContractSerializer, so the wire format follows the property names and the contract namespace
 * strings, and no method validates or links the values. The constant classes are plain int fields
 * that no shown member reads.
 */
namespace UnifiedPOS.ToneIndicator.V1_3 {
    using System.Runtime.Serialization;
    using UnifiedPOS.ToneIndicatorEvents.V1_3;
    
    /// <summary>
    /// Acts as an envelope with one nullable slot per event kind. Nothing here makes sure that
    /// exactly one slot is set: all four may be null or several may be filled, so a consumer has to
    /// check each one. No DataMember gives a Name or Order, so each element is named after its
    /// property and, by DataContractSerializer's default, members are written in alphabetical
    /// order.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class ToneIndicatorEvent {
        /// <summary>
        /// Null until assigned. EmitDefaultValue is left at its default, so a null slot is still
        /// written as a nil element rather than left out.
        /// </summary>
        private DirectIOEvent directIOEventField;
        private ErrorEvent errorEventField;
        private OutputCompleteEvent outputCompleteEventField;
        private StatusUpdateEvent statusUpdateEventField;
        
        /// <summary>
        /// The DataMember takes its element name from the property, so renaming this property
        /// changes the serialized name and breaks peers that use the existing contract.
        /// </summary>
        [DataMember()]
        public DirectIOEvent DirectIOEvent {
            get {
                return this.directIOEventField;
            }
            set {
                this.directIOEventField = value;
            }
        }
        
        [DataMember()]
        public ErrorEvent ErrorEvent {
            get {
                return this.errorEventField;
            }
            set {
                this.errorEventField = value;
            }
        }
        
        [DataMember()]
        public OutputCompleteEvent OutputCompleteEvent {
            get {
                return this.outputCompleteEventField;
            }
            set {
                this.outputCompleteEventField = value;
            }
        }
        
        [DataMember()]
        public StatusUpdateEvent StatusUpdateEvent {
            get {
                return this.statusUpdateEventField;
            }
            set {
                this.statusUpdateEventField = value;
            }
        }
    }

    /// <summary>
    /// Mirrors ToneIndicatorEvent for replies, with one nullable slot for each of the four response
    /// kinds. As with the event envelope, nothing checks that one and only one slot is set.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class ToneIndicatorEventResponse {
        private DirectIOEventResponse directIOEventResponseField;
        private ErrorEventResponse errorEventResponseField;
        private OutputCompleteEventResponse outputCompleteEventResponseField;
        private StatusUpdateEventResponse statusUpdateEventResponseField;
        
        [DataMember()]
        public DirectIOEventResponse DirectIOEventResponse {
            get {
                return this.directIOEventResponseField;
            }
            set {
                this.directIOEventResponseField = value;
            }
        }
        
        [DataMember()]
        public ErrorEventResponse ErrorEventResponse {
            get {
                return this.errorEventResponseField;
            }
            set {
                this.errorEventResponseField = value;
            }
        }
        
        [DataMember()]
        public OutputCompleteEventResponse OutputCompleteEventResponse {
            get {
                return this.outputCompleteEventResponseField;
            }
            set {
                this.outputCompleteEventResponseField = value;
            }
        }
        
        [DataMember()]
        public StatusUpdateEventResponse StatusUpdateEventResponse {
            get {
                return this.statusUpdateEventResponseField;
            }
            set {
                this.statusUpdateEventResponseField = value;
            }
        }
    }

    /// <summary>
    /// Carries a direct I/O notification. Source, EventID and TimeStamp form the header shared by
    /// all four event types in this namespace, and EventNumber, Data and Obj are the payload.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class DirectIOEvent {
        private string sourceField;
        private int eventIDField;
        /// <summary>
        /// If never assigned, this stays at DateTime.MinValue and is serialized as that value. A
        /// receiver cannot tell that apart from an explicit MinValue.
        /// </summary>
        private System.DateTime timeStampField;
        private int eventNumberField;
        private int dataField;
        private object objField;
        
        [DataMember()]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        [DataMember()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <summary>
        /// A separate int from EventID. EventID appears in every event and reply type here, but
        /// EventNumber appears only in this class.
        /// </summary>
        [DataMember()]
        public int EventNumber {
            get {
                return this.eventNumberField;
            }
            set {
                this.eventNumberField = value;
            }
        }
        
        [DataMember()]
        public int Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <summary>
        /// Typed as object, so DataContractSerializer records the runtime type in the message. A
        /// runtime type that is neither a primitive nor a known type makes serialization throw.
        /// </summary>
        [DataMember()]
        public object Obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
    }

    /// <summary>
    /// Reply to DirectIOEvent. It repeats EventID, but Data and Obj move into a nested DirectIOData
    /// that is declared under the events contract namespace, so those elements are qualified
    /// differently from the ones in DirectIOEvent.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class DirectIOEventResponse {
        private int eventIDField;
        private DirectIOData directIODataField;
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        /// <summary>
        /// Null unless set. A reply with no payload writes this slot as nil, which differs from a
        /// payload whose Data is 0.
        /// </summary>
        [DataMember()]
        public DirectIOData DirectIOData {
            get {
                return this.directIODataField;
            }
            set {
                this.directIODataField = value;
            }
        }
    }

    /// <summary>
    /// Reports an error using the shared header plus ErrorCode, the int ErrorCodeExtended,
    /// ErrorLocus and ErrorResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class ErrorEvent {
        private string sourceField;
        private int eventIDField;
        private System.DateTime timeStampField;
        private ErrorCode errorCodeField;
        /// <summary>
        /// A plain int, so nothing limits it to the ExtendedError constants below, and any value
        /// round-trips unchanged.
        /// </summary>
        private int errorCodeExtendedField;
        private ErrorLocus errorLocusField;
        /// <summary>
        /// ErrorEventResponse uses the same ErrorResponse type, so a reply can carry back a value
        /// of the same kind this event holds.
        /// </summary>
        private ErrorResponse errorResponseField;
        
        [DataMember()]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        [DataMember()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [DataMember()]
        public ErrorCode ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        [DataMember()]
        public int ErrorCodeExtended {
            get {
                return this.errorCodeExtendedField;
            }
            set {
                this.errorCodeExtendedField = value;
            }
        }
        
        [DataMember()]
        public ErrorLocus ErrorLocus {
            get {
                return this.errorLocusField;
            }
            set {
                this.errorLocusField = value;
            }
        }
        
        [DataMember()]
        public ErrorResponse ErrorResponse {
            get {
                return this.errorResponseField;
            }
            set {
                this.errorResponseField = value;
            }
        }
    }

    /// <summary>
    /// Reply to ErrorEvent that keeps only EventID and ErrorResponse. The error code, extended code
    /// and locus are not echoed back.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class ErrorEventResponse {
        private int eventIDField;
        private ErrorResponse errorResponseField;
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        [DataMember()]
        public ErrorResponse ErrorResponse {
            get {
                return this.errorResponseField;
            }
            set {
                this.errorResponseField = value;
            }
        }
    }

    /// <summary>
    /// Signals that an output finished. OutputID is the only payload, and it is a plain int with no
    /// range check.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class OutputCompleteEvent {
        private string sourceField;
        private int eventIDField;
        private System.DateTime timeStampField;
        private int outputIDField;
        
        [DataMember()]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        [DataMember()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        /// <summary>
        /// An unset OutputID serializes as 0, so a receiver cannot tell it apart from an explicit
        /// 0.
        /// </summary>
        [DataMember()]
        public int OutputID {
            get {
                return this.outputIDField;
            }
            set {
                this.outputIDField = value;
            }
        }
    }

    /// <summary>
    /// Reply to OutputCompleteEvent. EventID is its only member, so the reply carries no data
    /// beyond that number.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class OutputCompleteEventResponse {
        private int eventIDField;
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
    }

    /// <summary>
    /// Reports a status change. Status is a plain int, so nothing here restricts it to the
    /// constants in the Status class below, and an unset value is written as 0.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class StatusUpdateEvent {
        private string sourceField;
        private int eventIDField;
        private System.DateTime timeStampField;
        private int statusField;
        
        [DataMember()]
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
        
        [DataMember()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [DataMember()]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <summary>
    /// Like OutputCompleteEventResponse, this holds only EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public class StatusUpdateEventResponse {
        private int eventIDField;
        
        [DataMember()]
        public int EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
            }
        }
    }
}

namespace UnifiedPOS.ToneIndicatorEvents.V1_3 {
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Payload of DirectIOEventResponse, declared under the events contract namespace rather than
    /// the tone indicator one. Changing that namespace string changes how these elements are
    /// qualified on the wire.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicatorEvents/")]
    public class DirectIOData {
        private int dataField;
        private object objField;
        
        [DataMember()]
        public int Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <summary>
        /// The same rule applies as for DirectIOEvent.Obj: the runtime type must be one the
        /// serializer knows, or writing the reply throws.
        /// </summary>
        [DataMember()]
        public object Obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
    }
}

namespace UnifiedPOS.ToneIndicator.V1_3 {
    using UnifiedPOS.ToneIndicatorEvents.V1_3;
    
    /// <summary>
    /// Plain int constants rather than an enum, and not marked for serialization, so no shown type
    /// takes them as a field. Because they are const, other assemblies copy the values in at
    /// compile time, so changing one means rebuilding those callers.
    /// </summary>
    public class BinaryConversion {
        
        /// <summary>
        /// No binary conversion for Data/ObjectData
        /// </summary>
        public const int BC_NONE = 0;
        
        /// <summary>
        /// Convert each nibble of Data/ObjectData to ASCII digit characters (+0x30).
        /// </summary>
        public const int BC_NIBBLE = 1;
        
        /// <summary>
        /// Convert each byte of Data/ObjectData to decimal string values encoded as ASCII character digits.
        /// </summary>
        public const int BC_DECIMAL = 2;

    }
}

namespace UnifiedPOS.ToneIndicatorEvents.V1_3 {
    
    /// <summary>
    /// These live in the events namespace, unlike BinaryConversion. They are declared out of
    /// numeric order (281, 280, 282), so a lookup by position is unreliable, but together they
    /// cover 280 through 282.
    /// </summary>
    public class ExtendedError {
        
        ///<summary>
        /// Bad firmware file
        ///</summary>
        public const int EFIRMWARE_BAD_FILE = 281;
        
        ///<summary>
        /// Statistics error
        ///</summary>
        public const int ESTATS_ERROR = 280;
        
        ///<summary>
        /// Resource required for Statistics not present
        ///</summary>
        public const int ESTATS_DEPENDENCY = 282;
    }

    /// <summary>
    /// The codes fall into two ranges: 2001 to 2004 for power changes, and 2100 to 2205 for
    /// firmware update outcomes, declared out of numeric order. Inside StatusUpdateEvent, the
    /// simple name Status resolves to its int property, so these constants need qualification
    /// there.
    /// </summary>
    public class Status {
        
        /// <summary>
        /// Power online.
        /// </summary>
        public const int SUE_POWER_ONLINE = 2001;
        
        /// <summary>
        /// Power state changed to off.
        /// </summary>
        public const int SUE_POWER_OFF = 2002;
        
        /// <summary>
        /// Power offline.
        /// </summary>
        public const int SUE_POWER_OFFLINE = 2003;
        
        /// <summary>
        /// Power state changed to offline while off.
        /// </summary>
        public const int SUE_POWER_OFF_OFFLINE = 2004;
        
        /// <summary>
        /// Firmware update succeeded.
        /// </summary>
        public const int SUE_UF_COMPLETE = 2200;
        
        /// <summary>
        /// Firmware update in progress.
        /// </summary>
        public const int SUE_UF_PROGRESS = 2100;
        
        /// <summary>
        /// Firmware update failed, device is in a good state.
        /// </summary>
        public const int SUE_UF_FAILED_DEV_OK = 2201;
        
        /// <summary>
        /// Firmware update failed, device is in an unrecoverable state.
        /// </summary>
        public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
        
        /// <summary>
        /// Firmware update failed, device is in an unknown state.
        /// </summary>
        public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
        
        /// <summary>
        /// Firmware update complete, but firmware revision and configuration has not been restored.
        /// </summary>
        public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
        
        /// <summary>
        /// Firmware update failed, device needs firmware.
        /// </summary>
        public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
 
     }
}
