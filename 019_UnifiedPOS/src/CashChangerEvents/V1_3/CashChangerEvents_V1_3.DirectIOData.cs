/*
 * An int and an object under the CashChangerEvents namespace. To round-trip, the runtime type of
 * Obj must be one the serializer knows.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChangerEvents.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/")]
	public class DirectIOData {
		private int data;
		private object obj;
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
