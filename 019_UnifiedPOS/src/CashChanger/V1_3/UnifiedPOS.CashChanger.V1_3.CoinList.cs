using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Nominal values of the coins of a cash unit list.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="Coin")]
	public class CoinList : List<int> {
	}
}
