/*
 * Pairs an integer with an untyped object for a direct I/O exchange, serialized as a data
 * contract.
 */
namespace UnifiedPOS.ElectronicJournalEvents.V1_3
{
    using System.Runtime.Serialization;

    // TAG_BEGIN_DirectIOData
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ElectronicJournalEvents/")]  
    public class DirectIOData
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Data {get; set;}

        /// <summary>
        /// Typed as object, so any non-primitive runtime type stored here must be known to the
        /// serializer, or serialization throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Obj {get; set;}
    }
    // TAG_END_DirectIOData
}
