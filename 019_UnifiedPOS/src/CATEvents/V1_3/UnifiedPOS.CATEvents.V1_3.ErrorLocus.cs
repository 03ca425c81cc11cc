using System.Runtime.Serialization;

namespace UnifiedPOS.CATEvents.V1_3 
{
	/// <summary>
	/// Where an ErrorEvent arose; numbered as the CAT one.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CATEvents/")]
	public enum ErrorLocus {
		[EnumMember]
		Input = 2,
		[EnumMember]
		InputData = 3,
		[EnumMember]
		Output = 1,
	}
}
