/*
 * Defines the closed code sets that the fiscal printer contract exchanges, as int-backed enums in
 * one shared data contract namespace. Each member has EnumMember with no explicit Value, so the
 * serializer writes member names: a rename changes the wire form, while a renumber changes only
 * integer casts. Most enums list their members alphabetically, and all numbers are set by hand, so
 * list position never gives a value. The serializer rejects any value that matches no declared
 * member. That includes the default 0 of every enum that lacks a zero member.
 */
using System.Runtime.Serialization;

namespace UnifiedPOS.FiscalPrinter.V1_3
{
    // Members travel by name (EnumMember). The provider moves most of these to and from the POS
    // for .NET enums by number, so the numbers are the ones the POS for .NET stand-in uses (the
    // UnifiedPOS constants); ErrorCode, ErrorLocus and ErrorResponse are numbered as their
    // FiscalPrinterEvents counterparts, which the provider converts them through.
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalAdjustment
    {
        /// <summary>
        /// Values are neither contiguous nor in list order: PercentageDiscount is 3 but sits after
        /// the coupon kinds at 5 and 6. A new kind must be checked against all six numbers; 7 is
        /// the next unused one.
        /// </summary>
        [EnumMember]
        AmountDiscount = 1,

        [EnumMember]
        AmountSurcharge = 2,

        [EnumMember]
        CouponAmountDiscount = 5,

        [EnumMember]
        CouponPercentageDiscount = 6,

        [EnumMember]
        PercentageDiscount = 3,

        [EnumMember]
        PercentageSurcharge = 4
    }

    /// <summary>
    /// Only Discount 1 and Surcharge 2 exist, so a field of this type left at its default of 0
    /// matches neither and cannot be serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalAdjustmentType
    {
        [EnumMember]
        Discount = 1,

        [EnumMember]
        Surcharge = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalContractorID
    {
        /// <summary>
        /// Single is 3, not 0, so no member stands for an absent contractor, and an unset field
        /// cannot be sent.
        /// </summary>
        [EnumMember]
        First = 1,

        [EnumMember]
        Second = 2,

        [EnumMember]
        Single = 3
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalCurrency
    {
        /// <summary>
        /// Numbers 1 to 13 are all used and Other sits apart at 200, so a currency added at 14
        /// leaves Other unchanged. The list is alphabetical, so CzechKoruna (11) comes before Euro
        /// (3).
        /// </summary>
        [EnumMember]
        BrazilianCruzeiro = 1,

        [EnumMember]
        BulgarianLev = 2,

        [EnumMember]
        CzechKoruna = 11,

        [EnumMember]
        Euro = 3,

        [EnumMember]
        GreekDrachma = 4,

        [EnumMember]
        HungarianForint = 5,

        [EnumMember]
        ItalianLira = 6,

        [EnumMember]
        Other = 200,

        [EnumMember]
        PolishZloty = 7,

        [EnumMember]
        RomanianLei = 8,

        [EnumMember]
        RussianRouble = 9,

        [EnumMember]
        SwedishKrona = 13,

        [EnumMember]
        TurkishLira = 10,

        [EnumMember]
        UkrainianHryvnia = 12
    }

    /// <summary>
    /// Values run from 1 to 29 but are listed alphabetically, so line order says nothing about
    /// numbers; DescriptionLength, for example, is 28 and listed third.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalData
    {
        [EnumMember]
        CurrentTotal = 1,

        [EnumMember]
        DailyTotal = 2,

        [EnumMember]
        DescriptionLength = 28,

        [EnumMember]
        Firmware = 10,

        [EnumMember]
        FiscalDocument = 18,

        [EnumMember]
        FiscalDocumentVoid = 19,

        [EnumMember]
        FiscalReceipt = 20,

        [EnumMember]
        FiscalReceiptVoid = 21,

        [EnumMember]
        GrandTotal = 8,

        [EnumMember]
        LineCount = 27,

        [EnumMember]
        NonFiscalDocument = 22,

        [EnumMember]
        NonFiscalDocumentVoid = 23,

        [EnumMember]
        NonFiscalReceipt = 24,

        [EnumMember]
        NotPaid = 5,

        [EnumMember]
        NumberOfConfigurationBlocks = 13,

        [EnumMember]
        NumberOfCurrencyBlocks = 14,

        [EnumMember]
        NumberOfHeaderBlocks = 15,

        [EnumMember]
        NumberOfResetBlocks = 16,

        [EnumMember]
        NumberOfVatBlocks = 17,

        [EnumMember]
        NumberOfVoidedReceipts = 29,

        [EnumMember]
        PrinterId = 9,

        [EnumMember]
        ReceiptNumber = 3,

        [EnumMember]
        Refund = 4,

        [EnumMember]
        RefundVoid = 12,

        [EnumMember]
        Restart = 11,

        [EnumMember]
        SimplifiedInvoice = 25,

        [EnumMember]
        Tender = 26,

        [EnumMember]
        ZReport = 7
    }

    /// <summary>
    /// Start is 6, RealTimeClock 4 and Reset 3, so matching these against plain integers must go by
    /// value, never by position in the list.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalDateType
    {
        [EnumMember]
        Configuration = 1,

        [EnumMember]
        EndOfDay = 2,

        [EnumMember]
        RealTimeClock = 4,

        [EnumMember]
        Reset = 3,

        [EnumMember]
        Start = 6,

        [EnumMember]
        VatChange = 5
    }

    /// <summary>
    /// None is 1, not 0, so a zero integer has no member here, and casting it to this enum gives a
    /// value that cannot be serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalErrorLevel
    {
        [EnumMember]
        Blocked = 4,

        [EnumMember]
        Fatal = 3,

        [EnumMember]
        None = 1,

        [EnumMember]
        Recoverable = 2
    }

    /// <summary>
    /// Numbers run from 1 to 50 with no gaps, and the list follows them except for one pair:
    /// Cashier (9) is listed after CashRegisterNumber (10).
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalMessageType
    {
        [EnumMember]
        Advance = 1,

        [EnumMember]
        AdvancePaid = 2,

        [EnumMember]
        AmountToBePaid = 3,

        [EnumMember]
        AmountToBePaidBack = 4,

        [EnumMember]
        Card = 5,

        [EnumMember]
        CardNumber = 6,

        [EnumMember]
        CardType = 7,

        [EnumMember]
        Cash = 8,

        [EnumMember]
        CashRegisterNumber = 10,

        [EnumMember]
        Cashier = 9,

        [EnumMember]
        Change = 11,

        [EnumMember]
        Cheque = 12,

        [EnumMember]
        ClientNumber = 13,

        [EnumMember]
        ClientSignature = 14,

        [EnumMember]
        CounterState = 15,

        [EnumMember]
        CreditCard = 16,

        [EnumMember]
        Currency = 17,

        [EnumMember]
        CurrencyValue = 18,

        [EnumMember]
        Deposit = 19,

        [EnumMember]
        DepositReturned = 20,

        [EnumMember]
        DotLine = 21,

        [EnumMember]
        DriverNumber = 22,

        [EnumMember]
        EmptyLine = 23,

        [EnumMember]
        FreeText = 24,

        [EnumMember]
        FreeTextWithDayLimit = 25,

        [EnumMember]
        GivenDiscount = 26,

        [EnumMember]
        LocalCredit = 27,

        [EnumMember]
        MileageKilometers = 28,

        [EnumMember]
        Note = 29,

        [EnumMember]
        Paid = 30,

        [EnumMember]
        PayIn = 31,

        [EnumMember]
        PointGranted = 32,

        [EnumMember]
        PointsBonus = 33,

        [EnumMember]
        PointsReceipt = 34,

        [EnumMember]
        PointsTotal = 35,

        [EnumMember]
        Profited = 36,

        [EnumMember]
        Rate = 37,

        [EnumMember]
        RegisterNumber = 38,

        [EnumMember]
        ShiftNumber = 39,

        [EnumMember]
        StateOfAnAccount = 40,

        [EnumMember]
        Subscription = 41,

        [EnumMember]
        Table = 42,

        [EnumMember]
        ThankYouForLoyalty = 43,

        [EnumMember]
        TransactionNumber = 44,

        [EnumMember]
        ValidTo = 45,

        [EnumMember]
        Voucher = 46,

        [EnumMember]
        VoucherPaid = 47,

        [EnumMember]
        VoucherValue = 48,

        [EnumMember]
        WithDiscount = 49,

        [EnumMember]
        WithoutUplift = 50
    }

    /// <summary>
    /// Monitor, at 1, is the lowest value and there is no 0, so an unset state field does not read
    /// as Monitor; it holds an undeclared value.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalPrinterState
    {
        [EnumMember]
        FiscalDocument = 5,

        [EnumMember]
        FiscalReceipt = 2,

        [EnumMember]
        FiscalReceiptEnding = 4,

        [EnumMember]
        FiscalReceiptTotal = 3,

        [EnumMember]
        FixedOutput = 6,

        [EnumMember]
        ItemList = 7,

        [EnumMember]
        Locked = 8,

        [EnumMember]
        Monitor = 1,

        [EnumMember]
        NonFiscal = 9,

        [EnumMember]
        Report = 10
    }

    /// <summary>
    /// The combined stations are sums of the single ones: Journal 1 + Receipt 2 = JournalReceipt 3,
    /// Journal 1 + Slip 4 = JournalSlip 5, and Receipt 2 + Slip 4 = ReceiptSlip 6. The enum is not
    /// marked Flags, so the OR of all three, 7, is no member and cannot be serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalPrinterStations
    {
        [EnumMember]
        Journal = 1,

        [EnumMember]
        JournalReceipt = 3,

        [EnumMember]
        JournalSlip = 5,

        [EnumMember]
        Receipt = 2,

        [EnumMember]
        ReceiptSlip = 6,

        [EnumMember]
        Slip = 4
    }

    /// <summary>
    /// Here Receipt is 1 and Slip is 2, unlike FiscalPrinterStations, so a value cannot be cast
    /// from one enum to the other. Slip is 4 there, which would be undeclared here.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalReceiptStation
    {
        [EnumMember]
        Receipt = 1,

        [EnumMember]
        Slip = 2
    }

    /// <summary>
    /// Refund is 7 but listed fourth. Numbers 1 to 7 are all used, so a new type starts at 8.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalReceiptType
    {
        [EnumMember]
        CashIn = 1,

        [EnumMember]
        CashOut = 2,

        [EnumMember]
        Generic = 3,

        [EnumMember]
        Refund = 7,

        [EnumMember]
        Sales = 4,

        [EnumMember]
        Service = 5,

        [EnumMember]
        SimpleInvoice = 6
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalSlipSelection
    {
        [EnumMember]
        FullLength = 1,

        [EnumMember]
        Validation = 2
    }

    /// <summary>
    /// Numbers 1 to 17 are all taken, and each void form is one above its base: Discount 3 and
    /// DiscountVoid 4, Item 5 and ItemVoid 6, Surcharge 14 and SurchargeVoid 15.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalTotalizer
    {
        [EnumMember]
        Discount = 3,

        [EnumMember]
        DiscountVoid = 4,

        [EnumMember]
        Gross = 1,

        [EnumMember]
        Item = 5,

        [EnumMember]
        ItemVoid = 6,

        [EnumMember]
        Net = 2,

        [EnumMember]
        NotPaid = 7,

        [EnumMember]
        Refund = 8,

        [EnumMember]
        RefundVoid = 9,

        [EnumMember]
        SubtotalDiscount = 10,

        [EnumMember]
        SubtotalDiscountVoid = 11,

        [EnumMember]
        SubtotalSurcharge = 12,

        [EnumMember]
        SubtotalSurchargeVoid = 13,

        [EnumMember]
        Surcharge = 14,

        [EnumMember]
        SurchargeVoid = 15,

        [EnumMember]
        Vat = 16,

        [EnumMember]
        VatCategory = 17
    }

    /// <summary>
    /// Sorted by value the order is Document 1, Receipt 2, Day 3, Grand 4, while the list itself is
    /// alphabetical.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum FiscalTotalizerType
    {
        [EnumMember]
        Day = 3,

        [EnumMember]
        Document = 1,

        [EnumMember]
        Grand = 4,

        [EnumMember]
        Receipt = 2
    }

    /// <summary>
    /// Ordinal is 1 and Date is 2, even though Ordinal is listed last and Date first.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum ReportType
    {
        [EnumMember]
        Date = 2,

        [EnumMember]
        EndOfDayOrdinal = 3,

        [EnumMember]
        Ordinal = 1
    }

    /// <summary>
    /// By value the members read Older 1, Same 2, Newer 3, Different 4, Unknown 5. A numeric
    /// comparison with Same therefore orders only the first three, since Different and Unknown both
    /// sit above Newer.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum CompareFirmwareResult
    {
        [EnumMember]
        Different = 4,

        [EnumMember]
        Newer = 3,

        [EnumMember]
        Older = 1,

        [EnumMember]
        Same = 2,

        [EnumMember]
        Unknown = 5
    }

    /// <summary>
    /// By value the members read Closed 1, Idle 2, Busy 3, Error 4, while the list is alphabetical;
    /// there is no 0 member.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum ControlState
    {
        [EnumMember]
        Busy = 3,

        [EnumMember]
        Closed = 1,

        [EnumMember]
        Error = 4,

        [EnumMember]
        Idle = 2
    }

    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum HealthCheckLevel
    {
        [EnumMember]
        External = 2,

        [EnumMember]
        Interactive = 3,

        [EnumMember]
        Internal = 1
    }

    /// <summary>
    /// Disabled is 0, so an unset field serializes as Disabled instead of failing.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum PowerNotification
    {
        [EnumMember]
        Disabled = 0,

        [EnumMember]
        Enabled = 1
    }

    /// <summary>
    /// None is 0, so an unset field reads as None; Standard is 1 and Advanced is 2.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum PowerReporting
    {
        [EnumMember]
        Advanced = 2,

        [EnumMember]
        None = 0,

        [EnumMember]
        Standard = 1
    }

    /// <summary>
    /// Values start at 2000, with Unknown as the base, then Online 2001, Off 2002, Offline 2003 and
    /// OffOffline 2004. A 0 or other small integer cast to this enum is undeclared and cannot be
    /// serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum PowerState
    {
        [EnumMember]
        Off = 2002,

        [EnumMember]
        OffOffline = 2004,

        [EnumMember]
        Offline = 2003,

        [EnumMember]
        Online = 2001,

        [EnumMember]
        Unknown = 2000
    }

    /// <summary>
    /// The members are numbered 0 to 15 in alphabetical order, which puts Busy at 0 and Success at
    /// 14. An ErrorCode left at its default therefore reads as Busy, not Success, so success must
    /// be set explicitly.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum ErrorCode
    {
        [EnumMember]
        Busy = 0,

        [EnumMember]
        Claimed = 1,

        [EnumMember]
        Closed = 2,

        [EnumMember]
        Deprecated = 3,

        [EnumMember]
        Disabled = 4,

        [EnumMember]
        Exists = 5,

        [EnumMember]
        Extended = 6,

        [EnumMember]
        Failure = 7,

        [EnumMember]
        Illegal = 8,

        [EnumMember]
        NoExist = 9,

        [EnumMember]
        NoHardware = 10,

        [EnumMember]
        NoService = 11,

        [EnumMember]
        NotClaimed = 12,

        [EnumMember]
        Offline = 13,

        [EnumMember]
        Success = 14,

        [EnumMember]
        Timeout = 15
    }

    /// <summary>
    /// Input is 0, so an unset locus, or one whose element is missing from incoming data, reads as
    /// Input.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum ErrorLocus
    {
        [EnumMember]
        Input = 0,

        [EnumMember]
        InputData = 1,

        [EnumMember]
        Output = 2
    }

    /// <summary>
    /// Clear is 0, so it becomes the value of any unset ErrorResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/FiscalPrinter/")]
    public enum ErrorResponse
    {
        [EnumMember]
        Clear = 0,

        [EnumMember]
        ContinueInput = 1,

        [EnumMember]
        Retry = 2
    }
}
