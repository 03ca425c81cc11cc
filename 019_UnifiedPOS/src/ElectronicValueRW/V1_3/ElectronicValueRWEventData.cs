namespace UnifiedPOS.ElectronicValueRW.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_StatusUpdateEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class StatusUpdateEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        /// <summary>
        /// The status reported, for example a power state (2001 online).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {get; set;}
    }
    // TAG_END_StatusUpdateEvent

    // TAG_BEGIN_TransitionEvent
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class TransitionEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventNumber {get; set;}

        /// <summary>
        /// Text that goes with the transition.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Str {get; set;}
    }
    // TAG_END_TransitionEvent

    // TAG_BEGIN_DataContainedEvent
    /// <summary>
    /// Sent instead of a DataEvent when the consumer named properties with
    /// SetEventRequestProperties; Parameters holds their values.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DataContainedEvent
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Status {get; set;}

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParameterList Parameters {get; set;}
    }
    // TAG_END_DataContainedEvent

    // TAG_BEGIN_DataContainedEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class DataContainedEventResponse
    {
        /// <summary>
        /// Must equal the EventID of the DataContainedEvent being answered.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}

        /// <summary>
        /// Asks the device to clear its input properties after the event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallClearInputProperties {get; set;}

        /// <summary>
        /// Asks the device to enable data events again after the event.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SetDataEventEnabled {get; set;}
    }
    // TAG_END_DataContainedEventResponse

    // TAG_BEGIN_StatusUpdateEventResponse
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
    public class StatusUpdateEventResponse
    {
        /// <summary>
        /// Must equal the EventID of the StatusUpdateEvent being answered.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EventID {get; set;}
    }
    // TAG_END_StatusUpdateEventResponse
}
