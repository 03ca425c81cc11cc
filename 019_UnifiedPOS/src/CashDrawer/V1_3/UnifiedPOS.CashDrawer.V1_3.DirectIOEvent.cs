/*
 * Direct I/O event record with a source, an event ID, a timestamp, an event number and a payload
 * of an int plus an object. It is serialized under the CashDrawer namespace and carried in
 * CashDrawerEvent.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public class DirectIOEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int eventNumber;
		private int data;
		private object obj;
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
		public int EventNumber {
			get {
				return eventNumber;
			}
			set {
				eventNumber = value;
			}
		}
		[DataMember]
		public int Data {
			get {
				return data;
			}
			set {
				data = value;
			}
		}
		/// <summary>
		/// Untyped payload. A value whose runtime type the serializer does not know fails to
		/// serialize, while null round-trips.
		/// </summary>
		[DataMember]
		public object Obj {
			get {
				return obj;
			}
			set {
				obj = value;
			}
		}
	}
}
