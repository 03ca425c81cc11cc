/*
 * Same three members as the SmartCardRW DataContainedEventData, an event id and two bool flags. It
 * is declared as a separate type in its own data contract namespace, so the two are not
 * interchangeable on the wire.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRWEvents.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRWEvents/")]
	public class DataContainedEventData
	{
		private int _EventID;
		/// <summary>
		/// Both flags default to false.
		/// </summary>
		private bool _SetDataEventEnabled;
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
