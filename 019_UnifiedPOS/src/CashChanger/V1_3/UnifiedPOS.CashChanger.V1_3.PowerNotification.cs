/*
 * Whether power notification is on; Disabled is 0, the default when unset.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum PowerNotification {
		[EnumMember]
		Disabled = 0,
		[EnumMember]
		Enabled = 1,
	}
}
