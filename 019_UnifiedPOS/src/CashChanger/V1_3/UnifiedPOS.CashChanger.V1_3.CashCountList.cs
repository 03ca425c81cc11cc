using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// One CashCount per denomination, as deposited, dispensed, adjusted or read.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="CashCount")]
	public class CashCountList : List<CashCount> {
	}
}
