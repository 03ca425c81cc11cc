// Stand-in for POS for .NET's FiscalPrinter (Microsoft.PointOfService.FiscalPrinter) as a simulated
// device, "FiscalPrinterSimulator": not hardware and not the real library. It keeps a fiscal memory
// in the process (receipt and report counters, daily and grand totals, totalizers per VAT rate,
// header and trailer lines, VAT table, POS and store IDs), follows the UnifiedPOS printer states
// (Monitor, FiscalReceipt, FiscalReceiptTotal, FiscalReceiptEnding, NonFiscal, ...) and reports a
// call in the wrong state as E_EXTENDED with EFPTR_WRONG_STATE. Every line it prints is appended to
// simulator/FiscalPrinter.out, prefixed by its station ("Receipt: ", "Slip: "); in AsyncMode the
// printing is queued and reported by OutputCompleteEvent (see PosCommon.RunOutput). Enum values
// follow the UnifiedPOS constants.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// Unlike the library's FiscalPrinter, which is abstract and leaves every operation to a
    /// device's service object, these members are concrete and run against a single fiscal memory
    /// shared by all instances in the process, checking the printer state under one lock before
    /// they book amounts or print.
    /// </summary>
    public enum FiscalAdjustment { AmountDiscount = 1, AmountSurcharge = 2, PercentageDiscount = 3, PercentageSurcharge = 4, CouponAmountDiscount = 5, CouponPercentageDiscount = 6 }

    public enum FiscalAdjustmentType { Discount = 1, Surcharge = 2 }

    public enum FiscalContractorId { First = 1, Second = 2, Single = 3 }

    public enum FiscalCurrency
    {
        BrazilianCruzeiro = 1, BulgarianLev = 2, Euro = 3, GreekDrachma = 4, HungarianForint = 5, ItalianLira = 6, PolishZloty = 7,
        RomanianLei = 8, RussianRouble = 9, TurkishLira = 10, CzechKoruna = 11, UkrainianHryvnia = 12, SwedishKrona = 13, Other = 200
    }

    public enum FiscalData
    {
        CurrentTotal = 1, DailyTotal = 2, ReceiptNumber = 3, Refund = 4, NotPaid = 5, ZReport = 7, GrandTotal = 8, PrinterId = 9,
        Firmware = 10, Restart = 11, RefundVoid = 12, NumberOfConfigurationBlocks = 13, NumberOfCurrencyBlocks = 14,
        NumberOfHeaderBlocks = 15, NumberOfResetBlocks = 16, NumberOfVatBlocks = 17, FiscalDocument = 18, FiscalDocumentVoid = 19,
        FiscalReceipt = 20, FiscalReceiptVoid = 21, NonFiscalDocument = 22, NonFiscalDocumentVoid = 23, NonFiscalReceipt = 24,
        SimplifiedInvoice = 25, Tender = 26, LineCount = 27, DescriptionLength = 28, NumberOfVoidedReceipts = 29
    }

    public enum FiscalDateType { Configuration = 1, EndOfDay = 2, Reset = 3, RealTimeClock = 4, VatChange = 5, Start = 6 }

    public enum FiscalErrorLevel { None = 1, Recoverable = 2, Fatal = 3, Blocked = 4 }

    public enum FiscalMessageType
    {
        Advance = 1, AdvancePaid, AmountToBePaid, AmountToBePaidBack, Card, CardNumber, CardType, Cash, Cashier, CashRegisterNumber,
        Change, Cheque, ClientNumber, ClientSignature, CounterState, CreditCard, Currency, CurrencyValue, Deposit, DepositReturned,
        DotLine, DriverNumber, EmptyLine, FreeText, FreeTextWithDayLimit, GivenDiscount, LocalCredit, MileageKilometers, Note, Paid,
        PayIn, PointGranted, PointsBonus, PointsReceipt, PointsTotal, Profited, Rate, RegisterNumber, ShiftNumber, StateOfAnAccount,
        Subscription, Table, ThankYouForLoyalty, TransactionNumber, ValidTo, Voucher, VoucherPaid, VoucherValue, WithDiscount, WithoutUplift
    }

    public enum FiscalPrinterState
    {
        Monitor = 1, FiscalReceipt = 2, FiscalReceiptTotal = 3, FiscalReceiptEnding = 4, FiscalDocument = 5, FixedOutput = 6,
        ItemList = 7, Locked = 8, NonFiscal = 9, Report = 10
    }

    public enum FiscalPrinterStations { Journal = 1, Receipt = 2, JournalReceipt = 3, Slip = 4, JournalSlip = 5, ReceiptSlip = 6 }

    public enum FiscalReceiptStation { Receipt = 1, Slip = 2 }

    public enum FiscalReceiptType { CashIn = 1, CashOut = 2, Generic = 3, Sales = 4, Service = 5, SimpleInvoice = 6, Refund = 7 }

    public enum FiscalSlipSelection { FullLength = 1, Validation = 2 }

    public enum FiscalTotalizer
    {
        Gross = 1, Net = 2, Discount = 3, DiscountVoid = 4, Item = 5, ItemVoid = 6, NotPaid = 7, Refund = 8, RefundVoid = 9,
        SubtotalDiscount = 10, SubtotalDiscountVoid = 11, SubtotalSurcharge = 12, SubtotalSurchargeVoid = 13, Surcharge = 14,
        SurchargeVoid = 15, Vat = 16, VatCategory = 17
    }

    public enum FiscalTotalizerType { Document = 1, Receipt = 2, Day = 3, Grand = 4 }

    public enum ReportType { Ordinal = 1, Date = 2, EndOfDayOrdinal = 3 }

    public struct FiscalDataItem
    {
        public FiscalDataItem(string data, int itemOption)
            : this()
        {
            Data = data;
            ItemOption = itemOption;
        }

        public string Data { get; private set; }

        public int ItemOption { get; private set; }
    }

    public struct VatInfo
    {
        public VatInfo(int id, decimal amount)
            : this()
        {
            Id = id;
            Amount = amount;
        }

        public int Id { get; private set; }

        public decimal Amount { get; private set; }
    }

    public class FiscalPrinter : PosCommon
    {
        /// <summary>Extended error codes (EFPTR_*) of the UnifiedPOS fiscal printer.</summary>
        public const int ExtendedWrongState = 207;
        public const int ExtendedBadItemQuantity = 213;
        public const int ExtendedBadItemAmount = 214;
        public const int ExtendedBadVat = 217;
        public const int ExtendedBadDate = 219;
        public const int ExtendedNegativeTotal = 220;
        public const int ExtendedDayEndRequired = 224;

        private const int HeaderLines = 4, TrailerLines = 2, VatRates = 4, LineLength = 40;

        // The fiscal memory belongs to the printer, not to one opening of it: kept for the process.
        private static readonly object Sync = new object();
        private static readonly Memory Fiscal = new Memory();

        private bool checkTotal = true, duplicateReceipt, flagWhenIdle;
        private string additionalHeader = "", additionalTrailer = "", changeDue = "", postLine = "", preLine = "";
        private FiscalContractorId contractorId = FiscalContractorId.Single;
        private FiscalDateType dateType = FiscalDateType.RealTimeClock;
        private FiscalReceiptStation fiscalReceiptStation = FiscalReceiptStation.Receipt;
        private FiscalReceiptType fiscalReceiptType = FiscalReceiptType.Sales;
        private FiscalMessageType messageType = FiscalMessageType.FreeText;
        private FiscalSlipSelection slipSelection = FiscalSlipSelection.FullLength;
        private FiscalTotalizerType totalizerType = FiscalTotalizerType.Day;
        private BinaryConversion binaryConversion = BinaryConversion.None;

        public FiscalPrinter() : base("FiscalPrinterSimulator") { }

        #region Capabilities

        public bool CapAdditionalHeader { get { VerifyOpen(); return true; } }
        public bool CapAdditionalLines { get { VerifyOpen(); return true; } }
        public bool CapAdditionalTrailer { get { VerifyOpen(); return true; } }
        public bool CapAmountAdjustment { get { VerifyOpen(); return true; } }
        public bool CapChangeDue { get { VerifyOpen(); return true; } }
        public bool CapCheckTotal { get { VerifyOpen(); return true; } }
        public bool CapCoverSensor { get { VerifyOpen(); return false; } }
        public bool CapDoubleWidth { get { VerifyOpen(); return true; } }
        public bool CapDuplicateReceipt { get { VerifyOpen(); return true; } }
        public bool CapEmptyReceiptIsVoidable { get { VerifyOpen(); return true; } }
        public bool CapFiscalReceiptStation { get { VerifyOpen(); return true; } }
        public bool CapFiscalReceiptType { get { VerifyOpen(); return true; } }
        public bool CapFixedOutput { get { VerifyOpen(); return true; } }
        public bool CapHasVatTable { get { VerifyOpen(); return true; } }
        public bool CapIndependentHeader { get { VerifyOpen(); return false; } }
        public bool CapItemList { get { VerifyOpen(); return true; } }
        public bool CapJrnEmptySensor { get { VerifyOpen(); return false; } }
        public bool CapJrnNearEndSensor { get { VerifyOpen(); return false; } }
        public bool CapJrnPresent { get { VerifyOpen(); return false; } }
        public bool CapMultiContractor { get { VerifyOpen(); return false; } }
        public bool CapNonFiscalMode { get { VerifyOpen(); return true; } }
        public bool CapOnlyVoidLastItem { get { VerifyOpen(); return false; } }
        public bool CapOrderAdjustmentFirst { get { VerifyOpen(); return false; } }
        public bool CapPackageAdjustment { get { VerifyOpen(); return true; } }
        public bool CapPercentAdjustment { get { VerifyOpen(); return true; } }
        public bool CapPositiveAdjustment { get { VerifyOpen(); return true; } }
        public bool CapPositiveSubtotalAdjustment { get { VerifyOpen(); return true; } }
        public bool CapPostPreLine { get { VerifyOpen(); return true; } }
        public bool CapPowerLossReport { get { VerifyOpen(); return true; } }
        public bool CapPredefinedPaymentLines { get { VerifyOpen(); return true; } }
        public bool CapReceiptNotPaid { get { VerifyOpen(); return true; } }
        public bool CapRecEmptySensor { get { VerifyOpen(); return true; } }
        public bool CapRecNearEndSensor { get { VerifyOpen(); return true; } }
        public bool CapRecPresent { get { VerifyOpen(); return true; } }
        public bool CapRemainingFiscalMemory { get { VerifyOpen(); return true; } }
        public bool CapReservedWord { get { VerifyOpen(); return true; } }
        public bool CapSetCurrency { get { VerifyOpen(); return true; } }
        public bool CapSetHeader { get { VerifyOpen(); return true; } }
        public bool CapSetPosId { get { VerifyOpen(); return true; } }
        public bool CapSetStoreFiscalId { get { VerifyOpen(); return true; } }
        public bool CapSetTrailer { get { VerifyOpen(); return true; } }
        public bool CapSetVatTable { get { VerifyOpen(); return true; } }
        public bool CapSlpEmptySensor { get { VerifyOpen(); return true; } }
        public bool CapSlpFiscalDocument { get { VerifyOpen(); return true; } }
        public bool CapSlpFullSlip { get { VerifyOpen(); return true; } }
        public bool CapSlpNearEndSensor { get { VerifyOpen(); return false; } }
        public bool CapSlpPresent { get { VerifyOpen(); return true; } }
        public bool CapSlpValidation { get { VerifyOpen(); return true; } }
        public bool CapSubAmountAdjustment { get { VerifyOpen(); return true; } }
        public bool CapSubPercentAdjustment { get { VerifyOpen(); return true; } }
        public bool CapSubtotal { get { VerifyOpen(); return true; } }
        public bool CapTotalizerType { get { VerifyOpen(); return true; } }
        public bool CapTrainingMode { get { VerifyOpen(); return true; } }
        public bool CapValidateJournal { get { VerifyOpen(); return false; } }
        public bool CapXReport { get { VerifyOpen(); return true; } }

        #endregion

        #region Properties

        public FiscalCurrency ActualCurrency { get { VerifyOpen(); lock (Sync) { return Fiscal.Currency; } } }

        public string AdditionalHeader { get { VerifyOpen(); return additionalHeader; } set { VerifyOpen(); additionalHeader = value ?? ""; } }

        public string AdditionalTrailer { get { VerifyOpen(); return additionalTrailer; } set { VerifyOpen(); additionalTrailer = value ?? ""; } }

        public int AmountDecimalPlaces { get { VerifyOpen(); return 2; } }

        public BinaryConversion BinaryConversion { get { VerifyOpen(); return binaryConversion; } set { VerifyOpen(); binaryConversion = value; } }

        public string ChangeDue { get { VerifyOpen(); return changeDue; } set { VerifyOpen(); changeDue = value ?? ""; } }

        public bool CheckTotal { get { VerifyOpen(); return checkTotal; } set { VerifyOpen(); checkTotal = value; } }

        public FiscalContractorId ContractorId { get { VerifyOpen(); return contractorId; } set { VerifyOpen(); contractorId = value; } }

        /// <summary>The simulated printer follows no country's fiscal rules: no country code bit is set.</summary>
        public int CountryCode { get { VerifyOpen(); return 0; } }

        /// <summary>
        /// The cover never reads as open here, while the library's property reports the device's
        /// cover sensor.
        /// </summary>
        public bool CoverOpen { get { VerifyOpen(); return false; } }

        public FiscalDateType DateType { get { VerifyOpen(); return dateType; } set { VerifyOpen(); dateType = value; } }

        public bool DayOpened { get { VerifyOpen(); lock (Sync) { return Fiscal.DayOpened; } } }

        public int DescriptionLength { get { VerifyOpen(); return LineLength - 12; } }

        public bool DuplicateReceipt { get { VerifyOpen(); return duplicateReceipt; } set { VerifyOpen(); duplicateReceipt = value; } }

        public FiscalErrorLevel ErrorLevel { get { VerifyOpen(); return FiscalErrorLevel.None; } }

        public int ErrorOutId { get { VerifyOpen(); return 0; } }

        /// <summary>
        /// This returns the current printer state, while UnifiedPOS ErrorState holds the state the
        /// printer was in when the last error happened. Since ErrorLevel is fixed at None and
        /// ErrorString is always empty, no error is ever recorded here.
        /// </summary>
        public FiscalPrinterState ErrorState { get { VerifyOpen(); lock (Sync) { return Fiscal.State; } } }

        public FiscalPrinterStations ErrorStation { get { VerifyOpen(); return FiscalPrinterStations.Receipt; } }

        public string ErrorString { get { VerifyOpen(); return ""; } }

        public FiscalReceiptStation FiscalReceiptStation { get { VerifyOpen(); return fiscalReceiptStation; } set { VerifyMonitor(); fiscalReceiptStation = value; } }

        public FiscalReceiptType FiscalReceiptType { get { VerifyOpen(); return fiscalReceiptType; } set { VerifyMonitor(); fiscalReceiptType = value; } }

        public bool FlagWhenIdle { get { VerifyOpen(); return flagWhenIdle; } set { VerifyOpen(); flagWhenIdle = value; } }

        public bool JrnEmpty { get { VerifyOpen(); return false; } }

        public bool JrnNearEnd { get { VerifyOpen(); return false; } }

        public int MessageLength { get { VerifyOpen(); return LineLength; } }

        public FiscalMessageType MessageType { get { VerifyOpen(); return messageType; } set { VerifyOpen(); messageType = value; } }

        public int NumHeaderLines { get { VerifyOpen(); return HeaderLines; } }

        public int NumTrailerLines { get { VerifyOpen(); return TrailerLines; } }

        public int NumVatRates { get { VerifyOpen(); return VatRates; } }

        public string PostLine { get { VerifyOpen(); return postLine; } set { VerifyOpen(); postLine = value ?? ""; } }

        public IList<string> PredefinedPaymentLines { get { VerifyOpen(); return new[] { "CASH", "CARD", "CHEQUE", "VOUCHER" }; } }

        public string PreLine { get { VerifyOpen(); return preLine; } set { VerifyOpen(); preLine = value ?? ""; } }

        public FiscalPrinterState PrinterState { get { VerifyOpen(); lock (Sync) { return Fiscal.State; } } }

        public int QuantityDecimalPlaces { get { VerifyOpen(); return 3; } }

        public int QuantityLength { get { VerifyOpen(); return 10; } }

        /// <summary>
        /// The receipt and slip paper sensors always report paper present, and the journal ones
        /// report none, even where the capabilities claim a sensor. A real device reports its
        /// actual paper status.
        /// </summary>
        public bool RecEmpty { get { VerifyOpen(); return false; } }

        public bool RecNearEnd { get { VerifyOpen(); return false; } }

        public int RemainingFiscalMemory { get { VerifyOpen(); lock (Sync) { return Math.Max(0, 2000 - Fiscal.ZReports); } } }

        public string ReservedWord { get { VerifyOpen(); return "TOTAL"; } }

        public bool SlpEmpty { get { VerifyOpen(); return false; } }

        public bool SlpNearEnd { get { VerifyOpen(); return false; } }

        public FiscalSlipSelection SlipSelection { get { VerifyOpen(); return slipSelection; } set { VerifyOpen(); slipSelection = value; } }

        public FiscalTotalizerType TotalizerType { get { VerifyOpen(); return totalizerType; } set { VerifyOpen(); totalizerType = value; } }

        public bool TrainingModeActive { get { VerifyOpen(); lock (Sync) { return Fiscal.Training; } } }

        #endregion

        #region Fiscal receipt

        public void BeginFiscalReceipt(bool printHeader)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.State = FiscalPrinterState.FiscalReceipt;
                Fiscal.DayOpened = true;
                Fiscal.Receipt = new List<string>();
                Fiscal.Total = Fiscal.Paid = 0;
                Fiscal.LastItem = 0;
                Fiscal.Voided = false;
                List<string> lines = new List<string>();
                if (printHeader) lines.AddRange(HeaderText());
                if (additionalHeader != "") lines.Add("Receipt: " + additionalHeader);
                lines.Add("Receipt: " + (Fiscal.Training ? "TRAINING " : "") + "FISCAL RECEIPT " + (Fiscal.ReceiptNumber + 1) + " " + fiscalReceiptType.ToString().ToUpperInvariant());
                Print(lines);
            }
        }

        public void PrintRecItem(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, price, vatInfo);
                if (quantity < 0) throw Extended("Negative quantity.", ExtendedBadItemQuantity);
                decimal amount = Item(price, quantity, unitPrice);
                Add(FiscalTotalizer.Item, vatInfo, amount);
                Fiscal.LastItem = amount;
                Print(PrePost(ItemLine(description, amount, vatInfo), quantity, unitPrice, unitName));
            }
        }

        public void PrintRecItemVoid(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName)
        {
            Correction(FiscalTotalizer.ItemVoid, "VOID ", -1, description, price, quantity, vatInfo, unitPrice);
        }

        public void PrintRecItemRefund(string description, decimal amount, int quantity, int vatInfo, decimal unitAmount, string unitName)
        {
            Correction(FiscalTotalizer.Refund, "REFUND ", -1, description, amount, quantity, vatInfo, unitAmount);
        }

        public void PrintRecItemRefundVoid(string description, decimal amount, int quantity, int vatInfo, decimal unitAmount, string unitName)
        {
            Correction(FiscalTotalizer.RefundVoid, "VOID REFUND ", 1, description, amount, quantity, vatInfo, unitAmount);
        }

        public void PrintRecItemFuel(string description, decimal price, int quantity, int vatInfo, decimal unitPrice, string unitName, decimal specialTax, string specialTaxName)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, price, vatInfo);
                decimal amount = Item(price, quantity, unitPrice);
                Add(FiscalTotalizer.Item, vatInfo, amount);
                Fiscal.LastItem = amount;
                Print(PrePost(ItemLine(description, amount, vatInfo), quantity, unitPrice, unitName)
                    .Concat(new[] { "Receipt: " + specialTaxName + " " + Money(specialTax) }));
            }
        }

        /// <summary>
        /// The specialTax argument is ignored. Only the price is taken off the item totalizer, and
        /// no special-tax line is printed, whereas PrintRecItemFuel did book and print one.
        /// </summary>
        public void PrintRecItemFuelVoid(string description, decimal price, int vatInfo, decimal specialTax)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, price, vatInfo);
                Add(FiscalTotalizer.ItemVoid, vatInfo, -price);
                Print(new[] { ItemLine("VOID " + description, -price, vatInfo) });
            }
        }

        public void PrintRecItemAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, amount, vatInfo);
                decimal value = Adjustment(adjustmentType, amount, Fiscal.LastItem);
                Add(value < 0 ? FiscalTotalizer.Discount : FiscalTotalizer.Surcharge, vatInfo, value);
                Print(new[] { ItemLine(description, value, vatInfo) });
            }
        }

        public void PrintRecItemAdjustmentVoid(FiscalAdjustment adjustmentType, string description, decimal amount, int vatInfo)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, amount, vatInfo);
                decimal value = -Adjustment(adjustmentType, amount, Fiscal.LastItem);
                Add(value > 0 ? FiscalTotalizer.DiscountVoid : FiscalTotalizer.SurchargeVoid, vatInfo, value);
                Print(new[] { ItemLine("VOID " + description, value, vatInfo) });
            }
        }

        public void PrintRecPackageAdjustment(FiscalAdjustmentType adjustmentType, string description, IEnumerable<VatInfo> vatAdjustment)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                List<string> lines = new List<string>();
                foreach (VatInfo vat in vatAdjustment)
                {
                    VerifyVat(vat.Id);
                    decimal value = adjustmentType == FiscalAdjustmentType.Discount ? -vat.Amount : vat.Amount;
                    Add(value < 0 ? FiscalTotalizer.Discount : FiscalTotalizer.Surcharge, vat.Id, value);
                    lines.Add(ItemLine(description, value, vat.Id));
                }
                Print(lines);
            }
        }

        public void PrintRecPackageAdjustVoid(FiscalAdjustmentType adjustmentType, IEnumerable<VatInfo> vatAdjustment)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                List<string> lines = new List<string>();
                foreach (VatInfo vat in vatAdjustment)
                {
                    VerifyVat(vat.Id);
                    decimal value = adjustmentType == FiscalAdjustmentType.Discount ? vat.Amount : -vat.Amount;
                    Add(value > 0 ? FiscalTotalizer.DiscountVoid : FiscalTotalizer.SurchargeVoid, vat.Id, value);
                    lines.Add(ItemLine("VOID ADJUSTMENT", value, vat.Id));
                }
                Print(lines);
            }
        }

        public void PrintRecRefund(string description, decimal amount, int vatInfo)
        {
            PrintRecItemRefund(description, amount, 0, vatInfo, 0, "");
        }

        public void PrintRecRefundVoid(string description, decimal amount, int vatInfo)
        {
            PrintRecItemRefundVoid(description, amount, 0, vatInfo, 0, "");
        }

        public void PrintRecSubtotal(decimal amount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                if (checkTotal && amount != 0 && amount != Fiscal.Total) throw Extended("The subtotal is " + Money(Fiscal.Total) + ".", ExtendedBadItemAmount);
                Print(new[] { "Receipt: SUBTOTAL " + Money(Fiscal.Total) });
            }
        }

        public void PrintRecSubtotalAdjustment(FiscalAdjustment adjustmentType, string description, decimal amount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                decimal value = Adjustment(adjustmentType, amount, Fiscal.Total);
                Add(value < 0 ? FiscalTotalizer.SubtotalDiscount : FiscalTotalizer.SubtotalSurcharge, 0, value);
                Print(new[] { "Receipt: " + description + " " + Money(value) });
            }
        }

        public void PrintRecSubtotalAdjustVoid(FiscalAdjustment adjustmentType, decimal amount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                decimal value = -Adjustment(adjustmentType, amount, Fiscal.Total);
                Add(value > 0 ? FiscalTotalizer.SubtotalDiscountVoid : FiscalTotalizer.SubtotalSurchargeVoid, 0, value);
                Print(new[] { "Receipt: VOID SUBTOTAL ADJUSTMENT " + Money(value) });
            }
        }

        public void PrintRecMessage(string message)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt, FiscalPrinterState.FiscalReceiptTotal, FiscalPrinterState.FiscalReceiptEnding);
                Print(new[] { "Receipt: " + Fit(message, LineLength) });
            }
        }

        public void PrintRecCash(decimal amount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt);
                Add(FiscalTotalizer.Item, 0, amount);
                Print(new[] { "Receipt: CASH " + Money(amount) });
            }
        }

        public void PrintRecTaxId(string taxId)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceiptEnding);
                Print(new[] { "Receipt: TAX ID " + taxId });
            }
        }

        /// <summary>A payment (or, with CheckTotal, a check of the receipt total): the receipt is
        /// paid when the payments reach the total.</summary>
        public void PrintRecTotal(decimal total, decimal payment, string description)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt, FiscalPrinterState.FiscalReceiptTotal);
                if (checkTotal && total != Fiscal.Total) throw Extended("The receipt total is " + Money(Fiscal.Total) + ", not " + Money(total) + ".", ExtendedBadItemAmount);
                if (Fiscal.Total < 0) throw Extended("The receipt total is negative.", ExtendedNegativeTotal);
                Pay(payment, description);
            }
        }

        public void PrintRecNotPaid(string description, decimal amount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt, FiscalPrinterState.FiscalReceiptTotal);
                Book(FiscalTotalizer.NotPaid, 0, amount);
                Fiscal.NotPaid += amount;
                Pay(amount, "NOT PAID " + description);
            }
        }

        public void PrintRecVoid(string description)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceipt, FiscalPrinterState.FiscalReceiptTotal);
                Fiscal.Voided = true;
                Fiscal.State = FiscalPrinterState.FiscalReceiptEnding;
                Print(new[] { "Receipt: " + description, "Receipt: RECEIPT VOIDED" });
            }
        }

        public void EndFiscalReceipt(bool printHeader)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalReceiptEnding);
                List<string> lines = new List<string>();
                if (additionalTrailer != "") lines.Add("Receipt: " + additionalTrailer);
                lines.AddRange(Fiscal.Trailer.Where(l => l != "").Select(l => "Receipt: " + l));
                lines.Add("Receipt: " + GetDate().ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " POS " + Fiscal.PosId + " CASHIER " + Fiscal.CashierId);
                if (Fiscal.Voided)
                {
                    Fiscal.VoidedReceipts++;
                }
                else if (!Fiscal.Training)
                {
                    Fiscal.ReceiptNumber++;
                    Fiscal.FiscalReceipts++;
                    Fiscal.DailyTotal += Fiscal.Total;
                    Fiscal.GrandTotal += Fiscal.Total;
                    foreach (KeyValuePair<string, decimal> receipt in Fiscal.ReceiptTotalizers)
                    {
                        decimal day;
                        Fiscal.DayTotalizers.TryGetValue(receipt.Key, out day);
                        Fiscal.DayTotalizers[receipt.Key] = day + receipt.Value;
                    }
                    lines.Add("Receipt: END OF FISCAL RECEIPT " + Fiscal.ReceiptNumber);
                }
                Fiscal.ReceiptTotalizers.Clear();
                Print(lines);
                Fiscal.LastReceipt = Fiscal.Receipt;
                Fiscal.Receipt = null;
                Fiscal.State = FiscalPrinterState.Monitor;
                if (printHeader) Print(HeaderText());
            }
        }

        public void PrintDuplicateReceipt()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (!duplicateReceipt || Fiscal.LastReceipt == null) throw new PosControlException("No receipt to duplicate.", ErrorCode.Illegal);
                Print(new[] { "Receipt: DUPLICATE" }.Concat(Fiscal.LastReceipt));
            }
        }

        #endregion

        #region Reports

        public void PrintXReport()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Print(Report("X REPORT"));
            }
        }

        public void PrintZReport()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.ZReports++;
                List<string> lines = Report("Z REPORT " + Fiscal.ZReports);
                Fiscal.DailyTotal = 0;
                Fiscal.DayTotalizers.Clear();
                Fiscal.DayOpened = false;
                Print(lines);
            }
        }

        /// <summary>
        /// The requested range is only echoed on the first line. No per-Z-report data is kept, so
        /// the report shows the Z report count and grand total whatever the range is, while
        /// UnifiedPOS prints the fiscal memory records in that range.
        /// </summary>
        public void PrintReport(ReportType reportType, string startNum, string endNum)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Print(new[] { "Receipt: FISCAL MEMORY REPORT " + reportType + " " + startNum + " - " + endNum, "Receipt: Z REPORTS " + Fiscal.ZReports, "Receipt: GRAND TOTAL " + Money(Fiscal.GrandTotal) });
            }
        }

        /// <summary>
        /// The two dates are only checked for order and printed. The figure shown is always the
        /// grand total, not totals limited to the period.
        /// </summary>
        public void PrintPeriodicTotalsReport(DateTime date1, DateTime date2)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (date2 < date1) throw Extended("The period ends before it starts.", ExtendedBadDate);
                Print(new[] { "Receipt: PERIODIC TOTALS " + date1.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " - " + date2.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), "Receipt: GRAND TOTAL " + Money(Fiscal.GrandTotal) });
            }
        }

        /// <summary>
        /// This always prints that no power loss was recorded, because the simulated fiscal memory
        /// keeps no power-loss records.
        /// </summary>
        public void PrintPowerLossReport()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Print(new[] { "Receipt: POWER LOSS REPORT", "Receipt: NO POWER LOSS RECORDED" });
            }
        }

        #endregion

        #region Non-fiscal, documents, fixed output, item list, slip, training

        public void BeginNonFiscal()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.State = FiscalPrinterState.NonFiscal;
                Print(new[] { "Receipt: NON FISCAL" });
            }
        }

        public void PrintNormal(FiscalPrinterStations station, string data)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.NonFiscal);
                string prefix = station == FiscalPrinterStations.Slip ? "Slip: " : "Receipt: ";
                Print((data ?? "").TrimEnd('\n', '\r').Split('\n').Select(l => prefix + l.TrimEnd('\r')));
            }
        }

        public void EndNonFiscal()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.NonFiscal);
                Fiscal.NonFiscalReceipts++;
                Fiscal.State = FiscalPrinterState.Monitor;
                Print(new[] { "Receipt: END OF NON FISCAL" });
            }
        }

        public void BeginFiscalDocument(int documentAmount)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.State = FiscalPrinterState.FiscalDocument;
                Fiscal.DayOpened = true;
                Print(new[] { "Slip: FISCAL DOCUMENT " + (Fiscal.FiscalDocuments + 1) + " " + Money(documentAmount) });
            }
        }

        public void PrintFiscalDocumentLine(string documentLine)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalDocument);
                Print(new[] { "Slip: " + documentLine });
            }
        }

        public void EndFiscalDocument()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FiscalDocument);
                Fiscal.FiscalDocuments++;
                Fiscal.State = FiscalPrinterState.Monitor;
                Print(new[] { "Slip: END OF FISCAL DOCUMENT " + Fiscal.FiscalDocuments });
            }
        }

        public void BeginFixedOutput(FiscalReceiptStation station, int documentType)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.State = FiscalPrinterState.FixedOutput;
                Fiscal.FixedStation = station == FiscalReceiptStation.Slip ? "Slip: " : "Receipt: ";
                Print(new[] { Fiscal.FixedStation + "DOCUMENT TYPE " + documentType });
            }
        }

        public void PrintFixedOutput(int documentType, int lineNumber, string data)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FixedOutput);
                Print(new[] { Fiscal.FixedStation + lineNumber + " " + data });
            }
        }

        public void EndFixedOutput()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.FixedOutput);
                Fiscal.State = FiscalPrinterState.Monitor;
                Print(new[] { Fiscal.FixedStation + "END OF DOCUMENT" });
            }
        }

        public void BeginItemList(int vatId)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                VerifyVat(vatId);
                Fiscal.State = FiscalPrinterState.ItemList;
                Print(new[] { "Receipt: ITEM LIST VAT " + vatId });
            }
        }

        public void VerifyItem(string itemName, int vatId)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.ItemList);
                VerifyVat(vatId);
                Print(new[] { "Receipt: " + Fit(itemName, DescriptionLength) + " VAT " + vatId });
            }
        }

        public void EndItemList()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.ItemList);
                Fiscal.State = FiscalPrinterState.Monitor;
                Print(new[] { "Receipt: END OF ITEM LIST" });
            }
        }

        /// <summary>
        /// The timeout is ignored: the slip counts as inserted at once and the call never times
        /// out, whereas UnifiedPOS BeginInsertion waits up to timeout milliseconds for a document
        /// and can fail with a timeout.
        /// </summary>
        public void BeginInsertion(int timeout)
        {
            VerifyEnabled();
            WriteOutput("Slip: [inserted]");
        }

        /// <summary>
        /// This only checks that the device is enabled, so it never reports a missing slip. The
        /// same holds for EndRemoval.
        /// </summary>
        public void EndInsertion()
        {
            VerifyEnabled();
        }

        /// <summary>
        /// As with BeginInsertion, the timeout is ignored and removal counts as done at once.
        /// </summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            WriteOutput("Slip: [removed]");
        }

        public void EndRemoval()
        {
            VerifyEnabled();
        }

        public void BeginTraining()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (Fiscal.Training) throw new PosControlException("Training mode is already on.", ErrorCode.Illegal);
                Fiscal.Training = true;
            }
        }

        public void EndTraining()
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (!Fiscal.Training) throw new PosControlException("Training mode is off.", ErrorCode.Illegal);
                Fiscal.Training = false;
            }
        }

        #endregion

        #region Setup, queries, errors

        /// <summary>
        /// Nothing is cleared, because no error state is kept here: ErrorLevel is fixed at None.
        /// </summary>
        public void ClearError()
        {
            VerifyEnabled();
        }

        /// <summary>Abandons whatever document is open (a receipt counts as voided) and returns to Monitor.</summary>
        public void ResetPrinter()
        {
            lock (Sync)
            {
                VerifyEnabled();
                if (Fiscal.State == FiscalPrinterState.FiscalReceipt || Fiscal.State == FiscalPrinterState.FiscalReceiptTotal || Fiscal.State == FiscalPrinterState.FiscalReceiptEnding)
                {
                    Fiscal.VoidedReceipts++;
                    Fiscal.ReceiptTotalizers.Clear();
                    Print(new[] { "Receipt: RECEIPT VOIDED BY RESET" });
                    Fiscal.Receipt = null;
                }
                Fiscal.State = FiscalPrinterState.Monitor;
            }
        }

        public void SetCurrency(FiscalCurrency newCurrency)
        {
            lock (Sync)
            {
                VerifyDayClosed();
                Fiscal.Currency = newCurrency;
            }
        }

        public void SetDate(DateTime date)
        {
            lock (Sync)
            {
                VerifyDayClosed();
                Fiscal.Clock = date - DateTime.Now;
            }
        }

        public DateTime GetDate()
        {
            VerifyEnabled();
            lock (Sync) { return DateTime.Now + Fiscal.Clock; }
        }

        public void SetHeaderLine(int lineNumber, string text, bool doubleWidth)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (lineNumber < 1 || lineNumber > HeaderLines) throw new PosControlException("No header line " + lineNumber, ErrorCode.Illegal);
                Fiscal.Header[lineNumber - 1] = Fit(text, doubleWidth ? LineLength / 2 : LineLength);
            }
        }

        public void SetTrailerLine(int lineNumber, string text, bool doubleWidth)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                if (lineNumber < 1 || lineNumber > TrailerLines) throw new PosControlException("No trailer line " + lineNumber, ErrorCode.Illegal);
                Fiscal.Trailer[lineNumber - 1] = Fit(text, doubleWidth ? LineLength / 2 : LineLength);
            }
        }

        public void SetPosId(string posId, string cashierId)
        {
            lock (Sync)
            {
                VerifyState(FiscalPrinterState.Monitor);
                Fiscal.PosId = posId ?? "";
                Fiscal.CashierId = cashierId ?? "";
            }
        }

        public void SetStoreFiscalId(string id)
        {
            lock (Sync)
            {
                VerifyDayClosed();
                Fiscal.StoreFiscalId = id ?? "";
            }
        }

        /// <summary>Keeps a VAT rate (percent) to be stored by SetVatTable.</summary>
        public void SetVatValue(int vatId, string vatValue)
        {
            decimal rate;
            lock (Sync)
            {
                VerifyDayClosed();
                if (vatId < 1 || vatId > VatRates) throw Extended("No VAT ID " + vatId, ExtendedBadVat);
                if (!decimal.TryParse(vatValue, NumberStyles.Number, CultureInfo.InvariantCulture, out rate) || rate < 0) throw Extended("Bad VAT value " + vatValue, ExtendedBadVat);
                Fiscal.PendingVat[vatId] = rate;
            }
        }

        public void SetVatTable()
        {
            lock (Sync)
            {
                VerifyDayClosed();
                foreach (KeyValuePair<int, decimal> vat in Fiscal.PendingVat) Fiscal.Vat[vat.Key] = vat.Value;
                Fiscal.PendingVat.Clear();
            }
        }

        /// <summary>The rate of a VAT ID in hundredths of a percent.</summary>
        public int GetVatEntry(int vatId, int optArgs)
        {
            // The optArgs argument is ignored. The rate comes only from the simulated VAT table,
            // which SetVatTable fills from the values kept by SetVatValue.
            lock (Sync)
            {
                VerifyEnabled();
                VerifyVat(vatId);
                return (int)(Fiscal.Vat[vatId] * 100);
            }
        }

        /// <summary>
        /// The optArgs argument is ignored, and any data item without its own case gives "0"
        /// instead of a value read from a device.
        /// </summary>
        public FiscalDataItem GetData(FiscalData dataItem, int optArgs)
        {
            lock (Sync)
            {
                VerifyEnabled();
                switch (dataItem)
                {
                    case FiscalData.CurrentTotal: return Amount(Fiscal.Total);
                    case FiscalData.DailyTotal: return Amount(Fiscal.DailyTotal);
                    case FiscalData.GrandTotal: return Amount(Fiscal.GrandTotal);
                    case FiscalData.NotPaid: return Amount(Fiscal.NotPaid);
                    case FiscalData.Refund: return Amount(DayTotal(FiscalTotalizer.Refund, null));
                    case FiscalData.RefundVoid: return Amount(DayTotal(FiscalTotalizer.RefundVoid, null));
                    case FiscalData.Tender: return Amount(Fiscal.Paid);
                    case FiscalData.ReceiptNumber: return Count(Fiscal.ReceiptNumber);
                    case FiscalData.FiscalReceipt: return Count(Fiscal.FiscalReceipts);
                    case FiscalData.FiscalReceiptVoid: case FiscalData.NumberOfVoidedReceipts: return Count(Fiscal.VoidedReceipts);
                    case FiscalData.NonFiscalReceipt: return Count(Fiscal.NonFiscalReceipts);
                    case FiscalData.FiscalDocument: return Count(Fiscal.FiscalDocuments);
                    case FiscalData.ZReport: return Count(Fiscal.ZReports);
                    case FiscalData.LineCount: return Count(Fiscal.Receipt == null ? 0 : Fiscal.Receipt.Count);
                    case FiscalData.DescriptionLength: return Count(DescriptionLength);
                    case FiscalData.PrinterId: return new FiscalDataItem("SIM-FISCAL-0001", 0);
                    case FiscalData.Firmware: return new FiscalDataItem("1.0.0", 0);
                    case FiscalData.NumberOfVatBlocks: return Count(Fiscal.Vat.Count);
                    case FiscalData.NumberOfHeaderBlocks: return Count(Fiscal.Header.Count(l => l != ""));
                    default: return Count(0);
                }
            }
        }

        /// <summary>A totalizer of the current receipt, the day or the grand total (TotalizerType),
        /// for one VAT ID or, with VAT ID 0, for all.</summary>
        public string GetTotalizer(int vatId, FiscalTotalizer optArgs)
        {
            lock (Sync)
            {
                VerifyEnabled();
                if (vatId != 0) VerifyVat(vatId);
                decimal value;
                switch (totalizerType)
                {
                    case FiscalTotalizerType.Receipt:
                    case FiscalTotalizerType.Document:
                        value = Sum(Fiscal.ReceiptTotalizers, optArgs, vatId);
                        break;
                    case FiscalTotalizerType.Grand:
                        if (optArgs != FiscalTotalizer.Gross && optArgs != FiscalTotalizer.Net) throw new PosControlException("Only Gross and Net have grand totals.", ErrorCode.Illegal);
                        value = Fiscal.GrandTotal;
                        break;
                    default:
                        value = DayTotal(optArgs, vatId);
                        break;
                }
                return Money(value);
            }
        }

        #endregion

        #region Helpers

        private void VerifyMonitor()
        {
            lock (Sync) { VerifyState(FiscalPrinterState.Monitor); }
        }

        private void VerifyState(params FiscalPrinterState[] states)
        {
            VerifyEnabled();
            if (!states.Contains(Fiscal.State)) throw Extended("The printer is in state " + Fiscal.State + ".", ExtendedWrongState);
        }

        private void VerifyDayClosed()
        {
            VerifyState(FiscalPrinterState.Monitor);
            if (Fiscal.DayOpened) throw Extended("The fiscal day is open: a Z report is needed first.", ExtendedDayEndRequired);
        }

        private void VerifyItem(FiscalPrinterState state, string description, decimal amount, int vatInfo)
        {
            VerifyState(state);
            VerifyVat(vatInfo);
            if (amount < 0) throw Extended("Negative amount.", ExtendedBadItemAmount);
        }

        private void VerifyVat(int vatId)
        {
            if (!Fiscal.Vat.ContainsKey(vatId)) throw Extended("No VAT ID " + vatId, ExtendedBadVat);
        }

        private static PosControlException Extended(string message, int extended)
        {
            return new PosControlException(message, ErrorCode.Extended, extended);
        }

        /// <summary>Price of an item line: the price, or quantity (thousandths) times the unit price when no price is given.</summary>
        private static decimal Item(decimal price, int quantity, decimal unitPrice)
        {
            return price != 0 || quantity == 0 ? price : decimal.Round(quantity * unitPrice / 1000, 2);
        }

        /// <summary>A void or refund line: books sign times the item's amount on the totalizer.</summary>
        private void Correction(FiscalTotalizer totalizer, string label, int sign, string description, decimal amount, int quantity, int vatInfo, decimal unitAmount)
        {
            lock (Sync)
            {
                VerifyItem(FiscalPrinterState.FiscalReceipt, description, amount, vatInfo);
                decimal value = sign * Item(amount, quantity, unitAmount);
                Add(totalizer, vatInfo, value);
                Print(new[] { ItemLine(label + description, value, vatInfo) });
            }
        }

        private static decimal Adjustment(FiscalAdjustment type, decimal amount, decimal basis)
        {
            switch (type)
            {
                case FiscalAdjustment.AmountSurcharge: return amount;
                case FiscalAdjustment.PercentageDiscount: case FiscalAdjustment.CouponPercentageDiscount: return -decimal.Round(basis * amount / 100, 2);
                case FiscalAdjustment.PercentageSurcharge: return decimal.Round(basis * amount / 100, 2);
                default: return -amount;
            }
        }

        /// <summary>Books an amount on the current receipt, its totalizer and its VAT.</summary>
        private static void Add(FiscalTotalizer totalizer, int vatId, decimal amount)
        {
            Fiscal.Total += amount;
            Book(totalizer, vatId, amount);
            if (totalizer != FiscalTotalizer.NotPaid)
            {
                Book(FiscalTotalizer.Gross, vatId, amount > 0 ? amount : 0);
                Book(FiscalTotalizer.Net, vatId, amount);
                decimal rate;
                if (vatId != 0 && Fiscal.Vat.TryGetValue(vatId, out rate)) Book(FiscalTotalizer.Vat, vatId, decimal.Round(amount * rate / (100 + rate), 2));
            }
        }

        private static void Book(FiscalTotalizer totalizer, int vatId, decimal amount)
        {
            string key = totalizer + "/" + vatId;
            decimal value;
            Fiscal.ReceiptTotalizers.TryGetValue(key, out value);
            Fiscal.ReceiptTotalizers[key] = value + amount;
        }

        private static decimal Sum(Dictionary<string, decimal> totalizers, FiscalTotalizer totalizer, int? vatId)
        {
            return totalizers.Where(t => t.Key.StartsWith(totalizer + "/") && (vatId == null || vatId == 0 || t.Key == totalizer + "/" + vatId)).Sum(t => t.Value);
        }

        private static decimal DayTotal(FiscalTotalizer totalizer, int? vatId)
        {
            return Sum(Fiscal.DayTotalizers, totalizer, vatId);
        }

        private void Pay(decimal payment, string description)
        {
            Fiscal.Paid += payment;
            List<string> lines = new List<string> { "Receipt: TOTAL " + Money(Fiscal.Total), "Receipt: " + Fit(description, DescriptionLength) + " " + Money(payment) };
            if (Fiscal.Paid >= Fiscal.Total)
            {
                lines.Add("Receipt: " + (changeDue != "" ? changeDue : "CHANGE") + " " + Money(Fiscal.Paid - Fiscal.Total));
                Fiscal.State = FiscalPrinterState.FiscalReceiptEnding;
            }
            else
            {
                Fiscal.State = FiscalPrinterState.FiscalReceiptTotal;
            }
            Print(lines);
        }

        private IEnumerable<string> PrePost(string line, int quantity, decimal unitPrice, string unitName)
        {
            List<string> lines = new List<string>();
            if (preLine != "") lines.Add("Receipt: " + preLine);
            if (quantity != 0 && unitPrice != 0) lines.Add("Receipt: " + (quantity / 1000m).ToString("0.###", CultureInfo.InvariantCulture) + " " + unitName + " x " + Money(unitPrice));
            lines.Add(line);
            if (postLine != "") lines.Add("Receipt: " + postLine);
            preLine = postLine = "";
            return lines;
        }

        private string ItemLine(string description, decimal amount, int vatId)
        {
            return "Receipt: " + Fit(description, DescriptionLength) + " " + Money(amount) + " " + (char)('A' + vatId - 1);
        }

        private static IEnumerable<string> HeaderText()
        {
            return Fiscal.Header.Where(l => l != "").Select(l => "Receipt: " + l)
                .Concat(new[] { "Receipt: STORE " + Fiscal.StoreFiscalId });
        }

        private List<string> Report(string title)
        {
            List<string> lines = new List<string> { "Receipt: " + title + " " + GetDate().ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) };
            foreach (int vatId in Fiscal.Vat.Keys.OrderBy(k => k))
            {
                lines.Add("Receipt: VAT " + (char)('A' + vatId - 1) + " " + Fiscal.Vat[vatId].ToString("0.00", CultureInfo.InvariantCulture) + "% TOTAL " + Money(DayTotal(FiscalTotalizer.Net, vatId)) + " OF WHICH VAT " + Money(DayTotal(FiscalTotalizer.Vat, vatId)));
            }
            lines.Add("Receipt: RECEIPTS " + Fiscal.FiscalReceipts + " VOIDED " + Fiscal.VoidedReceipts);
            lines.Add("Receipt: DAILY TOTAL " + Money(Fiscal.DailyTotal));
            lines.Add("Receipt: GRAND TOTAL " + Money(Fiscal.GrandTotal));
            return lines;
        }

        /// <summary>Prints the lines (queued in AsyncMode) and keeps those of a fiscal receipt for a duplicate.</summary>
        private void Print(IEnumerable<string> lines)
        {
            List<string> text = lines.ToList();
            if (Fiscal.Receipt != null) Fiscal.Receipt.AddRange(text);
            RunOutput(() => { foreach (string line in text) WriteOutput(line); });
        }

        private static string Fit(string text, int length)
        {
            text = text ?? "";
            return text.Length > length ? text.Substring(0, length) : text;
        }

        private static string Money(decimal amount)
        {
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static FiscalDataItem Amount(decimal amount)
        {
            return new FiscalDataItem(Money(amount), 0);
        }

        private static FiscalDataItem Count(int count)
        {
            return new FiscalDataItem(count.ToString(CultureInfo.InvariantCulture), 0);
        }

        /// <summary>What the printer keeps in its fiscal memory.</summary>
        private class Memory
        {
            public FiscalPrinterState State = FiscalPrinterState.Monitor;
            public bool DayOpened, Training, Voided;
            public decimal Total, Paid, NotPaid, LastItem, DailyTotal, GrandTotal;
            public int ReceiptNumber, FiscalReceipts, VoidedReceipts, NonFiscalReceipts, FiscalDocuments, ZReports;
            public List<string> Receipt, LastReceipt;
            public string FixedStation = "Receipt: ";
            public string PosId = "1", CashierId = "1", StoreFiscalId = "SIM0000001";
            public FiscalCurrency Currency = FiscalCurrency.Euro;
            public TimeSpan Clock = TimeSpan.Zero;
            public readonly string[] Header = { "WS-POS SIMULATED STORE", "", "", "" };
            public readonly string[] Trailer = { "THANK YOU", "" };
            public readonly Dictionary<int, decimal> Vat = new Dictionary<int, decimal> { { 1, 22m }, { 2, 10m }, { 3, 4m }, { 4, 0m } };
            public readonly Dictionary<int, decimal> PendingVat = new Dictionary<int, decimal>();
            public readonly Dictionary<string, decimal> ReceiptTotalizers = new Dictionary<string, decimal>();
            public readonly Dictionary<string, decimal> DayTotalizers = new Dictionary<string, decimal>();
        }

        #endregion
    }
}
