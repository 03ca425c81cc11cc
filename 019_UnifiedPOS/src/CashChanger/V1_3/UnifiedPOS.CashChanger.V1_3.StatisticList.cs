using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChanger.V1_3 
{
	/// <summary>
	/// Statistics by name; the provider reads only the names, or names and values on update.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="Statistic")]
	public class StatisticList : List<Statistic> {
	}
}
