/*
 * Response wrapper that mirrors CashDrawerEvent, with one slot for a DirectIOEventResponse and one
 * for a StatusUpdateEventResponse. Either may be null, and nothing here ties a response slot to
 * the matching event slot.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public class CashDrawerEventResponse {
		private DirectIOEventResponse directIOEventResponse;
		private StatusUpdateEventResponse statusUpdateEventResponse;
		[DataMember]
		public DirectIOEventResponse DirectIOEventResponse {
			get {
				return directIOEventResponse;
			}
			set {
				directIOEventResponse = value;
			}
		}
		[DataMember]
		public StatusUpdateEventResponse StatusUpdateEventResponse {
			get {
				return statusUpdateEventResponse;
			}
			set {
				statusUpdateEventResponse = value;
			}
		}
	}
}
