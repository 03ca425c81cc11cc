using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class OutputCompleteEventResponse
	{
		/// <summary>
		/// This reply carries nothing but the EventID of the OutputCompleteEvent it acknowledges.
		/// </summary>
		private int _EventID;

		[DataMember]
		public int EventID
		{
			get { return _EventID; }
			set { _EventID = value; }
		}
	}
}
