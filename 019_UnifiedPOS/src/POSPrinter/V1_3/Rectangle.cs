/*
 * Serializable integer rectangle given by an X and Y position plus width and height. Without an
 * explicit Order, data-contract members serialize alphabetically, not in declaration order.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class Rectangle
    {
        [DataMember()]
        public Int32 Height { get; set; }

        [DataMember()]
        public Int32 Width { get; set; }

        [DataMember()]
        public Int32 X { get; set; }

        [DataMember()]
        public Int32 Y { get; set; }
    }
}
