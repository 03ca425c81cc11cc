using System.Collections.Generic;

namespace UnifiedPOS.BillAcceptor.V1_3
{
   /// <summary>
   /// The currency codes the device can handle.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/", ItemName = "CurrencyCode")]
   public class CurrencyCodeList : List<string>
   {
   }
}
