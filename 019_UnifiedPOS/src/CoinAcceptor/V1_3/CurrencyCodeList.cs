using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// The currency codes the device can handle.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "CurrencyCode")]
   public class CurrencyCodeList : List<string>
   {
   }
}
