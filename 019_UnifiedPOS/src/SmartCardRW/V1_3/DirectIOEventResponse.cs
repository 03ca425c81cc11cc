using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class DirectIOEventResponse
	{
		/// <summary>
		/// EventID ties this reply to its DirectIOEvent. DirectIOData is the type of the same name
		/// in this namespace, and it is not the one declared in SmartCardRWEvents.
		/// </summary>
		private int _EventID;
		private DirectIOData _DirectIOData;

		[DataMember]
		public int EventID
		{
			get { return _EventID; }
			set { _EventID = value; }
		}

		[DataMember]
		public DirectIOData DirectIOData
		{
			get { return _DirectIOData; }
			set { _DirectIOData = value; }
		}
	}
}
