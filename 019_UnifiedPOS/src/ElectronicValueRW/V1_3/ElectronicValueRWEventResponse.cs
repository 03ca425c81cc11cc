/*
 * Groups the response kinds into one data contract with one property per kind, mirroring
 * ElectronicValueRWEvent. As there, nothing limits how many are set, and missing elements stay
 * null.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_ElectronicValueRWEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]   
    public class ElectronicValueRWEventResponse
    {
        /// <summary>
        /// Element order follows member names alphabetically, not declaration order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataEventResponse DataEventResponse {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataContainedEventResponse DataContainedEventResponse {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DirectIOEventResponse DirectIOEventResponse {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorEventResponse ErrorEventResponse {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OutputCompleteEventResponse OutputCompleteEventResponse {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatusUpdateEventResponse StatusUpdateEventResponse {get; set;}

        /// <summary>
        /// Unlike the other members, this one uses the TransitionEvent type rather than a response
        /// type, so its element has the same contract shape as the event's.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransitionEvent TransitionEvent {get; set;}
    }
    // TAG_END_ElectronicValueRWEventResponse
}
