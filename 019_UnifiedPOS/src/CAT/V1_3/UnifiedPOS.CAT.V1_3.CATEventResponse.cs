/*
 * Holds the consumer's answer to a polled event, with one slot for each of the four kinds in
 * CATEvent. Each response type carries an EventID, which ties the answer to the event it answers.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Answer to a polled CATEvent: the response of the same kind as the event is set.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class CATEventResponse {
		/// <summary>
		/// Only DirectIOEventResponse and ErrorEventResponse carry anything back besides the
		/// EventID. The other two only acknowledge.
		/// </summary>
		private DirectIOEventResponse directIOEventResponse;
		private ErrorEventResponse errorEventResponse;
		private OutputCompleteEventResponse outputCompleteEventResponse;
		private StatusUpdateEventResponse statusUpdateEventResponse;
		[DataMember]
		public DirectIOEventResponse DirectIOEventResponse {
			get {
				return directIOEventResponse;
			}
			set {
				directIOEventResponse = value;
			}
		}
		[DataMember]
		public ErrorEventResponse ErrorEventResponse {
			get {
				return errorEventResponse;
			}
			set {
				errorEventResponse = value;
			}
		}
		[DataMember]
		public OutputCompleteEventResponse OutputCompleteEventResponse {
			get {
				return outputCompleteEventResponse;
			}
			set {
				outputCompleteEventResponse = value;
			}
		}
		[DataMember]
		public StatusUpdateEventResponse StatusUpdateEventResponse {
			get {
				return statusUpdateEventResponse;
			}
			set {
				statusUpdateEventResponse = value;
			}
		}
	}
}
