using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Kind of the last transaction; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum CreditTransactionType {
		[EnumMember]
		Sales = 10,
		[EnumMember]
		Void = 20,
		[EnumMember]
		Refund = 21,
		[EnumMember]
		VoidPreSales = 29,
		[EnumMember]
		Completion = 30,
		[EnumMember]
		PreSales = 40,
		[EnumMember]
		CheckCard = 41,
		[EnumMember]
		CashDeposit = 50,
	}
}
