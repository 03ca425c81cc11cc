/*
 * Serializable pair of integer X and Y coordinates, with no units or range enforced.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class Point
    {
        [DataMember()]
        public Int32 X { get; set; }

        [DataMember()]
        public Int32 Y { get; set; }
    }
}
