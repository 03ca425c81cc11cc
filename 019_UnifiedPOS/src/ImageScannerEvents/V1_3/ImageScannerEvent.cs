/*
 * Declares the WCF callback contract for image-scanner events and the data contracts its messages
 * carry. A provider that holds a channel for ImageScannerEvent calls one of five request-reply
 * operations per event, each passing ConsumerID, Source, EventID and TimeStamp. Three of them send
 * back a value: DataContainedEventData, DirectIOData or an ErrorResponse. The enums and classes
 * below share one data contract namespace, so their type and member names are part of the wire
 * format.
 */
namespace UnifiedPOS.ImageScannerEvents.V1_3
{
	using System;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	/// <summary>
	/// The consumer's callback contract: the provider calls it at the address given to OpenSession,
	/// with the binding of the client endpoint "ImageScannerEventPort".
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
	public interface ImageScannerEvent
	{
		/// <summary>
		/// The caller waits for the DataContainedEventData reply, and Parameters arrives as a
		/// ParameterList keyed by string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DataContainedEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DataContainedEventResponse")]
		DataContainedEventData DataContainedEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status, ParameterList Parameters);

		/// <summary>
		/// Though it returns void, it has a ReplyAction and is not marked IsOneWay. The sender
		/// still blocks until an empty reply arrives, or until the call faults or its send timeout
		/// expires.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DataEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DataEventResponse")]
		void DataEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);

		/// <summary>
		/// Obj is typed object, so its runtime type must be one the data contract serializer knows,
		/// such as a primitive or a declared known type. Otherwise the message cannot be written.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/DirectIOEventResponse")]
		DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

		/// <summary>
		/// The ErrorResponse argument and the return value share one enum, so the consumer can echo
		/// the value it was given or answer with another member.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/ErrorEventResponse")]
		ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

		/// <summary>
		/// Like DataEvent, this is a blocking request-reply call that returns only an empty reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/StatusUpdateEventResponse")]
		void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
	}
	/// <summary>
	/// Same members and numbers as UnifiedPOS.ImageScanner.V1_3.ErrorCode (see there).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
	public enum ErrorCode
	{
		/// <summary>
		/// EnumMember without Value serializes each member by its name, so Timeout (112) travels as
		/// the text Timeout. Renaming a member changes the wire form, while the numbers matter only
		/// in process.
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
	/// Same as UnifiedPOS.ImageScanner.V1_3.ErrorLocus.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
	public enum ErrorLocus
	{
		/// <summary>
		/// No member has the value 0, so default(ErrorLocus) matches none. The data contract
		/// serializer refuses to write an enum value that has no member.
		/// </summary>
		[EnumMember()]
		Output = 1,
		[EnumMember()]
		Input = 2,
		[EnumMember()]
		InputData = 3,
	}
	/// <summary>
	/// Same as UnifiedPOS.ImageScanner.V1_3.ErrorResponse.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
	public enum ErrorResponse
	{
		/// <summary>
		/// The same rule holds here: values start at 11, so an unset field (0) cannot be
		/// serialized.
		/// </summary>
		[EnumMember()]
		Retry = 11,
		[EnumMember()]
		Clear = 12,
		[EnumMember()]
		ContinueInput = 13,
	}
	/// <summary>
	/// Only the attributed properties are data members, not the private fields behind them. With no
	/// Order set, they are written in name order: Data, then Obj.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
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
	/// Members without Order are written alphabetically, as CallClearInputProperties, EventID,
	/// SetDataEventEnabled, not in declaration order.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/")]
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
	/// Each entry is written as a Parameter element holding a key and a value. Keys are unique:
	/// Dictionary's Add throws on an existing key, while the indexer overwrites it.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/ImageScannerEvents/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object>
	{
	}
}
