/*
 * Signals that an output has completed, as a data contract holding the common source, event ID and
 * timestamp plus OutputID.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System;
    using System.Runtime.Serialization;

    // TAG_BEGIN_OutputCompleteEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class OutputCompleteEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        /// <summary>
        /// A plain int carried separately from EventID; nothing here ties the two together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutputID {get; set;}
    }
    // TAG_END_OutputCompleteEvent
}
