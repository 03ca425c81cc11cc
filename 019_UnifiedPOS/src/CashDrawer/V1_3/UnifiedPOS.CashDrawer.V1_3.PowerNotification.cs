using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// Whether power state changes are reported as StatusUpdateEvents; set only while disabled.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public enum PowerNotification {
		[EnumMember]
		Disabled = 0,
		[EnumMember]
		Enabled = 1,
	}
}
