/*
 * Data contracts for the remote order display's event messages and for the replies a consumer
 * sends back. Each of the four event classes carries Source, EventID and TimeStamp plus its own
 * payload. Each of the four response classes carries the EventID of the event it answers, with any
 * answer values beside it. All of them are property bags over private fields: the DataMember
 * properties form the wire shape, and the field names never leave the process.
 */
namespace UnifiedPOS.RemoteOrderDisplay.V1_3 {
	using System.Runtime.Serialization;

	/// <summary>
	/// Like DataEvent, plus the values of the properties the consumer asked for with
	/// SetEventRequestProperties.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DataContainedEvent {
		
		/// <summary>
		/// Fields only back the properties. Renaming a field changes nothing on the wire, but
		/// renaming a property changes its element name and breaks the other side.
		/// </summary>
		private string sourceField;
		
		private int eventIDField;
		
		private System.DateTime timeStampField;
		
		private int statusField;
		
		private ParameterList parametersField;
		
		/// <summary>
		/// With no Order set, the serializer writes these members alphabetically: EventID,
		/// Parameters, Source, Status, TimeStamp.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Source {
			get {
				return this.sourceField;
			}
			set {
				this.sourceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		/// <summary>
		/// DateTime is written as xs:dateTime with its Kind. A Utc value gets a Z suffix, a Local
		/// one an offset, and an Unspecified one neither, so the receiver may read the same instant
		/// differently.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime TimeStamp {
			get {
				return this.timeStampField;
			}
			set {
				this.timeStampField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Status {
			get {
				return this.statusField;
			}
			set {
				this.statusField = value;
			}
		}
		
		/// <summary>
		/// Parameters has no IsRequired, so a message without it deserializes to null rather than
		/// an empty list. Readers need to check for null before enumerating.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public ParameterList Parameters {
			get {
				return this.parametersField;
			}
			set {
				this.parametersField = value;
			}
		}
	}

	/// <summary>
	/// Answers a DataContainedEvent; the flags ask the provider to clear the input properties
	/// and to set DataEventEnabled again.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DataContainedEventResponse {
		
		/// <summary>
		/// Both flags default to false, so a response that sets only EventID asks the provider for
		/// neither action.
		/// </summary>
		private int eventIDField;
		
		private bool callClearInputPropertiesField;
		
		private bool setDataEventEnabledField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CallClearInputProperties {
			get {
				return this.callClearInputPropertiesField;
			}
			set {
				this.callClearInputPropertiesField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool SetDataEventEnabled {
			get {
				return this.setDataEventEnabledField;
			}
			set {
				this.setDataEventEnabledField = value;
			}
		}
	}

	/// <summary>
	/// The wire order here is alphabetical: ErrorCode, ErrorCodeExtended, ErrorLocus,
	/// ErrorResponse, EventID, Source, TimeStamp. The ErrorResponse carried here is the value sent
	/// with the event. The consumer's choice travels back separately in ErrorEventResponse.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class ErrorEvent {
		
		private string sourceField;
		
		private int eventIDField;
		
		private System.DateTime timeStampField;
		
		private ErrorCode errorCodeField;
		
		private int errorCodeExtendedField;
		
		private ErrorLocus errorLocusField;
		
		private ErrorResponse errorResponseField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Source {
			get {
				return this.sourceField;
			}
			set {
				this.sourceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime TimeStamp {
			get {
				return this.timeStampField;
			}
			set {
				this.timeStampField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public ErrorCode ErrorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ErrorCodeExtended {
			get {
				return this.errorCodeExtendedField;
			}
			set {
				this.errorCodeExtendedField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public ErrorLocus ErrorLocus {
			get {
				return this.errorLocusField;
			}
			set {
				this.errorLocusField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
	/// The ErrorResponse the device is to take for the ErrorEvent with this EventID.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class ErrorEventResponse {
		
		private int eventIDField;
		
		private ErrorResponse errorResponseField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
	/// The reply to this event, OutputCompleteEventResponse, holds only EventID. The consumer
	/// therefore has no field in which to answer anything about the OutputID.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class OutputCompleteEvent {
		
		private string sourceField;
		
		private int eventIDField;
		
		private System.DateTime timeStampField;
		
		private int outputIDField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Source {
			get {
				return this.sourceField;
			}
			set {
				this.sourceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime TimeStamp {
			get {
				return this.timeStampField;
			}
			set {
				this.timeStampField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
	/// Its only member is EventID, so the reply can say which event it answers and nothing more.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class OutputCompleteEventResponse {
		
		private int eventIDField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
	/// Status is a bare int, so how it maps to status constants is left to sender and receiver. The
	/// wire order is EventID, Source, Status, TimeStamp.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class StatusUpdateEvent {
		
		private string sourceField;
		
		private int eventIDField;
		
		private System.DateTime timeStampField;
		
		private int statusField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Source {
			get {
				return this.sourceField;
			}
			set {
				this.sourceField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EventID {
			get {
				return this.eventIDField;
			}
			set {
				this.eventIDField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime TimeStamp {
			get {
				return this.timeStampField;
			}
			set {
				this.timeStampField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
	/// Like OutputCompleteEventResponse, it holds only EventID. A reply with the element missing
	/// deserializes to an EventID of 0.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class StatusUpdateEventResponse {
		
		private int eventIDField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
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
