using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Answer to a polled ErrorEvent: how the device is to go on.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class ErrorEventResponse {
		private int eventID;
		private ErrorResponse errorResponse;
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
		public ErrorResponse ErrorResponse {
			get {
				return errorResponse;
			}
			set {
				errorResponse = value;
			}
		}
	}
}
