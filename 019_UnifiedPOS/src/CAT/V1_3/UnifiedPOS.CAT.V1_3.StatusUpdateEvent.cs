/*
 * Carries a device status change as a data contract. Status is a bare int, so the reader decides
 * its meaning, for example a PowerState number from 2000 to 2004.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Status change of the device, e.g. a power state.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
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
