/*
 * Holds one polled device event as a data contract with a slot for each of the four event kinds. A
 * reader tells the kind by which slot is non-null.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Result of PollForUPOSEvent: the one event kind that arrived is set, the others left null.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public class CATEvent {
		/// <summary>
		/// Each field is a class reference and stays null until set. This class does not check that
		/// only one is set; the code that fills it keeps that rule.
		/// </summary>
		private DirectIOEvent directIOEvent;
		private ErrorEvent errorEvent;
		private OutputCompleteEvent outputCompleteEvent;
		private StatusUpdateEvent statusUpdateEvent;
		[DataMember]
		public DirectIOEvent DirectIOEvent {
			get {
				return directIOEvent;
			}
			set {
				directIOEvent = value;
			}
		}
		[DataMember]
		public ErrorEvent ErrorEvent {
			get {
				return errorEvent;
			}
			set {
				errorEvent = value;
			}
		}
		[DataMember]
		public OutputCompleteEvent OutputCompleteEvent {
			get {
				return outputCompleteEvent;
			}
			set {
				outputCompleteEvent = value;
			}
		}
		[DataMember]
		public StatusUpdateEvent StatusUpdateEvent {
			get {
				return statusUpdateEvent;
			}
			set {
				statusUpdateEvent = value;
			}
		}
	}
}
