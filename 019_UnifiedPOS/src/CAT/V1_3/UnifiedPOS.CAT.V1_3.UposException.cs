/*
 * Serializable error record that pairs an ErrorCode value with an int extended code. It is a plain
 * data contract and does not derive from Exception, so it cannot be thrown.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class UposException {
		private ErrorCode errorCode;
		private int errorCodeExtended;
		[DataMember]
		public ErrorCode ErrorCode {
			get {
				return errorCode;
			}
			set {
				errorCode = value;
			}
		}
		[DataMember]
		public int ErrorCodeExtended {
			get {
				return errorCodeExtended;
			}
			set {
				errorCodeExtended = value;
			}
		}
	}
}
