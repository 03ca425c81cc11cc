/*
 * Gives CheckHealth three levels, serialized by member name; Internal is 0 and so the default.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// Level asked of CheckHealth.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public enum HealthCheckLevel {
		[EnumMember]
		Internal = 0,
		[EnumMember]
		External = 1,
		[EnumMember]
		Interactive = 2,
	}
}
