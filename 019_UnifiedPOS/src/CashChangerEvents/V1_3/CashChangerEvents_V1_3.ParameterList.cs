/*
 * Dictionary of named object values under the CashChangerEvents namespace, written as Parameter
 * items. Keys must be unique and not null.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChangerEvents.V1_3 
{
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChangerEvents/", ItemName="Parameter")]
	public class ParameterList : System.Collections.Generic.Dictionary<string, object> {
	}
}
