/*
 * An int and an object under the CashDrawerEvents namespace, a separate contract from the
 * CashDrawer type of the same name.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawerEvents.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawerEvents/")]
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
