using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// FullStatus: whether the cash units can take more cash in.
	/// The provider casts the device's value to this enum by number, so the values are those of the
	/// device's enum (the UnifiedPOS constants).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashChangerFullStatus {
		[EnumMember]
		OK = 0,
		[EnumMember]
		Full = 21,
		[EnumMember]
		NearFull = 22,
	}
}
