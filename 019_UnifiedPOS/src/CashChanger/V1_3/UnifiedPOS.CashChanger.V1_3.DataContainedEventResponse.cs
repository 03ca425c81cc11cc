/*
 * Has the same three members as DataContainedEventData but is a separate type, so its serialized
 * contract name differs. Both bool members are false unless set.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public class DataContainedEventResponse {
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
