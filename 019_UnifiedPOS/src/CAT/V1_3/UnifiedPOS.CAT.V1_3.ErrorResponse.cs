using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Answer to an ErrorEvent; numbered as the CATEvents one.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum ErrorResponse {
		[EnumMember]
		Clear = 12,
		[EnumMember]
		ContinueInput = 13,
		[EnumMember]
		Retry = 11,
	}
}
