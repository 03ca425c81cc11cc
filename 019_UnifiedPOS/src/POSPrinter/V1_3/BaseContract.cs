/*
 * Defines the message shapes for printer status-update and output-complete events and their
 * response classes, plus the binary-conversion codes. The three contract classes are plain
 * property bags: DataContractSerializer writes each property marked DataMember under its own name
 * within the printer contract namespace, and the setters store whatever value arrives. The
 * response classes carry only an event identifier, while StatusUpdateEvent adds a source, a time
 * stamp and a status code.
 */
namespace UnifiedPOS.POSPrinter.V1_3 {
	using System;
	using System.Runtime.Serialization;

	[System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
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
    /// Status is a bare int with no range defined here, so any value read from the wire is kept
    /// exactly as sent.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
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
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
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
    
    /// <summary>
    /// These codes are consecutive, exclusive choices rather than bit flags. For example, BC_NIBBLE
    /// | BC_DECIMAL gives 3, which no constant names. BC_NONE equals the default of an int, so an
    /// int field that was never assigned reads as BC_NONE.
    /// </summary>
    public class BinaryConversion {
        public const int BC_NONE = 0;
        public const int BC_NIBBLE = 1;
        public const int BC_DECIMAL = 2;
	}
}
