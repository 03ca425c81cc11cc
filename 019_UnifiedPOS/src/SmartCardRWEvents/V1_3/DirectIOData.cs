using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRWEvents.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRWEvents/")]
	public class DirectIOData
	{
		/// <summary>
		/// Data and Obj match the DirectIOEvent fields of the same names. Obj needs its runtime
		/// type registered as known to serialize.
		/// </summary>
		private int _Data;
		private object _Obj;

		[DataMember]
		public int Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		[DataMember]
		public object Obj
		{
			get { return _Obj; }
			set { _Obj = value; }
		}
	}
}
