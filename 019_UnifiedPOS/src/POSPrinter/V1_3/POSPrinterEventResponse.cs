/*
 * Mirrors POSPrinterEvent on the reply side with one property per response kind. The type does not
 * enforce that only one is set. In the direct I/O and error responses, the inner EventID ties a
 * reply to its event.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class POSPrinterEventResponse
    {
        [DataMember()]
        public DirectIOEventResponse DirectIOEventResponse { get; set; }

        [DataMember()]
        public ErrorEventResponse ErrorEventResponse { get; set; }

        [DataMember()]
        public OutputCompleteEventResponse OutputCompleteEventResponse { get; set; }

        [DataMember()]
        public StatusUpdateEventResponse StatusUpdateEventResponse { get; set; }
    }
}
