/*
 * Replies to a direct I/O event, with EventID matching the event's EventID and DirectIOData
 * carrying the returned values.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class DirectIOEventResponse
    {
        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DirectIOData DirectIOData { get; set; }
    }
}
