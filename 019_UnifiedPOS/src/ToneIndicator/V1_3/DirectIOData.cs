using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.ToneIndicator.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
	public class DirectIOData
	{
		/// <summary>
		/// Obj is typed object, so its runtime type has to be known to the serializer.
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
