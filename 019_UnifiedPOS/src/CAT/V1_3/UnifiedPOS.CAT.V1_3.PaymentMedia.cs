using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Payment media of the next transaction; Unknown is the unspecified one. Cast by number to
	/// and from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum PaymentMedia {
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Credit = 1,
		[EnumMember]
		Debit = 2,
		[EnumMember]
		ElectronicMoney = 3,
	}
}
