/*
 * Lists the three CheckHealth levels, Internal 1 to Interactive 3. DataContractSerializer writes
 * the member name on the wire.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Level of CheckHealth.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum HealthCheckLevel {
		[EnumMember]
		External = 2,
		[EnumMember]
		Interactive = 3,
		[EnumMember]
		Internal = 1,
	}
}
