// Stand-in for POS for .NET's Scale (Microsoft.PointOfService.Scale) as a simulated device,
// "ScaleSimulator": it is not the real library and weighs nothing. While enabled, each line written
// to simulator/Scale.in is one stable weight in kilograms (for example "1.250"); the zero set by
// ZeroScale and TareWeight are taken off it. ReadWeight waits for the next weight (sync) or, in
// AsyncMode, delivers it as a DataEvent whose Status is the weight in grams (three implied
// decimals, as UnifiedPOS reports weights). With StatusNotify enabled each weight also updates
// ScaleLiveWeight and raises a StatusUpdateEvent. DisplayText appends the text to
// simulator/Scale.out. A line that is not a weight answers the read with a Failure error.
// Enum values follow the UnifiedPOS constants.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum WeightUnit { Gram = 1, Kilogram = 2, Ounce = 3, Pound = 4 }

    public enum StatusNotify { Disabled = 1, Enabled = 2 }

    public class PriceCalculation
    {
        public int WeightData { get; set; }

        public int Tare { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal UnitPriceX { get; set; }

        public int WeightUnitX { get; set; }

        public int WeightNumeratorX { get; set; }

        public int WeightDenominatorX { get; set; }

        public decimal Price { get; set; }
    }

    public class WeightTareInfo
    {
        public int WeightData { get; set; }

        public int Tare { get; set; }
    }

    public class Scale : PosCommon, ILegacyControlObject
    {
        // StatusUpdateEvent codes of UnifiedPOS (SCAL_SUE_*).
        private const int StableWeight = 11, WeightZero = 13, WeightOverweight = 14, WeightUnderZero = 16;
        private const decimal Capacity = 30m;
        private static readonly decimal[] GramsPerUnit = { 0m, 1m, 1000m, 28.349523125m, 453.59237m };

        private readonly object weighing = new object();
        private readonly Queue<decimal?> weights = new Queue<decimal?>();
        private bool asyncReadPending;
        private decimal lastGross, zero, liveWeight, tareWeight, unitPrice, salesPrice, unitPriceX;
        private int weightUnitX, weightNumeratorX, weightDenominatorX, priceCalculationMode;
        private StatusNotify statusNotify = StatusNotify.Disabled;
        private BinaryConversion binaryConversion;

        /// <summary>
        /// In POS for .NET, Scale is an abstract class that applications get from PosExplorer for a
        /// configured device. This stub is constructed directly and always simulates the same
        /// device.
        /// </summary>
        public Scale() : base("ScaleSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        /// <summary>
        /// Each Cap property here returns a constant. In the real class these are abstract members
        /// that report what the service object's device supports.
        /// </summary>
        public bool CapDisplay { get { VerifyOpen(); return true; } }

        public bool CapDisplayText { get { VerifyOpen(); return true; } }

        public bool CapPriceCalculating { get { VerifyOpen(); return true; } }

        public bool CapTareWeight { get { VerifyOpen(); return true; } }

        public bool CapZeroScale { get { VerifyOpen(); return true; } }

        public bool CapStatusUpdate { get { VerifyOpen(); return true; } }

        public bool CapReadLiveWeightWithTare { get { VerifyOpen(); return true; } }

        public bool CapSetUnitPriceWithWeightUnit { get { VerifyOpen(); return true; } }

        public bool CapFreezeValue { get { VerifyOpen(); return false; } }

        public bool CapSpecialTare { get { VerifyOpen(); return false; } }

        public bool CapTarePriority { get { VerifyOpen(); return false; } }

        /// <summary>
        /// MaxDisplayTextChars (20), MaximumWeight (30), MinimumWeight (0.02) and WeightUnit
        /// (kilograms) are fixed in this stub, whereas the real Scale reports them from the device.
        /// </summary>
        public int MaxDisplayTextChars { get { VerifyOpen(); return 20; } }

        public decimal MaximumWeight { get { VerifyOpen(); return Capacity; } }

        public decimal MinimumWeight { get { VerifyOpen(); return 0.02m; } }

        public WeightUnit WeightUnit { get { VerifyOpen(); return WeightUnit.Kilogram; } }

        public decimal SalesPrice { get { VerifyOpen(); return salesPrice; } }

        public decimal ScaleLiveWeight { get { VerifyOpen(); return liveWeight; } }

        public BinaryConversion BinaryConversion
        {
            get { VerifyOpen(); return binaryConversion; }
            set { VerifyOpen(); binaryConversion = value; }
        }

        public StatusNotify StatusNotify
        {
            get { VerifyOpen(); return statusNotify; }
            set
            {
                VerifyOpen();
                if (DeviceEnabled) throw new PosControlException("StatusNotify is set only while the device is disabled.", ErrorCode.Illegal);
                statusNotify = value;
            }
        }

        public decimal TareWeight
        {
            get { VerifyOpen(); return tareWeight; }
            set
            {
                VerifyOpen();
                if (value < 0 || value > MaximumWeight) throw new PosControlException("Tare out of range: " + value, ErrorCode.Illegal);
                tareWeight = value;
            }
        }

        public decimal UnitPrice
        {
            get { VerifyOpen(); return unitPrice; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Negative unit price.", ErrorCode.Illegal);
                unitPrice = value;
            }
        }

        /// <summary>Sync: the next net weight, or Timeout. Async: returns 0 and delivers it as a DataEvent.</summary>
        public decimal ReadWeight(int timeout)
        {
            VerifyEnabled();
            if (!AsyncMode) return ReadNet(timeout);
            lock (weighing)
            {
                if (asyncReadPending) throw new PosControlException("A weight is being read.", ErrorCode.Busy);
                asyncReadPending = true;
                if (weights.Count > 0) DeliverAsync(weights.Dequeue());
            }
            return 0m;
        }

        public WeightTareInfo ReadLiveWeightWithTare(int weightData, int tare, int timeout)
        {
            VerifyEnabled();
            decimal net = ReadNet(timeout);
            return new WeightTareInfo { WeightData = Thousandths(net), Tare = Thousandths(tareWeight) };
        }

        public PriceCalculation DoPriceCalculating(int weightData, int tare, decimal unitPrice, decimal unitPriceX, int weightUnitX,
            int weightNumeratorX, int weightDenominatorX, decimal price, int timeout)
        {
            VerifyEnabled();
            decimal net = ReadNet(timeout);
            return new PriceCalculation
            {
                WeightData = Thousandths(net), Tare = Thousandths(tareWeight), UnitPrice = this.unitPrice, UnitPriceX = this.unitPriceX,
                WeightUnitX = this.weightUnitX, WeightNumeratorX = this.weightNumeratorX, WeightDenominatorX = this.weightDenominatorX, Price = salesPrice,
            };
        }

        /// <summary>Takes the last weight on the scale as the new zero; weights not yet read are dropped.</summary>
        public void ZeroScale()
        {
            VerifyEnabled();
            lock (weighing)
            {
                zero = lastGross;
                weights.Clear();
            }
        }

        public void DisplayText(string data)
        {
            VerifyEnabled();
            if (data.Length > MaxDisplayTextChars) throw new PosControlException("Text longer than MaxDisplayTextChars.", ErrorCode.Illegal);
            WriteOutput("DisplayText " + data);
        }

        /// <summary>Sets UnitPrice, given per WeightNumerator/WeightDenominator of the given unit, per kilogram.</summary>
        public void SetUnitPriceWithWeightUnit(decimal unitPrice, int weightUnit, int weightNumerator, int weightDenominator)
        {
            VerifyEnabled();
            if (weightUnit < 1 || weightUnit > 4 || weightNumerator <= 0 || weightDenominator <= 0)
                throw new PosControlException("Invalid weight unit or fraction.", ErrorCode.Illegal);
            UnitPrice = unitPrice * weightDenominator / weightNumerator * GramsPerUnit[(int)WeightUnit.Kilogram] / GramsPerUnit[weightUnit];
            unitPriceX = unitPrice;
            weightUnitX = weightUnit;
            weightNumeratorX = weightNumerator;
            weightDenominatorX = weightDenominator;
        }

        /// <summary>Price labeling (1), self service (2) or operator (3), as SCAL_PCM_*.</summary>
        public void SetPriceCalculationMode(int mode)
        {
            VerifyEnabled();
            if (mode < 1 || mode > 3) throw new PosControlException("Invalid price calculation mode: " + mode, ErrorCode.Illegal);
            priceCalculationMode = mode;
        }

        public void SetSpecialTare(int mode, int data)
        {
            VerifyEnabled();
            throw new PosControlException("CapSpecialTare is false.", ErrorCode.Illegal);
        }

        public void SetTarePriority(int priority)
        {
            VerifyEnabled();
            throw new PosControlException("CapTarePriority is false.", ErrorCode.Illegal);
        }

        public void FreezeValue(int item, bool freeze)
        {
            VerifyEnabled();
            throw new PosControlException("CapFreezeValue is false.", ErrorCode.Illegal);
        }

        public override void ClearInput()
        {
            base.ClearInput();
            lock (weighing)
            {
                weights.Clear();
                asyncReadPending = false;
            }
        }

        protected override void OnInput(string line)
        {
            decimal parsed;
            decimal? gross = decimal.TryParse(line.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out parsed) ? parsed : (decimal?)null;
            lock (weighing)
            {
                if (gross != null) lastGross = gross.Value;
                if (gross != null && statusNotify == StatusNotify.Enabled)
                {
                    liveWeight = gross.Value - zero;
                    QueueEvent(new StatusUpdateEventArgs(liveWeight > Capacity ? WeightOverweight : liveWeight < 0 ? WeightUnderZero : liveWeight == 0 ? WeightZero : StableWeight));
                }
                if (asyncReadPending) DeliverAsync(gross);
                else weights.Enqueue(gross);
                Monitor.PulseAll(weighing);
            }
        }

        private decimal ReadNet(int timeout)
        {
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (weighing)
            {
                while (weights.Count == 0)
                {
                    VerifyEnabled();
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No weight within the timeout.", ErrorCode.Timeout);
                    Monitor.Wait(weighing, (int)Math.Min(left + 1, 100));
                }
                decimal? gross = weights.Dequeue();
                if (gross == null) throw new PosControlException("The scale gave no readable weight.", ErrorCode.Failure);
                return Weigh(gross.Value);
            }
        }

        /// <summary>Called under the weighing lock with an async read pending.</summary>
        private void DeliverAsync(decimal? gross)
        {
            asyncReadPending = false;
            if (gross == null)
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            decimal net = gross.Value - zero - tareWeight;
            QueueData(Thousandths(net), () => Weigh(gross.Value));
        }

        /// <summary>Returns the net weight of a gross weight read and sets SalesPrice.</summary>
        private decimal Weigh(decimal gross)
        {
            decimal net = gross - zero - tareWeight;
            salesPrice = Math.Round(net * unitPrice, 2, MidpointRounding.AwayFromZero);
            return net;
        }

        private static int Thousandths(decimal weight)
        {
            return (int)Math.Round(weight * 1000);
        }
    }
}
