/*
 * Pairs an event ID with a DirectIOData payload, which may be null; carried in
 * CashDrawerEventResponse.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public class DirectIOEventResponse {
		private int eventID;
		private DirectIOData directIOData;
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
		public DirectIOData DirectIOData {
			get {
				return directIOData;
			}
			set {
				directIOData = value;
			}
		}
	}
}
