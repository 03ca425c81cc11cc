/*
 * An int and an object, carried inside DirectIOEventResponse. Obj must hold a runtime type that
 * the serializer can resolve.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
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
