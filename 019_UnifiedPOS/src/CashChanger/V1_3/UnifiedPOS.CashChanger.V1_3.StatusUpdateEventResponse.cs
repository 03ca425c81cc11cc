/*
 * Response that carries only the event ID, serialized as a data contract under the CashChanger
 * namespace.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public class StatusUpdateEventResponse {
		private int eventID;
		[DataMember]
		public int EventID {
			get {
				return eventID;
			}
			set {
				eventID = value;
			}
		}
	}
}
