/*
 * Wraps one of four printer event kinds in a single data contract, with one reference property per
 * kind. Nothing here enforces that exactly one is set, so readers check each for null.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class POSPrinterEvent
    {
        [DataMember()]
        public DirectIOEvent DirectIOEvent { get; set; }

        [DataMember()]
        public ErrorEvent ErrorEvent { get; set; }

        [DataMember()]
        public OutputCompleteEvent OutputCompleteEvent { get; set; }

        [DataMember()]
        public StatusUpdateEvent StatusUpdateEvent { get; set; }
    }
}
