/*
 * Plain data contract holding an event id and two flags. Each flag is a bool that is false until
 * set, and each field is serialized through its marked property.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRW/")]
	public class DataContainedEventData
	{
		/// <summary>
		/// Zero when never assigned.
		/// </summary>
		private int _EventID;
		private bool _SetDataEventEnabled;
		/// <summary>
		/// The two flags are independent, and nothing here ties one to the other.
		/// </summary>
		private bool _CallClearInputProperties;

		[DataMember]
		public int EventID
		{
			get { return _EventID; }
			set { _EventID = value; }
		}

		[DataMember]
		public bool SetDataEventEnabled
		{
			get { return _SetDataEventEnabled; }
			set { _SetDataEventEnabled = value; }
		}

		[DataMember]
		public bool CallClearInputProperties
		{
			get { return _CallClearInputProperties; }
			set { _CallClearInputProperties = value; }
		}
	}
}
