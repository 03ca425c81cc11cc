namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    // TAG_BEGIN_ParameterList
    [System.Runtime.Serialization.CollectionDataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/", ItemName="Parameter")]  
    public class ParameterList : System.Collections.Generic.Dictionary<string, object>
    {
    }
    // TAG_END_ParameterList
}
