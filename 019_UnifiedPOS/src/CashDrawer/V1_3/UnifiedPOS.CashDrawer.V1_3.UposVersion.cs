/*
 * Major, minor and build numbers kept as separate ints. There is no comparison or formatting here,
 * and parts that are not set stay 0.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public class UposVersion {
		private int major;
		private int minor;
		private int build;
		[DataMember]
		public int Major {
			get {
				return major;
			}
			set {
				major = value;
			}
		}
		[DataMember]
		public int Minor {
			get {
				return minor;
			}
			set {
				minor = value;
			}
		}
		[DataMember]
		public int Build {
			get {
				return build;
			}
			set {
				build = value;
			}
		}
	}
}
