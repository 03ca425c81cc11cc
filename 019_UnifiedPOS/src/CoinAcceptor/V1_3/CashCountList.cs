using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// One CashCount per denomination, as deposited, adjusted or read.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "CashCount")]
   public class CashCountList : List<CashCount>
   {
   }
}
