/*
 * Serializes a string list with each item as a PropertyName element, keeping order and duplicates.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/", ItemName = "PropertyName")]
    public class PropertyNameList : System.Collections.Generic.List<string>
    {
    }
}
