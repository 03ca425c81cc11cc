/*
 * Returns the chosen ErrorResponse for an error event, matched to it through EventID, mirroring
 * those two ErrorEvent members.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class ErrorEventResponse 
    {
        [DataMember()]
        public Int32 EventID { get; set; }
        
        [DataMember()]
        public ErrorResponse ErrorResponse { get; set; }
    }
}
