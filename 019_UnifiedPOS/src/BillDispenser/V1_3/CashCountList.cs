using System.Collections.Generic;

namespace UnifiedPOS.BillDispenser.V1_3
{
   /// <summary>
   /// One CashCount per denomination, as dispensed, adjusted or read.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/", ItemName = "CashCount")]
   public class CashCountList : List<CashCount>
   {
   }
}
