/*
 * Reports a printer error as a data contract: its source, event identifier and timestamp, plus the
 * error code, an extended code, where the error arose and the proposed response.
 */
using System;
using System.Runtime.Serialization;

namespace UnifiedPOS.POSPrinter.V1_3
{
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/POSPrinter/")]
    public class ErrorEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        [DataMember()]
        public ErrorCode ErrorCode { get; set; }

        /// <summary>
        /// This is a plain integer, so it can carry ExtendedError constants such as
        /// EPTR_COVER_OPEN, which is 201.
        /// </summary>
        [DataMember()]
        public Int32 ErrorCodeExtended { get; set; }

        [DataMember()]
        public ErrorLocus ErrorLocus { get; set; }

        [DataMember()]
        public ErrorResponse ErrorResponse { get; set; }
    }
}
