using System.Runtime.Serialization;

namespace UnifiedPOS.CATEvents.V1_3 
{
	/// <summary>
	/// Answer to an ErrorEvent; numbered as the CAT one.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CATEvents/")]
	public enum ErrorResponse {
		[EnumMember]
		Clear = 12,
		[EnumMember]
		ContinueInput = 13,
		[EnumMember]
		Retry = 11,
	}
}
