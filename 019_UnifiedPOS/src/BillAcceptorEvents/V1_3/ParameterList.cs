/*
 * String-keyed dictionary serialized as Parameter elements; its indexer overwrites a duplicate
 * key, while Add throws on one.
 */
using System.Collections.Generic;

namespace UnifiedPOS.BillAcceptorEvents.V1_3
{
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptorEvents/", ItemName = "Parameter")]
   public class ParameterList: Dictionary<string, object>
   {
   }
}
