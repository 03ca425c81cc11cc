/*
 * Serializable pair of an integer and an untyped object, which DirectIOEventResponse embeds as its
 * payload.
 */
using System.Runtime.Serialization;
using UnifiedPOS.POSPowerEvents.V1_3;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class DirectIOData
    {
        [DataMember()]
        public int Data { get; set; }

        /// <summary>
        /// The runtime type of Obj must be known to the data-contract serializer.
        /// </summary>
        [DataMember()]
        public object Obj { get; set; }
    }
}
