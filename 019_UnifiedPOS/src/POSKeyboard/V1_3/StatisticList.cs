using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    /// <summary>
    /// Statistics named in ResetStatistics, RetrieveStatistics and UpdateStatistics; each is
    /// serialized as a Statistic item.
    /// </summary>
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/", ItemName = "Statistic")]
    public class StatisticList : System.Collections.Generic.List<Statistic>
    {
    }
}
