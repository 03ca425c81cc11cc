/*
 * Describes a device error as a data contract. ErrorCode and ErrorLocus say what failed and where,
 * and ErrorCodeExtended adds a device-specific number. ErrorResponse is the response the event
 * arrives with, and the consumer can replace it in ErrorEventResponse.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Error the device reports, typically of an asynchronous authorization; the answer goes
	/// back through SetEventResponse.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class ErrorEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private ErrorCode errorCode;
		/// <summary>
		/// This is a plain int rather than an enum, so any device-specific value passes through as
		/// it is.
		/// </summary>
		private int errorCodeExtended;
		private ErrorLocus errorLocus;
		/// <summary>
		/// The consumer's choice goes back in a separate ErrorEventResponse, matched to this event
		/// by EventID.
		/// </summary>
		private ErrorResponse errorResponse;
		[DataMember]
		public string Source {
			get {
				return source;
			}
			set {
				source = value;
			}
		}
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
		public System.DateTime TimeStamp {
			get {
				return timeStamp;
			}
			set {
				timeStamp = value;
			}
		}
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
		[DataMember]
		public ErrorLocus ErrorLocus {
			get {
				return errorLocus;
			}
			set {
				errorLocus = value;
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
