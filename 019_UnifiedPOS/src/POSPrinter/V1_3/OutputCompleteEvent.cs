/*
 * Reports completion of an output, identified by OutputID, with the same Source, EventID and
 * TimeStamp header the other event contracts carry.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class OutputCompleteEvent 
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        [DataMember()]
        public Int32 OutputID { get; set; }
    }
}
