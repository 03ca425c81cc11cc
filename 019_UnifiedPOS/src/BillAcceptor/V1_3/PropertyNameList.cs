/*
 * Serializable list of strings, each written as a PropertyName element; duplicates and nulls are
 * kept.
 */
using System.Collections.Generic;

namespace UnifiedPOS.BillAcceptor.V1_3
{
   [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/BillAcceptor/", ItemName = "PropertyName")]
   public class PropertyNameList: List<string>
   {
   }
}
