using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace UnifiedPOS.MICR.V1_3
{
	/// <summary>
	/// MICREvent
	/// <para>
	/// Implemented by: All
	/// </para>
	/// 
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class MICREvent {
		/// <summary>
		/// Each member holds one kind of event; a sender is expected to fill one of them and leave
		/// the rest null, and a null member is simply omitted or read back as null by the data
		/// contract serializer.
		/// </summary>
		private DataEvent _DataEvent;
		
		private DirectIOEvent _DirectIOEvent;
		
		private ErrorEvent _ErrorEvent;
		
		private StatusUpdateEvent _StatusUpdateEvent;
		
		private DataContainedEvent _DataContainedEvent;
		
		
		[DataMember]
		public  DataEvent DataEvent {
			get { return _DataEvent; }
			set {
				_DataEvent = value;
			}
		}
		
		[DataMember]
		public  DirectIOEvent DirectIOEvent {
			get { return _DirectIOEvent; }
			set {
				_DirectIOEvent = value;
			}
		}
		
		[DataMember]
		public  ErrorEvent ErrorEvent {
			get { return _ErrorEvent; }
			set {
				_ErrorEvent = value;
			}
		}
		
		[DataMember]
		public  StatusUpdateEvent StatusUpdateEvent {
			get { return _StatusUpdateEvent; }
			set {
				_StatusUpdateEvent = value;
			}
		}
		
		[DataMember]
		public  DataContainedEvent DataContainedEvent {
			get { return _DataContainedEvent; }
			set {
				_DataContainedEvent = value;
			}
		}
		
		
				/// <summary>
				/// An empty public constructor is kept so the serializer and callers can build the
				/// envelope and then set one event property.
				/// </summary>
				public MICREvent () {
		}
	}
	
	/// <summary>
	/// MICREventResponse
	/// <para>
	/// Implemented by: All
	/// </para>
	/// 
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class MICREventResponse {
		/// <summary>
		/// Mirrors MICREvent with one reply slot per event kind; the filled slot should match the
		/// event that was received.
		/// </summary>
		private DataEventResponse _DataEventResponse;
		
		private DataContainedEventResponse _DataContainedEventResponse;
		
		private DirectIOEventResponse _DirectIOEventResponse;
		
		private ErrorEventResponse _ErrorEventResponse;
		
		private StatusUpdateEventResponse _StatusUpdateEventResponse;
		
		
		[DataMember]
		public  DataEventResponse DataEventResponse {
			get { return _DataEventResponse; }
			set {
				_DataEventResponse = value;
			}
		}
		
		[DataMember]
		public  DataContainedEventResponse DataContainedEventResponse {
			get { return _DataContainedEventResponse; }
			set {
				_DataContainedEventResponse = value;
			}
		}
		
		[DataMember]
		public  DirectIOEventResponse DirectIOEventResponse {
			get { return _DirectIOEventResponse; }
			set {
				_DirectIOEventResponse = value;
			}
		}
		
		[DataMember]
		public  ErrorEventResponse ErrorEventResponse {
			get { return _ErrorEventResponse; }
			set {
				_ErrorEventResponse = value;
			}
		}
		
		[DataMember]
		public  StatusUpdateEventResponse StatusUpdateEventResponse {
			get { return _StatusUpdateEventResponse; }
			set {
				_StatusUpdateEventResponse = value;
			}
		}
		
		
				public MICREventResponse () {
		}
	}
	
	/// <summary>
	/// DataEvent
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DataEvent {
		private string _Source;
		
		/// <summary>
		/// EventID lets a reply be matched to its event, so a response must carry the same value it
		/// was sent.
		/// </summary>
		private int _EventID;
		
		/// <summary>
		/// DateTime is serialized with its Kind, so a local and a UTC time with the same clock
		/// reading are not interchangeable across the wire.
		/// </summary>
		private DateTime _TimeStamp;
		
		private int _Status;
		
		
		[DataMember]
		public  string Source {
			get { return _Source; }
			set {
				_Source = value;
			}
		}
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DateTime TimeStamp {
			get { return _TimeStamp; }
			set {
				_TimeStamp = value;
			}
		}
		
		[DataMember]
		public  int Status {
			get { return _Status; }
			set {
				_Status = value;
			}
		}
		
		
				public DataEvent () {
		}
	}
	
	/// <summary>
	/// DataEventResponse
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DataEventResponse {
		/// <summary>
		/// Only the EventID goes back for a data event; the receiver learns nothing else from this
		/// reply.
		/// </summary>
		private int _EventID;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		
				public DataEventResponse () {
		}
	}
	
	/// <summary>
	/// DirectIOEvent
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DirectIOEvent {
		private string _Source;
		
		private int _EventID;
		
		private DateTime _TimeStamp;
		
		private int _EventNumber;
		
		private int _Data;
		
		/// <summary>
		/// Obj is typed as object, so any concrete type placed here must be known to the serializer
		/// or sending it fails at run time.
		/// </summary>
		private object _Obj;
		
		
		[DataMember]
		public  string Source {
			get { return _Source; }
			set {
				_Source = value;
			}
		}
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DateTime TimeStamp {
			get { return _TimeStamp; }
			set {
				_TimeStamp = value;
			}
		}
		
		[DataMember]
		public  int EventNumber {
			get { return _EventNumber; }
			set {
				_EventNumber = value;
			}
		}
		
		[DataMember]
		public  int Data {
			get { return _Data; }
			set {
				_Data = value;
			}
		}
		
		[DataMember]
		public  object Obj {
			get { return _Obj; }
			set {
				_Obj = value;
			}
		}
		
		
				public DirectIOEvent () {
		}
	}
	
	/// <summary>
	/// DirectIOEventResponse
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DirectIOEventResponse {
		private int _EventID;
		
		/// <summary>
		/// DirectIOData is this namespace's own; the MICREvents one has the same shape but
		/// another XML namespace, so the two are not interchangeable.
		/// </summary>
		private DirectIOData _DirectIOData;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DirectIOData DirectIOData {
			get { return _DirectIOData; }
			set {
				_DirectIOData = value;
			}
		}
		
		
				public DirectIOEventResponse () {
		}
	}
	
	/// <summary>
	/// ErrorEvent
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class ErrorEvent {
		private string _Source;
		
		private int _EventID;
		
		private DateTime _TimeStamp;
		
		/// <summary>
		/// ErrorCode and ErrorLocus are enums, and a value not defined in the enum cannot be
		/// serialized by the data contract serializer.
		/// </summary>
		private ErrorCode _ErrorCode;
		
		/// <summary>
		/// When ErrorCode alone is not specific enough, this carries a code from ExtendedError, for
		/// example EMICR_JAM (206).
		/// </summary>
		private int _ErrorCodeExtended;
		
		private ErrorLocus _ErrorLocus;
		
		private ErrorResponse _ErrorResponse;
		
		
		[DataMember]
		public  string Source {
			get { return _Source; }
			set {
				_Source = value;
			}
		}
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DateTime TimeStamp {
			get { return _TimeStamp; }
			set {
				_TimeStamp = value;
			}
		}
		
		[DataMember]
		public  ErrorCode ErrorCode {
			get { return _ErrorCode; }
			set {
				_ErrorCode = value;
			}
		}
		
		[DataMember]
		public  int ErrorCodeExtended {
			get { return _ErrorCodeExtended; }
			set {
				_ErrorCodeExtended = value;
			}
		}
		
		[DataMember]
		public  ErrorLocus ErrorLocus {
			get { return _ErrorLocus; }
			set {
				_ErrorLocus = value;
			}
		}
		
		[DataMember]
		public  ErrorResponse ErrorResponse {
			get { return _ErrorResponse; }
			set {
				_ErrorResponse = value;
			}
		}
		
		
				public ErrorEvent () {
		}
	}
	
	/// <summary>
	/// ErrorEventResponse
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class ErrorEventResponse {
		private int _EventID;
		
		/// <summary>
		/// The client returns its chosen ErrorResponse here, and it may differ from the one
		/// proposed in the ErrorEvent.
		/// </summary>
		private ErrorResponse _ErrorResponse;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  ErrorResponse ErrorResponse {
			get { return _ErrorResponse; }
			set {
				_ErrorResponse = value;
			}
		}
		
		
				public ErrorEventResponse () {
		}
	}
	
	/// <summary>
	/// StatusUpdateEvent
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class StatusUpdateEvent {
		private string _Source;
		
		private int _EventID;
		
		private DateTime _TimeStamp;
		
		/// <summary>
		/// Holds a code from the Status class, such as SUE_POWER_ONLINE (2001).
		/// </summary>
		private int _Status;
		
		
		[DataMember]
		public  string Source {
			get { return _Source; }
			set {
				_Source = value;
			}
		}
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DateTime TimeStamp {
			get { return _TimeStamp; }
			set {
				_TimeStamp = value;
			}
		}
		
		[DataMember]
		public  int Status {
			get { return _Status; }
			set {
				_Status = value;
			}
		}
		
		
				public StatusUpdateEvent () {
		}
	}
	
	/// <summary>
	/// StatusUpdateEventResponse
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class StatusUpdateEventResponse {
		private int _EventID;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		
				public StatusUpdateEventResponse () {
		}
	}
	
	/// <summary>
	/// PropertyNameList
	/// </summary>
	[CollectionDataContract(ItemName="PropertyName", Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class PropertyNameList : List<string> {
		
		
				/// <summary>
				/// Serialized as a flat list of PropertyName elements; duplicates and an empty list
				/// pass through unchanged.
				/// </summary>
				public PropertyNameList () {
		}
	}
	
	/// <summary>
	/// ParameterList
	/// </summary>
	[CollectionDataContract(ItemName="Parameter", Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class ParameterList : Dictionary<string, object> {
		
		
				/// <summary>
				/// Values are object, so every value type placed here must be known to the
				/// serializer; duplicate keys are refused by the Dictionary, and a null key throws.
				/// </summary>
				public ParameterList () {
		}
	}
	
	/// <summary>
	/// DataContainedEvent
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DataContainedEvent {
		private string _Source;
		
		private int _EventID;
		
		private DateTime _TimeStamp;
		
		private int _Status;
		
		/// <summary>
		/// May be null, which a receiver should treat differently from an empty list.
		/// </summary>
		private ParameterList _Parameters;
		
		
		[DataMember]
		public  string Source {
			get { return _Source; }
			set {
				_Source = value;
			}
		}
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  DateTime TimeStamp {
			get { return _TimeStamp; }
			set {
				_TimeStamp = value;
			}
		}
		
		[DataMember]
		public  int Status {
			get { return _Status; }
			set {
				_Status = value;
			}
		}
		
		[DataMember]
		public  ParameterList Parameters {
			get { return _Parameters; }
			set {
				_Parameters = value;
			}
		}
		
		
				public DataContainedEvent () {
		}
	}
	
	/// <summary>
	/// DataContainedEventData
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DataContainedEventData {
		private int _EventID;
		
		/// <summary>
		/// These two flags are echoed in the response, so a client states whether data events
		/// should be re-enabled and whether input properties should be cleared.
		/// </summary>
		private bool _SetDataEventEnabled;
		
		private bool _CallClearInputProperties;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  bool SetDataEventEnabled {
			get { return _SetDataEventEnabled; }
			set {
				_SetDataEventEnabled = value;
			}
		}
		
		[DataMember]
		public  bool CallClearInputProperties {
			get { return _CallClearInputProperties; }
			set {
				_CallClearInputProperties = value;
			}
		}
		
		
				public DataContainedEventData () {
		}
	}
	
	/// <summary>
	/// DataContainedEventResponse
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public class DataContainedEventResponse {
		private int _EventID;
		
		private bool _SetDataEventEnabled;
		
		private bool _CallClearInputProperties;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  bool SetDataEventEnabled {
			get { return _SetDataEventEnabled; }
			set {
				_SetDataEventEnabled = value;
			}
		}
		
		[DataMember]
		public  bool CallClearInputProperties {
			get { return _CallClearInputProperties; }
			set {
				_CallClearInputProperties = value;
			}
		}
		
		
				public DataContainedEventResponse () {
		}
	}
	
	/// <summary><para>
	/// This class contains the BinaryConversion constants that are used in
	/// 	conjunction with the BinaryConversion property.
	///                                This type is implemented by all Services,
	/// 	Pos For .NET Assemblies, and CCO Objects for the MICR device category.</para></summary>
	public class BinaryConversion {
		/// <summary>
		/// No binary conversion is performed on the values stored in the MICR Data
		/// 	Event S, T, O, R, or E fields. This value is the initial value.
		/// </summary>
		public  const  int BC_NONE = 0;
		/// <summary>
		/// In the MICR Data Event, the T, O, R, and E values will be placed in the
		/// 	low-order nibble of each byte of the S, T, O, R, or E fields. The
		/// 	S-field will consist of an ACSII string of numerals with values from
		/// 	'0' through '9'. The remaining low-order nibbles of the A, T, O, R,
		/// 	and E fields may contain values from 0x0 through 0xF. The high-order
		/// 	nibbles will contain the value 0x3. For example, the 0x1 character
		/// 	from the T-field in non-binary conversion will appear as the 0x31
		/// 	character in Nibble binary conversion.
		/// </summary>
		public  const  int BC_NIBBLE = 1;
		/// <summary>
		/// In the MICR Data Event, each character from the T-field will be placed
		/// 	into a byte of the O-field and the corresponding byte of the R-field
		/// 	will contain the total of the ASCII bit values (the decimal sum of
		/// 	the bits). For example, the ASCII "=" character will occupy a byte of
		/// 	the O-field and the corresponding R-field byte will contain "2".
		/// </summary>
		public  const  int BC_DECIMAL = 2;
	}
	
}
namespace UnifiedPOS.MICREvents.V1_3
{
	/// <summary>
	/// DirectIOData
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public class DirectIOData {
		/// <summary>
		/// This has the same shape as the MICR DirectIOData but lives in a different namespace, so
		/// the two are not interchangeable on the wire.
		/// </summary>
		private int _Data;
		
		private object _Obj;
		
		
		[DataMember]
		public  int Data {
			get { return _Data; }
			set {
				_Data = value;
			}
		}
		
		[DataMember]
		public  object Obj {
			get { return _Obj; }
			set {
				_Obj = value;
			}
		}
		
		
				public DirectIOData () {
		}
	}
	
	/// <summary>
	/// DataContainedEventData
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public class DataContainedEventData {
		/// <summary>
		/// This is a second DataContainedEventData with the same name and members, in the
		/// MICREvents namespace; the two serialize under different XML namespaces.
		/// </summary>
		private int _EventID;
		
		private bool _SetDataEventEnabled;
		
		private bool _CallClearInputProperties;
		
		
		[DataMember]
		public  int EventID {
			get { return _EventID; }
			set {
				_EventID = value;
			}
		}
		
		[DataMember]
		public  bool SetDataEventEnabled {
			get { return _SetDataEventEnabled; }
			set {
				_SetDataEventEnabled = value;
			}
		}
		
		[DataMember]
		public  bool CallClearInputProperties {
			get { return _CallClearInputProperties; }
			set {
				_CallClearInputProperties = value;
			}
		}
		
		
				public DataContainedEventData () {
		}
	}
	
	/// <summary>
	/// ParameterList
	/// </summary>
	[CollectionDataContract(ItemName="Parameter", Namespace="http://www.nrf-arts.org/UnifiedPOS/MICREvents/")]
	public class ParameterList : Dictionary<string, object> {
		
		
				public ParameterList () {
		}
	}
	
	/// <summary><para>
	/// This type contains MICR specific error codes that are placed into the
	/// 	ErrorCodeExtended property. These error codes are implemented by all
	/// 	Services, Pos For .NET Assemblies, and CCO Objects for the MICR device
	/// 	category.</para></summary>
	public class ExtendedError {
		/// <summary>
		/// This value indicates that check handling was implied or explicit but no
		/// 	valid check was detected.
		/// </summary>
		public  const  int EMICR_NOCHECK = 201;
		/// <summary>This value indicates that a valid check has been detected.</summary>
		public  const  int EMICR_CHECK = 202;
		/// <summary>
		/// This value indicates that the device has decoded invalid data from the
		/// 	MICR data field.
		/// </summary>
		public  const  int EMICR_BADDATA = 203;
		/// <summary>
		/// This value indicates that the device has detected a valid check but has
		/// 	not read the MICR data field.
		/// </summary>
		public  const  int EMICR_NODATA = 204;
		/// <summary>
		/// This value indicates that ejection has been attempted when the check
		/// 	size was too large to be ejected.
		/// </summary>
		public  const  int EMICR_BADSIZE = 205;
		/// <summary>This value indicates that the check has jammed inside the device.</summary>
		public  const  int EMICR_JAM = 206;
		/// <summary>
		/// This indicates that the check’s MICR data did not have the correct check
		/// 	digit. The property <see cref="CheckDigits"/> indicates how many
		/// 	check digits are required.
		/// </summary>
		public  const  int EMICR_CHECKDIGIT = 207;
		/// <summary>
		/// This indicates that the paper path is open and a check could not be scanned.
		/// </summary>
		public  const  int EMICR_COVEROPEN = 208;
		
		/// <summary>
		/// This indicates that this device has been discontinued.
		/// </summary>
		public  const  int ESTATS_ERROR = 280;
		/// <summary>
		/// This indicates that the file chosen for an UpdateFirmware call is not a
		/// 	valid file for this device.
		/// </summary>
		public  const  int EFIRMWARE_BAD_FILE = 281;
		/// <summary>
		/// This indicates that vendor software from another device category is
		/// 	loaded in the vendor applications folder or a missing dependency
		/// 	required for normal device operation.
		/// </summary>
		public  const  int ESTATS_DEPENDENCY = 282;
	}
	
	/// <summary><para>
	/// This type is implemented by all Services, Pos For .NET Assemblies, and
	/// 	CCO Objects for the MICR device category.</para></summary>
	public class Status {
		
		/// <summary>
		/// This indicates that the device has transitioned from the offline state to
		/// 	the on-line state. In this state, the device is fully available for
		/// 	information exchange between the host application and the device.
		/// </summary>
		public  const  int SUE_POWER_ONLINE = 2001;
		/// <summary>
		/// This indicates that the device’s power has been turned off. This event
		/// 	will only be triggered if the device supports this capability and it
		/// 	has been disabled during device driver initialization.
		/// </summary>
		public  const  int SUE_POWER_OFF = 2002;
		/// <summary>
		/// This indicates that the device has transitioned from the on-line state to
		/// 	the off-line state. In this state, the device is powered and can be
		/// 	initialized, but no information is allowed to pass between the host
		/// 	application and the device. This event may be triggered if the
		/// 	device’s cover is raised, the printer runs of out paper, or the device
		/// 	otherwise stops responding to requests from the host application.
		/// </summary>
		public  const  int SUE_POWER_OFFLINE = 2003;
		/// <summary>
		/// This indicates that the device has transitioned from the powered-off
		/// 	state to the on-line state. This event may be triggered when a device
		/// 	turns back on automatically in response to a condition being
		/// 	instituted to turn it back on automatically, such as raising the
		/// 	device cover, or the operator manually turning the device back on.
		/// </summary>
		public  const  int SUE_POWER_OFF_OFFLINE = 2004;
		
		/// <summary>
		/// This indicates that the update of the firmware has successfully completed.
		/// </summary>
		public  const  int SUE_UF_COMPLETE = 2200;
		/// <summary>
		/// This indicates that the firmware update process has begun.
		/// </summary>
		public  const  int SUE_UF_PROGRESS = 2100;
		/// <summary>
		/// This indicates that the firmware update process has failed and the device
		/// 	is use-able in its original state.
		/// </summary>
		public  const  int SUE_UF_FAILED_DEV_OK = 2201;
		/// <summary>
		/// This indicates that the firmware update process has failed and the device
		/// 	is not use-able in its original state.
		/// </summary>
		public  const  int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
		/// <summary>
		/// This indicates that the firmware update process has failed and the state
		/// 	of the device is unknown due to the device not responding.
		/// </summary>
		public  const  int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
		/// <summary>
		/// This indicates that UpdateFirmware has completed, however the secondary
		/// 	devices have not been restored.
		/// </summary>
		public  const  int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
		/// <summary>
		/// This indicates that the device needs the firmware update process to be
		/// 	restarted with a file that contains all necessary firmware images.
		/// </summary>
		public  const  int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
	}
	
}
