/*
 * Lists payment conditions as fixed codes grouped by tens, such as 21 to 25 for bonus and 61 to 63
 * for installment. The values are not contiguous, so casting an unlisted device number gives an
 * unnamed value.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CAT.V1_3 
{
	/// <summary>
	/// Payment condition of the last transaction; cast by number from the device's.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CAT/")]
	public enum PaymentCondition {
		[EnumMember]
		Lump = 10,
		[EnumMember]
		Bonus1 = 21,
		[EnumMember]
		Bonus2 = 22,
		[EnumMember]
		Bonus3 = 23,
		[EnumMember]
		Bonus4 = 24,
		[EnumMember]
		Bonus5 = 25,
		[EnumMember]
		BonusCombination1 = 31,
		[EnumMember]
		BonusCombination2 = 32,
		[EnumMember]
		BonusCombination3 = 33,
		[EnumMember]
		BonusCombination4 = 34,
		[EnumMember]
		Installment1 = 61,
		[EnumMember]
		Installment2 = 62,
		[EnumMember]
		Installment3 = 63,
		[EnumMember]
		Revolving = 80,
		[EnumMember]
		Debit = 110,
		[EnumMember]
		ElectronicMoney = 111,
	}
}
