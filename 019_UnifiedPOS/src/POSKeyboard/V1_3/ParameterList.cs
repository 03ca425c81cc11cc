/*
 * Serializes as a collection whose key and value entries are written as Parameter elements; keys
 * must be unique.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboard.V1_3
{
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboard/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }
}
