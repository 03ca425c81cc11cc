/*
 * List of strings, serialized with each item as a PropertyName element. Order and duplicates are
 * kept.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace UnifiedPOS.CashChanger.V1_3 
{
	[CollectionDataContract(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashChanger/", ItemName="PropertyName")]
	public class PropertyNameList : List<string> {
	}
}
