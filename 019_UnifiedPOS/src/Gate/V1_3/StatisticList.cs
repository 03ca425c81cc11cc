/*
 * Serializes a list of Statistic as a collection whose elements are each named Statistic.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.Gate.V1_3
{
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Gate/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>
    {
    }
}
