using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class ErrorEventResponse
	{
		/// <summary>
		/// EventID has to match the ErrorEvent being answered. ErrorResponse holds the handling the
		/// client chose for that event.
		/// </summary>
		private int _EventID;
		private ErrorResponse _ErrorResponse;

		[DataMember]
		public int EventID
		{
			get { return _EventID; }
			set { _EventID = value; }
		}

		[DataMember]
		public ErrorResponse ErrorResponse
		{
			get { return _ErrorResponse; }
			set { _ErrorResponse = value; }
		}
	}
}
