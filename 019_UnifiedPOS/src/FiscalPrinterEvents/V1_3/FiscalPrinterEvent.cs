/*
 * Defines the WCF contract whose four operations a fiscal printer provider calls on a consumer's
 * endpoint to deliver events, along with the data types those calls carry. Each call names the
 * consumer and the source and stamps an event ID and a time. DirectIOEvent and ErrorEvent return
 * values to the provider. The void operations still expect an empty reply, because none of them is
 * marked one-way.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace UnifiedPOS.FiscalPrinterEvents.V1_3
{
    /// <summary>
    /// Duplex callback contract: the provider pushes the fiscal printer's events to the endpoint a
    /// consumer gives to OpenSession (client endpoint "FiscalPrinterEventPort").
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/")]
    public interface FiscalPrinterEvent
    {
        /// <summary>
        /// The handler's returned Data and Obj travel back to the provider in the reply, so the
        /// handler can send back values other than the ones it received.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/DirectIOEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/DirectIOEventResponse")]
        DirectIOData DirectIOEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int EventNumber, int Data, object Obj);

        /// <summary>
        /// Receives the current ErrorResponse and must return one; the returned value, not the one
        /// passed in, is the consumer's answer to the error.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/ErrorEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/ErrorEventResponse")]
        ErrorResponse ErrorEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, ErrorCode ErrorCode, int ErrorCodeExtended, ErrorLocus ErrorLocus, ErrorResponse ErrorResponse);

        /// <summary>
        /// Returns void but is still request-reply, since IsOneWay keeps its default of false. The
        /// provider's call waits until the consumer's endpoint answers or the call faults.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/OutputCompleteEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/OutputCompleteEventResponse")]
        void OutputCompleteEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int OutputID);

        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/StatusUpdateEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/StatusUpdateEventResponse")]
        void StatusUpdateEvent(string ConsumerID, string Source, int EventID, DateTime TimeStamp, int Status);
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/")]
    public class DirectIOData
    {
        [DataMember()]
        public int Data { get; set; }

        /// <summary>
        /// Typed as object, so the runtime type is written alongside the value and must be one the
        /// serializer knows, or serialization fails.
        /// </summary>
        [DataMember()]
        public object Obj { get; set; }
    }

    // Same members and numbers as ErrorCode, ErrorLocus and ErrorResponse of the FiscalPrinter
    // contract, so a value maps across by name and by number alike.
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/")]
    public enum ErrorCode
    {
        /// <summary>
        /// EnumMember without a Value serializes each member by its name. Renaming a member changes
        /// the text on the wire, while changing its number does not.
        /// </summary>
        [EnumMember] Busy = 0,
        [EnumMember] Claimed = 1,
        [EnumMember] Closed = 2,
        [EnumMember] Deprecated = 3,
        [EnumMember] Disabled = 4,
        [EnumMember] Exists = 5,
        [EnumMember] Extended = 6,
        [EnumMember] Failure = 7,
        [EnumMember] Illegal = 8,
        [EnumMember] NoExist = 9,
        [EnumMember] NoHardware = 10,
        [EnumMember] NoService = 11,
        [EnumMember] NotClaimed = 12,
        [EnumMember] Offline = 13,
        [EnumMember] Success = 14,
        [EnumMember] Timeout = 15
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/")]
    public enum ErrorLocus
    {
        [EnumMember] Input = 0,
        [EnumMember] InputData = 1,
        [EnumMember] Output = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinterEvents/")]
    public enum ErrorResponse
    {
        [EnumMember] Clear = 0,
        [EnumMember] ContinueInput = 1,
        [EnumMember] Retry = 2
    }
}
