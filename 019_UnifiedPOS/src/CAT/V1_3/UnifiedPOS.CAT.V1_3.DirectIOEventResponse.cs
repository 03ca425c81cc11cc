using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Answer to a polled DirectIOEvent; its Data and Obj go back to the device.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class DirectIOEventResponse {
		private int eventID;
		private DirectIOData directIOData;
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
		public DirectIOData DirectIOData {
			get {
				return directIOData;
			}
			set {
				directIOData = value;
			}
		}
	}
}
