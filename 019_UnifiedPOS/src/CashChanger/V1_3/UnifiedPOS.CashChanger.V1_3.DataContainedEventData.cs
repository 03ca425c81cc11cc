/*
 * Event ID with two flags, SetDataEventEnabled and CallClearInputProperties, as a data contract.
 * Its members match DataContainedEventResponse, and on the wire the two differ only by the class
 * name, which the serializer uses as the element name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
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
