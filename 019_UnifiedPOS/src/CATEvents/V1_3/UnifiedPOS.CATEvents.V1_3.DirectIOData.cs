using System.Runtime.Serialization;

namespace UnifiedPOS.CATEvents.V1_3 
{
	/// <summary>
	/// Reply to a DirectIOEvent; Obj needs a serializer-known runtime type.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CATEvents/")]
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
