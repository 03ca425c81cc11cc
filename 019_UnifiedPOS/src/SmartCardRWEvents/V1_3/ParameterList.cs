using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.SmartCardRWEvents.V1_3
{
	// This file contains the definitions of the data structures passed
	// in the UnifiedPOS messages.

	[CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/SmartCardRWEvents/", ItemName = "Parameter")]
	public class ParameterList : Dictionary<string, object>
	{

	}
}
