using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// DeviceStatus: whether the cash units can pay out.
	/// The provider casts the device's value to this enum by number, so the values are those of the
	/// device's enum (the UnifiedPOS constants).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashChangerStatus {
		[EnumMember]
		OK = 0,
		[EnumMember]
		Empty = 11,
		[EnumMember]
		NearEmpty = 12,
		[EnumMember]
		Jam = 31,
	}
}
