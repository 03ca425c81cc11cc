/*
 * Carries an error code and an integer extended code as a data contract. It does not derive from
 * Exception, so it cannot be thrown.
 */
using System;
using System.Runtime.Serialization;
using UnifiedPOS.POSPowerEvents.V1_3;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class UposException
    {
        [DataMember()]
        public ErrorCode ErrorCode { get; set; }

        [DataMember()]
        public Int32 ErrorCodeExtended { get; set; }
    }
}
