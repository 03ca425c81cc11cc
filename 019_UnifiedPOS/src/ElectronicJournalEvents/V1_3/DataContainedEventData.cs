/*
 * Carries a data-contained event's ID and two flags as a data contract, with each member
 * serialized as an element named after its property.
 */
namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_DataContainedEventData
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/")]  
    public class DataContainedEventData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled {get; set;}

        /// <summary>
        /// If either flag's element is missing from a message, that flag deserializes as false,
        /// because no member is marked required.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties {get; set;}
    }
    // TAG_END_DataContainedEventData
}
