using System.Collections.Generic;

namespace UnifiedPOS.BillDispenser.V1_3
{
   /// <summary>
   /// Nominal values of the coins a cash unit list holds.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/", ItemName = "Coin")]
   public class CoinList : List<int>
   {
   }
}
