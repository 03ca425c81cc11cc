/*
 * Declares the serializable message types for UnifiedPOS scanner and signature-capture events
 * across three namespaces. Each namespace maps its types to its own XML namespace through
 * DataContract attributes. The wrapper classes ScannerEvent and SignatureCaptureEvent each hold
 * five reference slots, one per event kind. ScannerEventResponse holds the matching response
 * kinds, and every response type carries an EventID as its event type does. All classes are
 * private fields behind plain get/set properties with no checks, so callers and the serializer
 * decide what gets filled in. Constant classes supply int and string codes that are compiled into
 * callers, so changing a value means rebuilding those callers.
 */
namespace UnifiedPOS.Scanner.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Holds one reference per event kind, and nothing in the class limits how many are set. Unset
	/// members stay null, and because DataMember keeps EmitDefaultValue true they are still
	/// written, as nil elements. With no Order given, members serialize alphabetically:
	/// DataContainedEvent, DataEvent, DirectIOEvent, ErrorEvent, StatusUpdateEvent.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class ScannerEvent
	{
		private DataEvent dataEvent;
		private DirectIOEvent directIOEvent;
		private ErrorEvent errorEvent;
		private StatusUpdateEvent statusUpdateEvent;
		private DataContainedEvent dataContainedEvent;
		/// <summary>
		/// The data member takes the property name as its element name, so renaming the property
		/// changes the wire contract.
		/// </summary>
		[DataMember()]
		public DataEvent DataEvent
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
		[DataMember()]
		public DirectIOEvent DirectIOEvent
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
		[DataMember()]
		public ErrorEvent ErrorEvent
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
		[DataMember()]
		public StatusUpdateEvent StatusUpdateEvent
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
		[DataMember()]
		public DataContainedEvent DataContainedEvent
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
	/// <summary>
	/// Mirrors ScannerEvent with one slot per response kind. Its members also serialize in
	/// alphabetical order and are written as nil when null.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class ScannerEventResponse
	{
		private DataEventResponse dataEventResponse;
		private DataContainedEventResponse dataContainedEventResponse;
		private DirectIOEventResponse directIOEventResponse;
		private ErrorEventResponse errorEventResponse;
		private StatusUpdateEventResponse statusUpdateEventResponse;
		[DataMember()]
		public DataEventResponse DataEventResponse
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
		[DataMember()]
		public DataContainedEventResponse DataContainedEventResponse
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
		[DataMember()]
		public DirectIOEventResponse DirectIOEventResponse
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
		[DataMember()]
		public ErrorEventResponse ErrorEventResponse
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
		[DataMember()]
		public StatusUpdateEventResponse StatusUpdateEventResponse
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
	/// An unset TimeStamp stays DateTime.MinValue, and unset EventID and Status stay 0. All of
	/// these are still serialized, so receivers cannot tell "unset" from a real zero.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DataEvent
	{
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int status;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Carries only an EventID, which is the same field name and type as DataEvent.EventID.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DataEventResponse
	{
		private int eventID;
		[DataMember()]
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
	/// Differs from DataEvent by the EventNumber, Data and Obj members. Data is an int, while Obj
	/// can hold any object.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DirectIOEvent
	{
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int eventNumber;
		private int data;
		/// <summary>
		/// Obj is typed object, so the DataContractSerializer writes its runtime type into the XML.
		/// A runtime type the serializer does not know raises a SerializationException while
		/// writing.
		/// </summary>
		private object obj;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Returns an EventID plus a DirectIOData holding the same Data and Obj pair that DirectIOEvent
	/// carries. A null DirectIOData is serialized as nil.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DirectIOEventResponse
	{
		private int eventID;
		private DirectIOData directIOData;
		[DataMember()]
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
		[DataMember()]
		public DirectIOData DirectIOData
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
	/// Adds error details to the common Source, EventID and TimeStamp members. ErrorCodeExtended is
	/// a plain int, while ErrorCode, ErrorLocus and ErrorResponse use their own types.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class ErrorEvent
	{
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private ErrorCode errorCode;
		private int errorCodeExtended;
		private ErrorLocus errorLocus;
		private ErrorResponse errorResponse;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
		public ErrorCode ErrorCode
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
		[DataMember()]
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
		[DataMember()]
		public ErrorLocus ErrorLocus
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
		[DataMember()]
		public ErrorResponse ErrorResponse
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
	/// Sends back an ErrorResponse value of the same type as ErrorEvent.ErrorResponse, keyed by
	/// EventID.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class ErrorEventResponse
	{
		private int eventID;
		private ErrorResponse errorResponse;
		[DataMember()]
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
		[DataMember()]
		public ErrorResponse ErrorResponse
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
	/// Has exactly the same members as DataEvent. The two differ only in their contract name, which
	/// comes from the class name.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class StatusUpdateEvent
	{
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int status;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Holds only an EventID, in the same way as DataEventResponse.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class StatusUpdateEventResponse
	{
		private int eventID;
		[DataMember()]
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
	/// Serializes as a list of elements named PropertyName, each holding one string. Order and
	/// duplicates are kept as stored, because the list does no deduplication.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/", ItemName="PropertyName")]
	public class PropertyNameList : System.Collections.Generic.List<string>
	{
	}
	/// <summary>
	/// Each dictionary entry serializes as a Parameter element with Key and Value children. Values
	/// are typed object, so their runtime types must be known to the serializer. A null key is
	/// rejected by Dictionary itself.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object>
	{
	}
	/// <summary>
	/// Extends the DataEvent member set with a Parameters dictionary. Parameters stays null until
	/// assigned, and is then written as nil.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DataContainedEvent
	{
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int status;
		private ParameterList parameters;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
		public ParameterList Parameters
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
	/// The two bool members default to false, so a response built without setting them sends false
	/// for both.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/Scanner/")]
	public class DataContainedEventResponse
	{
		private int eventID;
		/// <summary>
		/// Backing field for SetDataEventEnabled. It is an ordinary bool, and this class does
		/// nothing with it apart from storing and serializing it.
		/// </summary>
		private bool setDataEventEnabled;
		private bool callClearInputProperties;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Holds three consecutive int codes, 0, 1 and 2, declared as constants rather than an enum.
	/// Any int can therefore be passed wherever these codes are used, and nothing rejects other
	/// values.
	/// </summary>
	public class BinaryConversion
	{
		public const int BC_NONE = 0;
		public const int BC_NIBBLE = 1;
		public const int BC_DECIMAL = 2;
	}
}
namespace UnifiedPOS.ScannerEvents.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Same shape as the DataEvent-free Data/Obj pair in DirectIOEvent. Because it sits in a
	/// different XML namespace, it forms a contract separate from the SignatureCapture DirectIOData
	/// below.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ScannerEvents/")]
	public class DirectIOData
	{
		private int data;
		private object obj;
		[DataMember()]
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
		[DataMember()]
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
	/// Has the same three members as DataContainedEventResponse but a different class name and XML
	/// namespace. Data serialized as one of them will not deserialize as the other.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ScannerEvents/")]
	public class DataContainedEventData
	{
		private int eventID;
		private bool setDataEventEnabled;
		private bool callClearInputProperties;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Shares its name and item name with the Scanner ParameterList, but its XML namespace differs.
	/// The two types are not interchangeable on the wire.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ScannerEvents/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object>
	{
	}
	/// <summary>
	/// The values 280, 281 and 282 are declared out of numeric order. They are identical to the
	/// SignatureCapture ExtendedError copy, so the two must be changed together.
	/// </summary>
	public class ExtendedError
	{
		public const int EFIRMWARE_BAD_FILE = 281;
		public const int ESTATS_ERROR = 280;
		public const int ESTATS_DEPENDENCY = 282;
	}
	/// <summary>
	/// Every status code here is distinct, but the declaration order is not ascending: 2200 comes
	/// before 2100, and 2203 comes after 2205. Code should not assume the order of the list matches
	/// numeric order.
	/// </summary>
	public class Status
	{
		/// <summary>
		/// Constants are inlined into callers at compile time, so a changed value only takes effect
		/// in assemblies that are rebuilt.
		/// </summary>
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
namespace UnifiedPOS.SignatureCapture.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// Has the same Data and Obj members as the ScannerEvents DirectIOData, but it is bound to the
	/// SignatureCapture XML namespace.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class DirectIOData
	{
		private int data;
		private object obj;
		[DataMember()]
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
		[DataMember()]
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
	/// Despite its name, it does not derive from Exception. It is a data contract carrying an error
	/// code pair and cannot be thrown.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class UposException
	{
		private ErrorCode errorCode;
		private int errorCodeExtended;
		[DataMember()]
		public ErrorCode ErrorCode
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
		[DataMember()]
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
	/// All three parts default to 0 when unset, and they are still serialized in alphabetical
	/// order: Build, Major, Minor.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class UposVersion
	{
		private int major;
		private int minor;
		private int build;
		[DataMember()]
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
		[DataMember()]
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
		[DataMember()]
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
	/// Both Name and Value are strings, so numeric statistics travel as text and must be parsed by
	/// the receiver.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class Statistic
	{
		private string name;
		private string value;
		[DataMember()]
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
		[DataMember()]
		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				// The field is itself named value, so "this." is required. Without it the setter's
				// implicit value parameter would just be assigned to itself and the field would
				// never change.
				this.value = value;
			}
		}
	}
	/// <summary>
	/// Each Statistic entry serializes as an element named Statistic inside the list.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/", ItemName="Statistic")]
	public class StatisticList : System.Collections.Generic.List<Statistic>
	{
	}
	/// <summary>
	/// Manufacturer and Upos are two-character strings that differ only in their first letter.
	/// </summary>
	public class StatisticCategories
	{
		public const string All = "";
		public const string Manufacturer = "M_";
		public const string Upos = "U_";
	}
	/// <summary>
	/// X and Y are ints that default to 0, so an unset Point serializes as 0,0.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class Point
	{
		private int x;
		private int y;
		[DataMember()]
		public int X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}
		[DataMember()]
		public int Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}
	}
	/// <summary>
	/// Each item serializes as an element named Point. Order is kept as added, and null entries are
	/// allowed by List.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/", ItemName="Point")]
	public class PointList : System.Collections.Generic.List<Point>
	{
	}
	/// <summary>
	/// Holds the same three values as the ScannerEvents ExtendedError, declared in the same order.
	/// </summary>
	public class ExtendedError
	{
		public const int EFIRMWARE_BAD_FILE = 281;
		public const int ESTATS_ERROR = 280;
		public const int ESTATS_DEPENDENCY = 282;
	}
	/// <summary>
	/// Each constant's string value equals its own identifier. For example, SerialNumber holds
	/// "SerialNumber", so a renamed constant no longer matches its text unless the value is edited
	/// too.
	/// </summary>
	public class StatisticProperties
	{
		public const string CommunicationErrorCount = "CommunicationErrorCount";
		public const string DeviceCategory = "DeviceCategory";
		public const string FailedSignatureReadCount = "FailedSignatureReadCount";
		public const string FirmwareRevision = "FirmwareRevision";
		public const string GoodSignatureReadCount = "GoodSignatureReadCount";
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
	/// FOREVER is the only negative constant declared here, so it cannot be confused with the
	/// non-negative codes in the other constant classes.
	/// </summary>
	public class Wait
	{
		public const int FOREVER = -1;
	}
	/// <summary>
	/// Has the same five-slot layout as ScannerEvent, but its member types resolve within the
	/// SignatureCapture namespace. Members serialize alphabetically and are written as nil when
	/// null.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class SignatureCaptureEvent
	{
		private DataEvent dataEvent;
		private DirectIOEvent directIOEvent;
		private ErrorEvent errorEvent;
		private StatusUpdateEvent statusUpdateEvent;
		private DataContainedEvent dataContainedEvent;
		[DataMember()]
		public DataEvent DataEvent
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
		[DataMember()]
		public DirectIOEvent DirectIOEvent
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
		[DataMember()]
		public ErrorEvent ErrorEvent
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
		[DataMember()]
		public StatusUpdateEvent StatusUpdateEvent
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
		[DataMember()]
		public DataContainedEvent DataContainedEvent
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
