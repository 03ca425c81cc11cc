/*
 * Same shape as the POSKeyboard ParameterList but under its own contract namespace; entries
 * serialize as Parameter elements.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSKeyboardEvents.V1_3
{
    [CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSKeyboardEvents/", ItemName = "Parameter")]
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }
}
