/*
 * Event record with a source, an event ID, a timestamp, an int status and a parameter list,
 * serialized under the CashChanger namespace.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public class DataContainedEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int status;
		private ParameterList parameters;
		[DataMember]
		public string Source {
			get {
				return source;
			}
			set {
				source = value;
			}
		}
		[DataMember]
		public int EventID {
			get {
				return eventID;
			}
			set {
				eventID = value;
			}
		}
		[DataMember]
		public System.DateTime TimeStamp {
			get {
				return timeStamp;
			}
			set {
				timeStamp = value;
			}
		}
		[DataMember]
		public int Status {
			get {
				return status;
			}
			set {
				status = value;
			}
		}
		/// <summary>
		/// May be null when no parameters are sent. Entries serialize as Parameter items with
		/// string keys and object values, so every value's type must be one the serializer can
		/// resolve.
		/// </summary>
		[DataMember]
		public ParameterList Parameters {
			get {
				return parameters;
			}
			set {
				parameters = value;
			}
		}
	}
}
