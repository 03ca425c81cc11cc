/*
 * Describes a direct I/O event as a data contract: its source, identifier and timestamp, plus an
 * event number with integer and object payloads.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class DirectIOEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// EventNumber is separate from Data; Data and Obj mirror the pair in DirectIOData.
        /// </summary>
        [DataMember()]
        public Int32 EventNumber { get; set; }

        [DataMember()]
        public Int32 Data { get; set; }

        [DataMember()]
        public object Obj { get; set; }
    }
}
