using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Where an ErrorEvent arose; numbered as the CATEvents one.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum ErrorLocus {
		[EnumMember]
		Input = 2,
		[EnumMember]
		InputData = 3,
		[EnumMember]
		Output = 1,
	}
}
