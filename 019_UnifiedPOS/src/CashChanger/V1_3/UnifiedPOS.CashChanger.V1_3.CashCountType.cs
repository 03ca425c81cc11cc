using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Whether a CashCount counts bills or coins.
	/// </summary>
	[DataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/")]
	public enum CashCountType {
		[EnumMember]
		Bill = 0,
		[EnumMember]
		Coin = 1,
	}
}
