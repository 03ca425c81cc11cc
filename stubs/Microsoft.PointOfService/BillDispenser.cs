// Stand-in for POS for .NET's BillDispenser (Microsoft.PointOfService), as a simulated device
// "BillDispenserSimulator": it holds its cash units in memory (set by AdjustCashCounts), takes the
// dispensed bills and coins from them, and appends each dispense to simulator/BillDispenser.out.
// No hardware is driven. The cash types it uses are in CashTypes.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class BillDispenser : PosCommon
    {
        /// <summary>UnifiedPOS CHAN_SUE_ASYNC_FINISHED: an asynchronous DispenseCash has ended.</summary>
        public const int StatusAsyncFinished = 91;

        /// <summary>UnifiedPOS ECHAN_OVERDISPENSE: the cash units hold less than asked for.</summary>
        public const int ExtendedOverDispense = 201;

        // The cash units of the one simulated device, kept across opens like the cash in a real one:
        // (type, nominal value) -> count.
        private static readonly SortedDictionary<Tuple<CashCountType, int>, int> Units = new SortedDictionary<Tuple<CashCountType, int>, int>();

        private static readonly string[] Currencies = { "EUR" };

        private string currencyCode = Currencies[0];
        private int currentExit = 1;

        public BillDispenser() : base("BillDispenserSimulator") { }

        public bool CapDiscrepancy { get { VerifyOpen(); return false; } }

        public bool CapEmptySensor { get { VerifyOpen(); return true; } }

        public bool CapJamSensor { get { VerifyOpen(); return false; } }

        public bool CapNearEmptySensor { get { VerifyOpen(); return false; } }

        public int AsyncResultCode { get; private set; }

        public int AsyncResultCodeExtended { get; private set; }

        public string CurrencyCode
        {
            get { VerifyOpen(); return currencyCode; }
            set
            {
                VerifyOpen();
                if (!Currencies.Contains(value)) throw new PosControlException("Unknown currency: " + value, ErrorCode.Illegal);
                currencyCode = value;
            }
        }

        public string[] CurrencyCodeList { get { VerifyOpen(); return (string[])Currencies.Clone(); } }

        public int DeviceExits { get { VerifyOpen(); return 1; } }

        public int CurrentExit
        {
            get { VerifyOpen(); return currentExit; }
            set
            {
                VerifyOpen();
                if (value < 1 || value > DeviceExits) throw new PosControlException("No such exit: " + value, ErrorCode.Illegal);
                currentExit = value;
            }
        }

        /// <summary>The denominations the cash units hold; the one exit dispenses all of them.</summary>
        public CashUnits CurrencyCashList
        {
            get
            {
                VerifyOpen();
                lock (Units)
                {
                    return new CashUnits(Nominals(CashCountType.Bill), Nominals(CashCountType.Coin));
                }
            }
        }

        public CashUnits ExitCashList { get { return CurrencyCashList; } }

        /// <summary>Empty while a cash unit is empty (or none is set up), otherwise OK.</summary>
        public CashChangerStatus DeviceStatus
        {
            get
            {
                VerifyOpen();
                lock (Units)
                {
                    return Units.Count == 0 || Units.Values.Any(c => c == 0) ? CashChangerStatus.Empty : CashChangerStatus.OK;
                }
            }
        }

        /// <summary>Sets the count of each cash unit named (a new denomination adds a unit).</summary>
        public void AdjustCashCounts(IEnumerable<CashCount> cashCounts)
        {
            VerifyEnabled();
            lock (Units)
            {
                foreach (CashCount count in cashCounts)
                {
                    if (count.Count < 0) throw new PosControlException("Negative count.", ErrorCode.Illegal);
                    Units[Tuple.Create(count.Type, count.NominalValue)] = count.Count;
                }
            }
        }

        public CashCounts ReadCashCounts()
        {
            VerifyEnabled();
            lock (Units)
            {
                return new CashCounts(Units.Select(u => new CashCount(u.Key.Item1, u.Key.Item2, u.Value)).ToArray(), false);
            }
        }

        /// <summary>Takes the counts from the cash units and writes "DispenseCash currency coins;bills"
        /// (value:count lists) to the output file. Unknown denominations are Illegal; too little cash is
        /// Extended/OverDispense, reported in AsyncResultCode with a StatusUpdateEvent in AsyncMode.</summary>
        public void DispenseCash(CashCount[] cashCounts)
        {
            VerifyEnabled();
            lock (Units)
            {
                foreach (CashCount count in cashCounts)
                {
                    if (count.Count < 0 || !Units.ContainsKey(Tuple.Create(count.Type, count.NominalValue)))
                    {
                        throw new PosControlException("Not a cash unit of the device: " + count.Type + " " + count.NominalValue, ErrorCode.Illegal);
                    }
                }
                PosControlException result = null;
                if (cashCounts.GroupBy(c => Tuple.Create(c.Type, c.NominalValue)).Any(g => g.Sum(c => c.Count) > Units[g.Key]))
                {
                    result = new PosControlException("Not enough cash in the cash units.", ErrorCode.Extended, ExtendedOverDispense);
                }
                else
                {
                    foreach (CashCount count in cashCounts)
                    {
                        Units[Tuple.Create(count.Type, count.NominalValue)] -= count.Count;
                    }
                    WriteOutput("DispenseCash " + currencyCode + " " + Format(cashCounts, CashCountType.Coin) + ";" + Format(cashCounts, CashCountType.Bill));
                }
                if (!AsyncMode)
                {
                    if (result != null) throw result;
                    return;
                }
                AsyncResultCode = result == null ? (int)ErrorCode.Success : (int)result.ErrorCode;
                AsyncResultCodeExtended = result == null ? 0 : result.ErrorCodeExtended;
                QueueEvent(new StatusUpdateEventArgs(StatusAsyncFinished));
            }
        }

        private static int[] Nominals(CashCountType type)
        {
            return Units.Keys.Where(k => k.Item1 == type).Select(k => k.Item2).ToArray();
        }

        private static string Format(IEnumerable<CashCount> counts, CashCountType type)
        {
            return string.Join(",", counts.Where(c => c.Type == type).Select(c => c.NominalValue + ":" + c.Count));
        }
    }
}
