/*
 * Defines the envelope types for remote order display events and the matching response envelope,
 * together with the data-event and direct-I/O payloads and their responses. Each envelope holds
 * one member per event kind, and DataContractSerializer writes whichever members are set under the
 * display's contract namespace. The payload classes pair up by name. An event carries a source, an
 * identifier and a time stamp, and its response carries the identifier back. DirectIOEventResponse
 * also returns a DirectIOData. No member checks its value, so these classes pass along whatever
 * the sender filled in.
 */
namespace UnifiedPOS.RemoteOrderDisplay.V1_3 {
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Nothing in this class limits how many of its six members are set at once.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class RemoteOrderDisplayEvent {
		
		private DataEvent dataEventField;
		
		private DirectIOEvent directIOEventField;
		
		private ErrorEvent errorEventField;
		
		private OutputCompleteEvent outputCompleteEventField;
		
		private StatusUpdateEvent statusUpdateEventField;

		/// <summary>
		/// DataContainedEvent's field is declared last, but DataContractSerializer orders members
		/// that have no Order value alphabetically by name, so declaration order does not decide
		/// where it appears on the wire.
		/// </summary>
		private DataContainedEvent dataContainedEventField;

        [System.Runtime.Serialization.DataMemberAttribute()]
		public DataEvent DataEvent {
			get {
				return this.dataEventField;
			}
			set {
				this.dataEventField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public DirectIOEvent DirectIOEvent {
			get {
				return this.directIOEventField;
			}
			set {
				this.directIOEventField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public ErrorEvent ErrorEvent {
			get {
				return this.errorEventField;
			}
			set {
				this.errorEventField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public OutputCompleteEvent OutputCompleteEvent {
			get {
				return this.outputCompleteEventField;
			}
			set {
				this.outputCompleteEventField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public StatusUpdateEvent StatusUpdateEvent {
			get {
				return this.statusUpdateEventField;
			}
			set {
				this.statusUpdateEventField = value;
			}
		}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataContainedEvent DataContainedEvent {
            get {
                return this.dataContainedEventField;
            }
            set {
                this.dataContainedEventField = value;
            }
        }
	}

	/// <summary>
	/// These members mirror the event envelope's. Their order in the source does not matter on the
	/// wire, because members without an Order value are serialized alphabetically by name.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class RemoteOrderDisplayEventResponse {
		
		private DataEventResponse dataEventResponseField;

		private DataContainedEventResponse dataContainedEventResponseField;

		private DirectIOEventResponse directIOEventResponseField;
		
		private ErrorEventResponse errorEventResponseField;
		
		private OutputCompleteEventResponse outputCompleteEventResponseField;
		
		private StatusUpdateEventResponse statusUpdateEventResponseField;
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public DataEventResponse DataEventResponse {
			get {
				return this.dataEventResponseField;
			}
			set {
				this.dataEventResponseField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public DataContainedEventResponse DataContainedEventResponse {
			get {
				return this.dataContainedEventResponseField;
			}
			set {
				this.dataContainedEventResponseField = value;
			}
		}

        [System.Runtime.Serialization.DataMemberAttribute()]
		public DirectIOEventResponse DirectIOEventResponse {
			get {
				return this.directIOEventResponseField;
			}
			set {
				this.directIOEventResponseField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public ErrorEventResponse ErrorEventResponse {
			get {
				return this.errorEventResponseField;
			}
			set {
				this.errorEventResponseField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
		public OutputCompleteEventResponse OutputCompleteEventResponse {
			get {
				return this.outputCompleteEventResponseField;
			}
			set {
				this.outputCompleteEventResponseField = value;
			}
		}
		
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    /// Status is a plain int, and EventID is not tied to any counter here. Both hold whatever value
    /// the raiser assigned.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DataEvent {
		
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
		
        /// <summary>
        /// DataContractSerializer writes a DateTime together with its Kind, so a local time and a
        /// UTC time with the same clock reading serialize differently.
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
	}
	
	/// <summary>
	/// EventID is the only member, so this response returns no data beyond the identifier.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DataEventResponse {
		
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
    /// Like DataEvent, this has a source, an identifier and a time stamp. It adds EventNumber, Data
    /// and Obj for the direct-I/O call. Obj serializes only if its runtime type is known to
    /// DataContractSerializer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DirectIOEvent {
		
		private string sourceField;
		
		private int eventIDField;
		
		private System.DateTime timeStampField;

        private int eventNumberField;

        private int dataField;

        private object objField;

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
        public int EventNumber {
            get {
                return this.eventNumberField;
            }
            set {
                this.eventNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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
	/// EventID and DirectIOData travel together, so the reply to a direct-I/O event can return both
	/// an int and an object payload.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public class DirectIOEventResponse {

		private int eventIDField;
		
		/// <summary>
		/// The fully qualified name pins this field to the display's DirectIOData rather than the
		/// like-named class in the printer events namespace, which uses a different contract
		/// namespace.
		/// </summary>
		private UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData directIODataField;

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
		public UnifiedPOS.RemoteOrderDisplay.V1_3.DirectIOData DirectIOData {
			get {
				return this.directIODataField;
			}
			set {
				this.directIODataField = value;
			}
		}
	}
}
