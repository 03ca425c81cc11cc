using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   /// <summary>
   /// Serialized as a list of PropertyName elements in the CoinAcceptor namespace.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "PropertyName")]
   public class PropertyNameList: List<string>
   {
   }
}
