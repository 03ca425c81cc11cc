using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.ToneIndicator.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
	public class UposVersion
	{
		/// <summary>
		/// All three parts are ints with no range check. Version 1.3 would be Major 1, Minor 3,
		/// with Build set by the service.
		/// </summary>
		private int _Major;
		private int _Minor;
		private int _Build;

		[DataMember]
		public int Major
		{
			get { return _Major; }
			set { _Major = value; }
		}

		[DataMember]
		public int Minor
		{
			get { return _Minor; }
			set { _Minor = value; }
		}

		[DataMember]
		public int Build
		{
			get { return _Build; }
			set { _Build = value; }
		}
	}
}
