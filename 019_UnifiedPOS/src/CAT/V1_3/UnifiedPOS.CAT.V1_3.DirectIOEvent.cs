/*
 * Carries a device-specific DirectIO event. EventNumber, Data and Obj hold values whose meaning
 * the device and consumer agree on, alongside the Source, EventID and TimeStamp fields shared with
 * the other event classes.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class DirectIOEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int eventNumber;
		private int data;
		/// <summary>
		/// The runtime type stored in Obj must be known to the DataContractSerializer, or
		/// serializing the event fails.
		/// </summary>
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
