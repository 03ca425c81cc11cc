/*
 * Depth of a health check: internal tests, external tests, or an interactive test.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum HealthCheckLevel {
		[EnumMember]
		Internal = 0,
		[EnumMember]
		External = 1,
		[EnumMember]
		Interactive = 2,
	}
}
