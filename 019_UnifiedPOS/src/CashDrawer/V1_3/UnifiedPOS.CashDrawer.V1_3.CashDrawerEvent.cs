/*
 * Wrapper with one slot for a DirectIOEvent and one for a StatusUpdateEvent. Readers must check
 * each slot for null, because the class sets no rule on which one is filled.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public class CashDrawerEvent {
		private DirectIOEvent directIOEvent;
		private StatusUpdateEvent statusUpdateEvent;
		[DataMember]
		public DirectIOEvent DirectIOEvent {
			get {
				return directIOEvent;
			}
			set {
				directIOEvent = value;
			}
		}
		[DataMember]
		public StatusUpdateEvent StatusUpdateEvent {
			get {
				return statusUpdateEvent;
			}
			set {
				statusUpdateEvent = value;
			}
		}
	}
}
