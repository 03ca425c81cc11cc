/*
 * Carries only the EventID of the status event it answers, so the consumer can acknowledge it but
 * change nothing.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Acknowledges a polled StatusUpdateEvent.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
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
