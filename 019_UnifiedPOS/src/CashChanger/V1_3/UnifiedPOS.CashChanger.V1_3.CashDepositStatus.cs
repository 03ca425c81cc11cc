using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Where the deposit stands: started, counting, ended (also before the first one), or jammed.
	/// The provider casts the device's value to this enum by number, so the values are those of the
	/// device's enum (the UnifiedPOS constants).
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashDepositStatus {
		[EnumMember]
		Start = 1,
		[EnumMember]
		End = 2,
		[EnumMember]
		None = 3,
		[EnumMember]
		Count = 4,
		[EnumMember]
		Jam = 5,
	}
}
