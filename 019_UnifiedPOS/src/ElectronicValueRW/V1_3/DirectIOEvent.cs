/*
 * Carries a direct I/O event: the common source, event ID and timestamp, plus an event number and
 * the same integer-and-object payload that DirectIOData holds.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System;
    using System.Runtime.Serialization;

    // TAG_BEGIN_DirectIOEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DirectIOEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        /// <summary>
        /// Held separately from EventID; both are plain ints, and nothing here links them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventNumber {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        /// <summary>
        /// Serialized as object, so non-primitive runtime types must be known to the serializer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_DirectIOEvent
}
