using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// Power reporting the device is capable of.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
	public enum PowerReporting {
		[EnumMember]
		None = 0,
		[EnumMember]
		Standard = 1,
		[EnumMember]
		Advanced = 2,
	}
}
