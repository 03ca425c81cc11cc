using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Argument of EndDeposit: what becomes of the deposited cash.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashDepositAction {
		[EnumMember]
		Change = 0,
		[EnumMember]
		NoChange = 1,
		[EnumMember]
		Repay = 2,
	}
}
