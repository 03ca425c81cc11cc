using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.ToneIndicator.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
	public class Statistic
	{
		/// <summary>
		/// Value is a string even for counts, so "42" arrives as text and the receiver has to parse
		/// it.
		/// </summary>
		private string _Name;
		private string _Value;

		[DataMember]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[DataMember]
		public string Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
	}
}
