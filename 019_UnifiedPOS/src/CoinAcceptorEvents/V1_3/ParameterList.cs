using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptorEvents.V1_3
{
   /// <summary>
   /// Same shape as the CoinAcceptor ParameterList but serialized under the CoinAcceptorEvents
   /// namespace, so the two are not interchangeable.
   /// </summary>
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptorEvents/", ItemName = "Parameter")]
   public class ParameterList: Dictionary<string, object>
   {
   }
}
