using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// The provider casts the device's value to this enum by number, so the values are those of the
	/// device's enum (the UnifiedPOS constants).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum PowerReporting {
		[EnumMember]
		None = 0,
		[EnumMember]
		Standard = 1,
		[EnumMember]
		Advanced = 2,
	}
}
