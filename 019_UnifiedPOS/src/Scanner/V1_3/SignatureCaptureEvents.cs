namespace UnifiedPOS.SignatureCapture.V1_3
{
	using System;
	using System.Runtime.Serialization;
	/// <summary>
	/// The SignatureCapture event types that SignatureCaptureEvent in POSOPOS_CookBook.cs (beside
	/// this file) holds, with the ParameterList of DataContainedEvent. SignatureCapture/V1_3/
	/// WSPOSContract-1.3.cs defines them too: leave this file out of the build when that folder is
	/// built.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class DataEvent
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class ErrorEvent
	{
		private string source;
		private int eventID;
		private DateTime timeStamp;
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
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
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/")]
	public class DataContainedEvent
	{
		private string source;
		private int eventID;
		private DateTime timeStamp;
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
	[System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object>
	{
	}
}
