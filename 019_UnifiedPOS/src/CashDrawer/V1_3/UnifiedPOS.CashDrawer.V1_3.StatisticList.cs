using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.CashDrawer.V1_3 
{
	/// <summary>
	/// Statistics by name; the provider reads only the names, or names and values on update.
	/// </summary>
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/", ItemName="Statistic")]
	public class StatisticList : List<Statistic> {
	}
}
