using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Argument of PauseDeposit: stop taking cash in for now, or take it again.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashDepositPause {
		[EnumMember]
		Pause = 0,
		[EnumMember]
		Restart = 1,
	}
}
