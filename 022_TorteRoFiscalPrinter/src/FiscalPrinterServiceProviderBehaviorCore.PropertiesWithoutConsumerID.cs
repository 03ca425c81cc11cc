/*
 * Implements the UnifiedPOS FiscalPrinter V1_3 contract's properties by forwarding every get and
 * set to the device that ConcretizationDevice derives from the current session context. Each
 * accessor passes RunShared a label string and a lambda. Each getter seeds a local with a fallback
 * value, lets the lambda overwrite it from the device, and then returns it, so nothing is cached
 * and every read reaches the device again. Bool, int and string values pass straight through,
 * while ActualCurrency, ContractorID and DateType are translated between the V1_3 enums and the
 * Microsoft.PointOfService enums through the Convert indexer.
 */
using System;
using System.ServiceModel;
using Microsoft.PointOfService;
using UnifiedPOS.FiscalPrinter.V1_3;
using TorteRo.Common;

namespace TorteRo.FiscalPrinter
{
    public partial class FiscalPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.FiscalPrinter.V1_3.FiscalPrinter, IDisposable
    {
        #region Things to always do

        /// <summary>
        /// AsyncMode is read-write. The getter and the setter each make their own RunShared call,
        /// so reading and then writing it means two separate device accesses that share no state
        /// beyond the device itself.
        /// </summary>
        public bool AsyncMode
        {                                    
            // The lambda captures the local value, and only its execution inside RunShared
            // replaces the false seed with the device's setting. Whatever the local holds when
            // RunShared returns is what the caller receives, so if the lambda never runs, the
            // caller gets false.
            get { bool value = false; this.RunShared("Get.AsyncMode", sessionContext => { value = ConcretizationDevice(sessionContext.Device).AsyncMode; }); return value; }
            // The lambda captures the incoming value and copies it into a local before writing it
            // to the device. The write happens only when RunShared invokes the lambda against the
            // session's device; this accessor does no validation or translation of its own.
            set { this.RunShared("Get.AsyncMode", sessionContext => { var AsyncMode = value; ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode; }); }
        }

        public int AmountDecimalPlaces
        {                                    
            // A count of decimal places cannot be negative, so the -1 seed is out of range for a
            // real reading. A returned -1 therefore signals that the lambda did not assign a
            // device value.
            get { int value = -1; this.RunShared("Get.AmountDecimalPlaces", sessionContext => { value = ConcretizationDevice(sessionContext.Device).AmountDecimalPlaces; }); return value; }
        }

        public int OutputID
        {                                    
            // Bridges the contract's OutputID to the device's OutputId member. It uses the same -1
            // seed as the other int getters, so -1 again marks a read that never reached the
            // device.
            get { int value = -1; this.RunShared("Get.OutputID", sessionContext => { value = ConcretizationDevice(sessionContext.Device).OutputId; }); return value; }
        }

        public bool CapAdditionalHeader
        {                                    
            // Capability getters like this one seed false. A caller therefore sees the capability
            // as absent whenever the lambda leaves the local untouched, and cannot tell that apart
            // from a device that truly lacks the feature.
            get { bool value = false; this.RunShared("Get.CapAdditionalHeader", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapAdditionalHeader; }); return value; }
        }

        public bool CapAdditionalLines
        {                                    
            get { bool value = false; this.RunShared("Get.CapAdditionalLines", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapAdditionalLines; }); return value; }
        }

        public bool CapAdditionalTrailer
        {                                    
            get { bool value = false; this.RunShared("Get.CapAdditionalTrailer", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapAdditionalTrailer; }); return value; }
        }

        public bool CapAmountAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapAmountAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapAmountAdjustment; }); return value; }
        }

        public bool CapChangeDue
        {                                    
            get { bool value = false; this.RunShared("Get.CapChangeDue", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapChangeDue; }); return value; }
        }

        public bool CapCheckTotal
        {                                    
            // Only the capability flag is read here. The CheckTotal property further down reads
            // and writes the setting itself; both reach the same device, but through separate
            // RunShared calls.
            get { bool value = false; this.RunShared("Get.CapCheckTotal", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapCheckTotal; }); return value; }
        }

        public bool CapCoverSensor
        {                                    
            get { bool value = false; this.RunShared("Get.CapCoverSensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapCoverSensor; }); return value; }
        }

        public bool CapDoubleWidth
        {                                    
            get { bool value = false; this.RunShared("Get.CapDoubleWidth", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapDoubleWidth; }); return value; }
        }

        public bool CapDuplicateReceipt
        {                                    
            get { bool value = false; this.RunShared("Get.CapDuplicateReceipt", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapDuplicateReceipt; }); return value; }
        }

        public bool CapEmptyReceiptIsVoidable
        {                                    
            get { bool value = false; this.RunShared("Get.CapEmptyReceiptIsVoidable", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapEmptyReceiptIsVoidable; }); return value; }
        }

        public bool CapFiscalReceiptStation
        {                                    
            get { bool value = false; this.RunShared("Get.CapFiscalReceiptStation", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapFiscalReceiptStation; }); return value; }
        }

        public bool CapFiscalReceiptType
        {                                    
            get { bool value = false; this.RunShared("Get.CapFiscalReceiptType", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapFiscalReceiptType; }); return value; }
        }

        public bool CapFixedOutput
        {                                    
            get { bool value = false; this.RunShared("Get.CapFixedOutput", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapFixedOutput; }); return value; }
        }

        public bool CapHasVatTable
        {                                    
            // Reports only whether a VAT table exists on the device. Whether it can be written is
            // a separate capability read by CapSetVatTable, in a separate call.
            get { bool value = false; this.RunShared("Get.CapHasVatTable", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapHasVatTable; }); return value; }
        }

        public bool CapIndependentHeader
        {                                    
            get { bool value = false; this.RunShared("Get.CapIndependentHeader", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapIndependentHeader; }); return value; }
        }

        public bool CapItemList
        {                                    
            get { bool value = false; this.RunShared("Get.CapItemList", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapItemList; }); return value; }
        }

        public bool CapJrnEmptySensor
        {                                    
            // The journal sensor and presence capabilities are read independently. Querying all
            // three means three RunShared calls, and each value reflects the device at the moment
            // of its own call.
            get { bool value = false; this.RunShared("Get.CapJrnEmptySensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapJrnEmptySensor; }); return value; }
        }

        public bool CapJrnNearEndSensor
        {                                    
            get { bool value = false; this.RunShared("Get.CapJrnNearEndSensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapJrnNearEndSensor; }); return value; }
        }

        public bool CapJrnPresent
        {                                    
            get { bool value = false; this.RunShared("Get.CapJrnPresent", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapJrnPresent; }); return value; }
        }

        public bool CapMultiContractor
        {                                    
            get { bool value = false; this.RunShared("Get.CapMultiContractor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapMultiContractor; }); return value; }
        }

        public bool CapNonFiscalMode
        {                                    
            get { bool value = false; this.RunShared("Get.CapNonFiscalMode", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapNonFiscalMode; }); return value; }
        }

        public bool CapOnlyVoidLastItem
        {                                    
            get { bool value = false; this.RunShared("Get.CapOnlyVoidLastItem", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapOnlyVoidLastItem; }); return value; }
        }

        public bool CapOrderAdjustmentFirst
        {                                    
            get { bool value = false; this.RunShared("Get.CapOrderAdjustmentFirst", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapOrderAdjustmentFirst; }); return value; }
        }

        public bool CapPackageAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapPackageAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPackageAdjustment; }); return value; }
        }

        public bool CapPercentAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapPercentAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPercentAdjustment; }); return value; }
        }

        public bool CapPositiveAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapPositiveAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPositiveAdjustment; }); return value; }
        }

        public bool CapPositiveSubtotalAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapPositiveSubtotalAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPositiveSubtotalAdjustment; }); return value; }
        }

        public bool CapPostPreLine
        {                                    
            get { bool value = false; this.RunShared("Get.CapPostPreLine", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPostPreLine; }); return value; }
        }

        public bool CapPowerLossReport
        {                                    
            get { bool value = false; this.RunShared("Get.CapPowerLossReport", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPowerLossReport; }); return value; }
        }

        public bool CapPredefinedPaymentLines
        {                                    
            get { bool value = false; this.RunShared("Get.CapPredefinedPaymentLines", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapPredefinedPaymentLines; }); return value; }
        }

        public bool CapReceiptNotPaid
        {                                    
            get { bool value = false; this.RunShared("Get.CapReceiptNotPaid", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapReceiptNotPaid; }); return value; }
        }

        public bool CapRecEmptySensor
        {                                    
            // The receipt station capabilities follow the same per-call pattern as the journal
            // ones. No combined or cached snapshot of station capabilities is kept here.
            get { bool value = false; this.RunShared("Get.CapRecEmptySensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapRecEmptySensor; }); return value; }
        }

        public bool CapRecNearEndSensor
        {                                    
            get { bool value = false; this.RunShared("Get.CapRecNearEndSensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapRecNearEndSensor; }); return value; }
        }

        public bool CapRecPresent
        {                                    
            get { bool value = false; this.RunShared("Get.CapRecPresent", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapRecPresent; }); return value; }
        }

        public bool CapRemainingFiscalMemory
        {                                    
            get { bool value = false; this.RunShared("Get.CapRemainingFiscalMemory", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapRemainingFiscalMemory; }); return value; }
        }

        public bool CapReservedWord
        {                                    
            get { bool value = false; this.RunShared("Get.CapReservedWord", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapReservedWord; }); return value; }
        }

        public bool CapSetCurrency
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetCurrency", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetCurrency; }); return value; }
        }

        public bool CapSetHeader
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetHeader", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetHeader; }); return value; }
        }

        public bool CapSetPosId
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetPosId", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetPosId; }); return value; }
        }

        public bool CapSetStoreFiscalId
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetStoreFiscalId", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetStoreFiscalId; }); return value; }
        }

        public bool CapSetTrailer
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetTrailer", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetTrailer; }); return value; }
        }

        public bool CapSetVatTable
        {                                    
            get { bool value = false; this.RunShared("Get.CapSetVatTable", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSetVatTable; }); return value; }
        }

        public bool CapSlpEmptySensor
        {                                    
            // The slip station capabilities are likewise fetched one flag per call, with false
            // returned when the lambda does not assign.
            get { bool value = false; this.RunShared("Get.CapSlpEmptySensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpEmptySensor; }); return value; }
        }

        public bool CapSlpFiscalDocument
        {                                    
            get { bool value = false; this.RunShared("Get.CapSlpFiscalDocument", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpFiscalDocument; }); return value; }
        }

        public bool CapSlpFullSlip
        {                                    
            get { bool value = false; this.RunShared("Get.CapSlpFullSlip", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpFullSlip; }); return value; }
        }

        public bool CapSlpNearEndSensor
        {                                    
            get { bool value = false; this.RunShared("Get.CapSlpNearEndSensor", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpNearEndSensor; }); return value; }
        }

        public bool CapSlpPresent
        {                                    
            get { bool value = false; this.RunShared("Get.CapSlpPresent", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpPresent; }); return value; }
        }

        public bool CapSlpValidation
        {                                    
            get { bool value = false; this.RunShared("Get.CapSlpValidation", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSlpValidation; }); return value; }
        }

        public bool CapSubAmountAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapSubAmountAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSubAmountAdjustment; }); return value; }
        }

        public bool CapSubPercentAdjustment
        {                                    
            get { bool value = false; this.RunShared("Get.CapSubPercentAdjustment", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSubPercentAdjustment; }); return value; }
        }

        public bool CapSubtotal
        {                                    
            get { bool value = false; this.RunShared("Get.CapSubtotal", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapSubtotal; }); return value; }
        }

        public bool CapTotalizerType
        {                                    
            get { bool value = false; this.RunShared("Get.CapTotalizerType", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapTotalizerType; }); return value; }
        }

        public bool CapTrainingMode
        {                                    
            get { bool value = false; this.RunShared("Get.CapTrainingMode", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapTrainingMode; }); return value; }
        }

        public bool CapValidateJournal
        {                                    
            get { bool value = false; this.RunShared("Get.CapValidateJournal", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapValidateJournal; }); return value; }
        }

        public bool CapXReport
        {                                    
            get { bool value = false; this.RunShared("Get.CapXReport", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CapXReport; }); return value; }
        }

        public UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency ActualCurrency
        {                                    
            // The device's currency is boxed as Enum so it can key the Convert indexer. The result
            // is then unboxed through object to the V1_3 FiscalCurrency. That unboxing throws
            // InvalidCastException unless Convert returns a compatible boxed value. The seed
            // default(FiscalCurrency) is that enum's zero value, which is returned if the lambda
            // never assigns. The property is read-only here.
            get { var value = default(UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency); this.RunShared("Get.ActualCurrency", sessionContext => { value = (UnifiedPOS.FiscalPrinter.V1_3.FiscalCurrency)(object)Convert[(Enum)ConcretizationDevice(sessionContext.Device).ActualCurrency]; }); return value; }
        }

        public string AdditionalHeader
        {                                    
            // String getters seed null, so a caller receives null if the lambda does not assign.
            // An empty or non-empty string from the device is returned exactly as the device gives
            // it.
            get { string value = null; this.RunShared("Get.AdditionalHeader", sessionContext => { value = ConcretizationDevice(sessionContext.Device).AdditionalHeader; }); return value; }
            // The string, including null, is handed to the device without trimming, length checks
            // or other changes. Any limits on header text are left to the device.
            set { this.RunShared("Get.AdditionalHeader", sessionContext => { var AdditionalHeader = value; ConcretizationDevice(sessionContext.Device).AdditionalHeader = AdditionalHeader; }); }
        }

        public string AdditionalTrailer
        {                                    
            get { string value = null; this.RunShared("Get.AdditionalTrailer", sessionContext => { value = ConcretizationDevice(sessionContext.Device).AdditionalTrailer; }); return value; }
            // The trailer setter mirrors the header setter: the value is written straight through
            // to the device inside RunShared.
            set { this.RunShared("Get.AdditionalTrailer", sessionContext => { var AdditionalTrailer = value; ConcretizationDevice(sessionContext.Device).AdditionalTrailer = AdditionalTrailer; }); }
        }

        public string ChangeDue
        {                                    
            // ChangeDue is a string on both the contract and the device, so no conversion is
            // involved in either direction.
            get { string value = null; this.RunShared("Get.ChangeDue", sessionContext => { value = ConcretizationDevice(sessionContext.Device).ChangeDue; }); return value; }
            set { this.RunShared("Get.ChangeDue", sessionContext => { var ChangeDue = value; ConcretizationDevice(sessionContext.Device).ChangeDue = ChangeDue; }); }
        }

        public bool CheckTotal
        {                                    
            get { bool value = false; this.RunShared("Get.CheckTotal", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CheckTotal; }); return value; }
            // Writes the CheckTotal setting straight to the device as a bool. The matching
            // capability is exposed separately by CapCheckTotal.
            set { this.RunShared("Get.CheckTotal", sessionContext => { var CheckTotal = value; ConcretizationDevice(sessionContext.Device).CheckTotal = CheckTotal; }); }
        }

        public UnifiedPOS.FiscalPrinter.V1_3.FiscalContractorID ContractorID
        {                                    
            // Translates the device's FiscalContractorId into the V1_3 FiscalContractorID by
            // boxing it as Enum, looking it up in Convert, and unboxing the result. The seed is
            // the V1_3 enum's zero value.
            get { var value = default(UnifiedPOS.FiscalPrinter.V1_3.FiscalContractorID); this.RunShared("Get.ContractorID", sessionContext => { value = (UnifiedPOS.FiscalPrinter.V1_3.FiscalContractorID)(object)Convert[(Enum)ConcretizationDevice(sessionContext.Device).ContractorId]; }); return value; }
            // This runs the translation in the opposite direction: the V1_3 value is boxed as
            // Enum, looked up in the same Convert indexer, and unboxed to
            // Microsoft.PointOfService.FiscalContractorId before being assigned. Convert is keyed
            // by whichever enum is being translated, so it serves both directions. The unboxing
            // throws InvalidCastException if the lookup yields an incompatible type.
            set { this.RunShared("Get.ContractorID", sessionContext => { var ContractorID = value; ConcretizationDevice(sessionContext.Device).ContractorId = (Microsoft.PointOfService.FiscalContractorId)(object)Convert[(Enum)ContractorID]; }); }
        }

        public int CountryCode
        {                                    
            // Unlike the enum-typed properties, the device's CountryCode is cast directly to int
            // rather than translated through Convert, so the caller gets its raw numeric value.
            // The seed is default(int), which is 0 rather than the -1 used by the other int
            // getters. A 0 result is therefore indistinguishable from a read that never assigned.
            get { var value = default(int); this.RunShared("Get.CountryCode", sessionContext => { value = (int)ConcretizationDevice(sessionContext.Device).CountryCode; }); return value; }
        }

        public bool CoverOpen
        {                                    
            // CoverOpen is live device status rather than a capability. Each read fetches the
            // current state, so two reads can differ if the cover is opened or closed in between.
            get { bool value = false; this.RunShared("Get.CoverOpen", sessionContext => { value = ConcretizationDevice(sessionContext.Device).CoverOpen; }); return value; }
        }

        public UnifiedPOS.FiscalPrinter.V1_3.FiscalDateType DateType
        {                                    
            // Maps the device's FiscalDateType to the V1_3 enum through Convert. It uses the same
            // box, lookup and unbox sequence as ActualCurrency, with the V1_3 enum's zero value as
            // the fallback.
            get { var value = default(UnifiedPOS.FiscalPrinter.V1_3.FiscalDateType); this.RunShared("Get.DateType", sessionContext => { value = (UnifiedPOS.FiscalPrinter.V1_3.FiscalDateType)(object)Convert[(Enum)ConcretizationDevice(sessionContext.Device).DateType]; }); return value; }
            // The chosen V1_3 DateType is translated through Convert to the
            // Microsoft.PointOfService FiscalDateType and assigned to the device. Which date the
            // device then reports is decided on the device side, not here.
            set { this.RunShared("Get.DateType", sessionContext => { var DateType = value; ConcretizationDevice(sessionContext.Device).DateType = (Microsoft.PointOfService.FiscalDateType)(object)Convert[(Enum)DateType]; }); }
        }

        public bool DayOpened
        {                                    
            // DayOpened is status read fresh from the device on each call. False is returned both
            // when the day is not open and when the lambda does not assign.
            get { bool value = false; this.RunShared("Get.DayOpened", sessionContext => { value = ConcretizationDevice(sessionContext.Device).DayOpened; }); return value; }
        }

        public int DescriptionLength
        {                                    
            // The -1 seed sits outside any valid description length. A -1 result therefore marks a
            // read that did not reach the device, not a zero-length limit.
            get { int value = -1; this.RunShared("Get.DescriptionLength", sessionContext => { value = ConcretizationDevice(sessionContext.Device).DescriptionLength; }); return value; }
        }

        public bool DuplicateReceipt
        {                                    
            // This property is read-only here; only the get accessor is defined.
            // CapDuplicateReceipt is the separate getter that reports the matching capability.
            get { bool value = false; this.RunShared("Get.DuplicateReceipt", sessionContext => { value = ConcretizationDevice(sessionContext.Device).DuplicateReceipt; }); return value; }
        }
        #endregion
    }
}
