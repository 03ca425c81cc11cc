/*
 * Status update record with a source string, an event ID, a timestamp and an int status,
 * serialized under the CashChanger namespace.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public class StatusUpdateEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int status;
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
		/// <summary>
		/// A plain int, so any value is accepted; nothing here checks it against named status
		/// constants.
		/// </summary>
		[DataMember]
		public int Status {
			get {
				return status;
			}
			set {
				status = value;
			}
		}
	}
}
