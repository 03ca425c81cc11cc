using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// The currency codes the device can take in a deposit.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "DepositCode")]
   public class DepositCodeList : List<string>
   {
   }
}
