/*
 * Declares the data contract classes that the fiscal printer service returns and accepts: error
 * codes, versions, data items, statistics, typed lists, and polled events with their replies. Each
 * property is a DataMember with no Order or IsRequired. The serializer therefore writes members
 * alphabetically, and an element missing from incoming data leaves its property at the type's
 * default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UnifiedPOS.FiscalPrinter.V1_3
{
    /// <summary>
    /// Carries the standard ErrorCode plus the device's extended code.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class UposException
    {
        /// <summary>
        /// This is a data contract, not a System.Exception, so it travels as data and cannot be
        /// thrown. An ErrorCode left unset reads as Busy (0), not Success.
        /// </summary>
        [DataMember()]
        public ErrorCode ErrorCode { get; set; }

        [DataMember()]
        public Int32 ErrorCodeExtended { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class UposVersion
    {
        /// <summary>
        /// With the default member order, the wire form lists Build, then Major, then Minor,
        /// although Major is declared first; this changes only element order, not values.
        /// </summary>
        [DataMember()]
        public Int32 Major { get; set; }

        [DataMember()]
        public Int32 Minor { get; set; }

        [DataMember()]
        public Int32 Build { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class DirectIOData
    {
        [DataMember()]
        public int Data { get; set; }

        /// <summary>
        /// Obj is typed as object, so the serializer must know the runtime type of whatever it
        /// holds. A value whose type is not known to the contract fails at serialization, while
        /// null is written as a nil element.
        /// </summary>
        [DataMember()]
        public object Obj { get; set; }
    }

    /// <summary>
    /// One answer of GetData: the data as text and the item's option value.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class FiscalDataItem
    {
        [DataMember()]
        public string Data { get; set; }

        [DataMember()]
        public Int32 ItemOption { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class Statistic
    {
        /// <summary>
        /// Name and Value are both strings, so every statistic travels as text whatever it holds,
        /// and a null Value is written as a nil element.
        /// </summary>
        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Value { get; set; }
    }

    /// <summary>
    /// Names (and values) of the statistics to reset, retrieve or update; a single "" selects all,
    /// "M_" the manufacturer and "U_" the UnifiedPOS statistics.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/", ItemName = "Statistic")]
    public class StatisticList : List<Statistic>
    {
    }

    /// <summary>
    /// One VAT entry of a package adjustment: the VAT table ID and the amount for it.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class VatInfo
    {
        [DataMember()]
        public Int32 ID { get; set; }

        /// <summary>
        /// Amount is decimal, so it keeps its exact decimal digits on the wire; 0.10, for example,
        /// stays 0.10 instead of becoming a binary approximation.
        /// </summary>
        [DataMember()]
        public decimal Amount { get; set; }
    }

    /// <summary>
    /// Each entry is written as a VatInfo element in list order, and an empty list serializes as an
    /// empty element.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/", ItemName = "VatInfo")]
    public class VatInfoList : List<VatInfo>
    {
    }

    /// <summary>
    /// Items are plain strings written as PaymentLine elements; a null item is written as a nil
    /// element, not dropped.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/", ItemName = "PaymentLine")]
    public class PaymentLinesList : List<string>
    {
    }

    /// <summary>
    /// Wrapper for one polled event; the provider fills one member and leaves the rest null.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class FiscalPrinterEvent
    {
        /// <summary>
        /// These are plain settable properties with no check between them, so the one-member rule
        /// is kept by whoever fills the wrapper, not by this type.
        /// </summary>
        [DataMember()]
        public DirectIOEvent DirectIOEvent { get; set; }

        [DataMember()]
        public ErrorEvent ErrorEvent { get; set; }

        [DataMember()]
        public OutputCompleteEvent OutputCompleteEvent { get; set; }

        [DataMember()]
        public StatusUpdateEvent StatusUpdateEvent { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class DirectIOEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        /// <summary>
        /// An unset TimeStamp is DateTime.MinValue, which the serializer writes as an ordinary
        /// value.
        /// </summary>
        [DataMember()]
        public DateTime TimeStamp { get; set; }

        [DataMember()]
        public Int32 EventNumber { get; set; }

        /// <summary>
        /// Data and EventNumber are separate Int32 values beside EventID, and only EventID is
        /// echoed in the reply.
        /// </summary>
        [DataMember()]
        public Int32 Data { get; set; }

        [DataMember()]
        public object Obj { get; set; }
    }

    /// <summary>
    /// ErrorResponse carries the suggested reply; the client answers through ErrorEventResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class ErrorEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// When unset, ErrorCode and ErrorResponse fall back to their 0 members, Busy and Clear.
        /// </summary>
        [DataMember()]
        public ErrorCode ErrorCode { get; set; }

        [DataMember()]
        public Int32 ErrorCodeExtended { get; set; }

        [DataMember()]
        public ErrorLocus ErrorLocus { get; set; }

        [DataMember()]
        public ErrorResponse ErrorResponse { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class OutputCompleteEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// OutputID is separate from EventID, and only EventID goes back in
        /// OutputCompleteEventResponse.
        /// </summary>
        [DataMember()]
        public Int32 OutputID { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class StatusUpdateEvent
    {
        [DataMember()]
        public string Source { get; set; }

        [DataMember()]
        public Int32 EventID { get; set; }

        [DataMember()]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Status is a raw Int32, not one of the enums, so any status number passes through whether
        /// or not it matches a declared enum value.
        /// </summary>
        [DataMember()]
        public Int32 Status { get; set; }
    }

    /// <summary>
    /// Reply wrapper whose member matches the polled event's kind, each carrying back that
    /// event's EventID.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class FiscalPrinterEventResponse
    {
        [DataMember()]
        public DirectIOEventResponse DirectIOEventResponse { get; set; }

        [DataMember()]
        public ErrorEventResponse ErrorEventResponse { get; set; }

        [DataMember()]
        public OutputCompleteEventResponse OutputCompleteEventResponse { get; set; }

        [DataMember()]
        public StatusUpdateEventResponse StatusUpdateEventResponse { get; set; }
    }

    /// <summary>
    /// DirectIOData returns the possibly changed Data and Obj to the device.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class DirectIOEventResponse
    {
        [DataMember()]
        public Int32 EventID { get; set; }

        /// <summary>
        /// The property may be null. When it is set, its Obj follows the same known-type rule as in
        /// DirectIOData.
        /// </summary>
        [DataMember()]
        public DirectIOData DirectIOData { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class ErrorEventResponse
    {
        [DataMember()]
        public Int32 EventID { get; set; }

        /// <summary>
        /// This defaults to Clear when unset, so a reply meant to retry must set Retry explicitly.
        /// </summary>
        [DataMember()]
        public ErrorResponse ErrorResponse { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class OutputCompleteEventResponse
    {
        /// <summary>
        /// The reply carries no payload besides EventID.
        /// </summary>
        [DataMember()]
        public Int32 EventID { get; set; }
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public class StatusUpdateEventResponse
    {
        /// <summary>
        /// As with OutputCompleteEventResponse, EventID is the only member.
        /// </summary>
        [DataMember()]
        public Int32 EventID { get; set; }
    }
}
