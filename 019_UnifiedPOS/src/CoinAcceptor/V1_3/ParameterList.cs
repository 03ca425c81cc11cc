/*
 * String-keyed dictionary of object values. With CollectionDataContract each entry serializes as a
 * Parameter element, and every value's runtime type must be known to the serializer.
 */
using System.Collections.Generic;

namespace UnifiedPOS.CoinAcceptor.V1_3
{
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/CoinAcceptor/", ItemName = "Parameter")]
   public class ParameterList: Dictionary<string, object>
   {
   }
}
