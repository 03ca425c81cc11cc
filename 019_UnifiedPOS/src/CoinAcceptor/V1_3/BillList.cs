using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Nominal values of the bills a cash unit list holds.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "Bill")]
   public class BillList : List<int>
   {
   }
}
