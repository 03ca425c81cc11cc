/*
 * Reports as a data contract that an asynchronous request has finished. A consumer pairs it with
 * its own request by OutputID, while EventID pairs it with the acknowledging
 * OutputCompleteEventResponse.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// An asynchronous authorization has ended; OutputID is the OutputID of its request.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class OutputCompleteEvent {
		private string source;
		private int eventID;
		private System.DateTime timeStamp;
		private int outputID;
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
		public int OutputID {
			get {
				return outputID;
			}
			set {
				outputID = value;
			}
		}
	}
}
