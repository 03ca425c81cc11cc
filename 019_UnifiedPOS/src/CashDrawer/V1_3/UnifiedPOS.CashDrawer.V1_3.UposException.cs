/*
 * Error record for the CashDrawer namespace, made of an ErrorCode value and an int extended code.
 * It is a data contract, not a throwable Exception.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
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
