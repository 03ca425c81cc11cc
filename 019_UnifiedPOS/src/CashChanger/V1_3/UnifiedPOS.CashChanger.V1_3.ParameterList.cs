/*
 * String-keyed dictionary of object values, serialized with each entry as a Parameter item. A null
 * or duplicate key throws on Add.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object> {
	}
}
