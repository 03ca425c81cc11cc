using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Nominal values of the coins a cash unit list holds.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "Coin")]
   public class CoinList : List<int>
   {
   }
}
