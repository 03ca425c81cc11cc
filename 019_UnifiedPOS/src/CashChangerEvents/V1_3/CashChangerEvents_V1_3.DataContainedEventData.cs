/*
 * Same event ID and two flags as the CashChanger type of this name, but under the
 * CashChangerEvents XML namespace, so the two contracts are not interchangeable on the wire.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChangerEvents.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/")]
	public class DataContainedEventData {
		private int eventID;
		private bool setDataEventEnabled;
		private bool callClearInputProperties;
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
		public bool SetDataEventEnabled {
			get {
				return setDataEventEnabled;
			}
			set {
				setDataEventEnabled = value;
			}
		}
		[DataMember]
		public bool CallClearInputProperties {
			get {
				return callClearInputProperties;
			}
			set {
				callClearInputProperties = value;
			}
		}
	}
}
