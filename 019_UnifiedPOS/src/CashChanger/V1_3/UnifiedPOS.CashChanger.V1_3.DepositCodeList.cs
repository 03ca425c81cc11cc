using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// The currency codes the device can take in a deposit.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="DepositCode")]
	public class DepositCodeList : List<string> {
	}
}
