/*
 * Groups the event kinds into one data contract, with one nullable property per kind. Nothing here
 * limits how many are set, so a message may carry several or none, and missing elements stay null.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_ElectronicValueRWEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]   
    public class ElectronicValueRWEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataEvent DataEvent {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DirectIOEvent DirectIOEvent {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorEvent ErrorEvent {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputCompleteEvent OutputCompleteEvent {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatusUpdateEvent StatusUpdateEvent {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransitionEvent TransitionEvent {get; set;}

        /// <summary>
        /// Written alphabetically with the other members, so DataContainedEvent is serialized
        /// before DataEvent despite where it is declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataContainedEvent DataContainedEvent {get; set;}
    }
    // TAG_END_ElectronicValueRWEvent
}
