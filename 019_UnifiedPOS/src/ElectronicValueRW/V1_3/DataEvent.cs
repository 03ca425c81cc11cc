/*
 * Carries a data event (source, event ID, timestamp and status) as a data contract; with no
 * explicit Order, the serializer writes members alphabetically, so EventID comes first and
 * TimeStamp last.
 */
namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System;
    using System.Runtime.Serialization;
 
    // TAG_BEGIN_DataEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DataEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        /// <summary>
        /// If its element is missing from a message, this property keeps DateTime's default value,
        /// since no member is marked required.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {get; set;}
    }
    // TAG_END_DataEvent
}
