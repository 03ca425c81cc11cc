/*
 * Holds a version as three serializable integers: major, minor and build. No comparison or
 * formatting is defined here, so callers compare the fields themselves.
 */
using System;
using System.Runtime.Serialization;
using UnifiedPOS.POSPowerEvents.V1_3;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class UposVersion
    {
        [DataMember()]
        public Int32 Major { get; set; }

        [DataMember()]
        public Int32 Minor { get; set; }

        [DataMember()]
        public Int32 Build { get; set; }
    }
}
