/*
 * Declares the data contracts of the V1_3 ImageScanner service: enumerations, the UposException
 * fault detail, small carrier types for versions, statistics, property names, parameters and
 * direct I/O, and one event type paired with one response type per kind. Outgoing events travel
 * wrapped in ImageScannerEvent. The client answers through ImageScannerEventResponse, filling the
 * response type that matches the event it got. Each class only stores values: every property reads
 * or writes its private field, with no checks. Every contract uses the same namespace, so the
 * client and the service must both use it for a message to bind.
 */
namespace UnifiedPOS.ImageScanner.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The common enums are numbered as the UnifiedPOS constants, FrameType, ImageMode and
	/// ImageQuality as the V1_2 contract (the wire carries the names): the POS for .NET enums have
	/// the same numbers, which the core's casts rely on. PollForUPOSEvent casts the
	/// ImageScannerEvents copy of ErrorCode, ErrorLocus and ErrorResponse to these by number: keep
	/// the two the same.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ErrorCode
	{
		/// <summary>
		/// Success is the zero member, so an ErrorCode never set, as in a new UposException, reads
		/// as Success. The failure codes run without gaps from 101 to 115.
		/// </summary>
		[EnumMember()]
		Success = 0,
		[EnumMember()]
		Closed = 101,
		[EnumMember()]
		Claimed = 102,
		[EnumMember()]
		NotClaimed = 103,
		[EnumMember()]
		NoService = 104,
		[EnumMember()]
		Disabled = 105,
		[EnumMember()]
		Illegal = 106,
		[EnumMember()]
		NoHardware = 107,
		[EnumMember()]
		Offline = 108,
		[EnumMember()]
		NoExist = 109,
		[EnumMember()]
		Exists = 110,
		[EnumMember()]
		Failure = 111,
		[EnumMember()]
		Timeout = 112,
		[EnumMember()]
		Busy = 113,
		[EnumMember()]
		Extended = 114,
		[EnumMember()]
		Deprecated = 115,
	}
	/// <summary>
	/// No member has the value 0, yet a new enum field holds 0. The DataContractSerializer rejects
	/// an enum value that matches no EnumMember, so a sender must set ErrorLocus before it
	/// serializes.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ErrorLocus
	{
		[EnumMember()]
		Output = 1,
		[EnumMember()]
		Input = 2,
		[EnumMember()]
		InputData = 3,
	}
	/// <summary>
	/// As with ErrorLocus, 0 is not a member, so an ErrorResponse field must be given one of these
	/// three values before it is sent.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ErrorResponse
	{
		[EnumMember()]
		Retry = 11,
		[EnumMember()]
		Clear = 12,
		[EnumMember()]
		ContinueInput = 13,
	}
	/// <summary>
	/// Zero is a member here, so an unset PowerReporting value serializes as None.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum PowerReporting
	{
		[EnumMember()]
		None = 0,
		[EnumMember()]
		Standard = 1,
		[EnumMember()]
		Advanced = 2,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum PowerNotification
	{
		[EnumMember()]
		Disabled = 0,
		[EnumMember()]
		Enabled = 1,
	}
	/// <summary>
	/// The values start at 2000, so a PowerState that was never set (0) has no member and can't be
	/// serialized.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum PowerState
	{
		[EnumMember()]
		Unknown = 2000,
		[EnumMember()]
		Online = 2001,
		[EnumMember()]
		Off = 2002,
		[EnumMember()]
		Offline = 2003,
		[EnumMember()]
		OffOffline = 2004,
	}
	/// <summary>
	/// ControlState starts at 1, so a default value of 0 matches no member.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ControlState
	{
		[EnumMember()]
		Closed = 1,
		[EnumMember()]
		Idle = 2,
		[EnumMember()]
		Busy = 3,
		[EnumMember()]
		Error = 4,
	}
	/// <summary>
	/// Starts at 1, so a level must be chosen before sending; 0 can't be serialized.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum HealthCheckLevel
	{
		[EnumMember()]
		Internal = 1,
		[EnumMember()]
		External = 2,
		[EnumMember()]
		Interactive = 3,
	}
	/// <summary>
	/// Unknown is 5, not 0, so an unset result doesn't fall back to Unknown; it has no member at
	/// all.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum CompareFirmwareResult
	{
		[EnumMember()]
		Older = 1,
		[EnumMember()]
		Same = 2,
		[EnumMember()]
		Newer = 3,
		[EnumMember()]
		Different = 4,
		[EnumMember()]
		Unknown = 5,
	}
	/// <summary>
	/// The kind of the frame in FrameData.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum FrameType
	{
		/// <summary>
		/// Still is 0, so an unset FrameType serializes as Still.
		/// </summary>
		[EnumMember()]
		Still = 0,
		[EnumMember()]
		Video = 1,
	}
	/// <summary>
	/// What a read returns: decoded data, a still image, video, or a combination.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ImageMode
	{
		/// <summary>
		/// DecodeOnly is 0 and is what an unset ImageMode reads as.
		/// </summary>
		[EnumMember()]
		DecodeOnly = 0,
		[EnumMember()]
		StillOnly = 1,
		[EnumMember()]
		StillAndDecode = 2,
		[EnumMember()]
		VideoAndDecode = 3,
		[EnumMember()]
		VideoAndStill = 4,
		[EnumMember()]
		All = 5,
	}
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public enum ImageQuality
	{
		/// <summary>
		/// Low is 0 and is the default for an unset ImageQuality.
		/// </summary>
		[EnumMember()]
		Low = 0,
		[EnumMember()]
		Medium = 1,
		[EnumMember()]
		High = 2,
	}
	/// <summary>
	/// The fault detail of every operation of the ImageScanner contract.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class UposException
	{
		/// <summary>
		/// A new instance has ErrorCode Success and ErrorCodeExtended 0 until the thrower sets
		/// them. Nothing here links the two values.
		/// </summary>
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
	/// The three parts are separate ints with no range check. Each defaults to 0, so an unset
	/// version serializes as 0, 0, 0.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
	/// Data and Obj are serialized as given, with no link checked between them.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
		/// <summary>
		/// Being typed as object, Obj serializes only if its runtime type is one the serializer
		/// knows, such as a primitive or string. Any other type must be declared as a known type,
		/// or serialization fails.
		/// </summary>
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
	/// Name and Value are both plain strings; the value is not parsed or typed here.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
				this.value = value;
			}
		}
	}
	/// <summary>
	/// ItemName sets the element name of each entry, so every item goes on the wire as a Statistic
	/// element. The list keeps order and allows duplicate names.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/", ItemName="Statistic")]
	public class StatisticList : System.Collections.Generic.List<Statistic>
	{
	}
	/// <summary>
	/// Each string becomes a PropertyName element. Order is kept, and nothing removes duplicates or
	/// nulls.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/", ItemName="PropertyName")]
	public class PropertyNameList : System.Collections.Generic.List<string>
	{
	}
	/// <summary>
	/// Each pair becomes a Parameter element holding the default key and value elements. Since the
	/// base is Dictionary, adding a key twice, or a null key, throws. Values are object, so the
	/// same known-type rule as DirectIOData.Obj applies.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object>
	{
	}
	/// <summary>
	/// What PollForUPOSEvent returns: one member set, the event that came.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class ImageScannerEvent
	{
		/// <summary>
		/// All five start null. The caller sets the one for the event that came, and the rest go on
		/// the wire as nil elements.
		/// </summary>
		private DataEvent dataEvent;
		private DataContainedEvent dataContainedEvent;
		private DirectIOEvent directIOEvent;
		private ErrorEvent errorEvent;
		private StatusUpdateEvent statusUpdateEvent;
		/// <summary>
		/// These members have no Order, so the serializer writes them in alphabetical name order,
		/// not in source order.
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
	}
	/// <summary>
	/// The answer to a polled event for SetEventResponse: the member of that event's kind, with its EventID.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class ImageScannerEventResponse
	{
		/// <summary>
		/// Like ImageScannerEvent, all five start null. The service reads the one that matches the
		/// event kind it sent.
		/// </summary>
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
	/// The same four fields make up StatusUpdateEvent, but the two stay separate contracts and are
	/// told apart by the wrapper member that holds them.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class DataEvent
	{
		private string source;
		private int eventID;
		/// <summary>
		/// The DateTime Kind decides how the serializer writes the time (UTC, local with offset, or
		/// unspecified), so the sender should set it on purpose.
		/// </summary>
		private DateTime timeStamp;
		/// <summary>
		/// Status is a raw int with no enum, so its values are not checked here.
		/// </summary>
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
		public DateTime TimeStamp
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
	/// Only the EventID goes back, so the reply carries nothing beyond naming the event answered.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
	/// A DataEvent with the values of the properties named by SetEventRequestProperties.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class DataContainedEvent
	{
		private string source;
		private int eventID;
		private DateTime timeStamp;
		private int status;
		/// <summary>
		/// Null until set. When a DataContainedEvent is built, this is where the requested property
		/// values go.
		/// </summary>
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
		public DateTime TimeStamp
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
	/// Both flags default to false, so a reply that sets only EventID asks for neither action.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class DataContainedEventResponse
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
	/// EventNumber, Data and Obj are carried unchanged; their meaning is agreed between client and
	/// service, not fixed here.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
		public DateTime TimeStamp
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
		/// <summary>
		/// Same known-type rule as DirectIOData.Obj: an unregistered runtime type makes the event
		/// fail to serialize.
		/// </summary>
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
	/// DirectIOData starts null. A reply that needs to send data or an object back must create and
	/// fill it.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
	/// Carries both the error detail and a proposed ErrorResponse. The client can echo or change
	/// that response in ErrorEventResponse.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class ErrorEvent
	{
		private string source;
		private int eventID;
		private DateTime timeStamp;
		private ErrorCode errorCode;
		private int errorCodeExtended;
		/// <summary>
		/// Both errorLocus and errorResponse start at 0, which neither enum has as a member. Both
		/// must be set before the event is serialized.
		/// </summary>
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
		public DateTime TimeStamp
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
	/// The ErrorResponse chosen here is the client's answer to the ErrorEvent named by EventID.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class ErrorEventResponse
	{
		private int eventID;
		/// <summary>
		/// Starts at 0, which is not an ErrorResponse member, so the reply has to set it before
		/// sending.
		/// </summary>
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
	/// Status is a plain int, as in DataEvent. Its meaning comes from the sender, not from a type
	/// here.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public class StatusUpdateEvent
	{
		private string source;
		private int eventID;
		private DateTime timeStamp;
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
		public DateTime TimeStamp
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
	/// Like DataEventResponse, only the EventID goes back, naming which status update is
	/// acknowledged.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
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
}
