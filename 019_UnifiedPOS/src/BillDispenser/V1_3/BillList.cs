using System.Collections.Generic;

namespace UnifiedPOS.BillDispenser.V1_3
{
   /// <summary>
   /// Nominal values of the bills a cash unit list holds.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillDispenser/", ItemName = "Bill")]
   public class BillList : List<int>
   {
   }
}
