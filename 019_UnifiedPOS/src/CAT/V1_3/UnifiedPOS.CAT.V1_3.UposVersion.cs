/*
 * Version number split into Major, Minor and Build ints for serialization. Nothing here validates
 * or compares versions, and any part that is not set stays 0.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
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
