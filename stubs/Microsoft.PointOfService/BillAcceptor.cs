// Stand-in for POS for .NET's BillAcceptor (Microsoft.PointOfService), as a simulated device
// "BillAcceptorSimulator": it is not the real library and takes in no real bills. While it is
// enabled and a deposit runs (BeginDeposit, neither paused nor fixed), each line written to
// simulator/BillAcceptor.in is a bill put in, given as its nominal value ("20"), or several of one
// value as value:count ("20:3"); other lines are bills it hands back. The bills are counted into
// DepositAmount and DepositCounts, reported by a DataEvent while RealTimeDataEnabled, and put into
// the cash units by EndDeposit(NoChange). The cash units are kept in memory across opens, like the
// cash in a real one; a StatusUpdateEvent reports them becoming near full, full or OK again. The
// cash types it uses are in CashTypes.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class BillAcceptor : PosCommon
    {
        /// <summary>UnifiedPOS BACC_STATUS_FULL, _NEARFULL and _FULLOK, reported by StatusUpdateEvent.</summary>
        public const int StatusFull = 21;
        public const int StatusNearFull = 22;
        public const int StatusFullOk = 23;

        /// <summary>Bills the cash units hold when full, and from which count on they are near full.</summary>
        private const int Capacity = 100;
        private const int NearFullCount = 90;

        // The cash units of the one simulated device: (type, nominal value) -> count.
        private static readonly SortedDictionary<Tuple<CashCountType, int>, int> Units = new SortedDictionary<Tuple<CashCountType, int>, int>();

        private static readonly string[] Currencies = { "EUR" };

        private static readonly int[] Bills = { 5, 10, 20, 50, 100, 200, 500 };

        // The bills of the running (or last) deposit: nominal value -> count.
        private readonly SortedDictionary<int, int> deposit = new SortedDictionary<int, int>();

        private string currencyCode = Currencies[0];
        private CashDepositStatus depositStatus = CashDepositStatus.End;
        private bool paused, fixedDeposit, realTimeDataEnabled;

        public BillAcceptor() : base("BillAcceptorSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapDiscrepancy { get { VerifyOpen(); return false; } }

        public bool CapFullSensor { get { VerifyOpen(); return true; } }

        public bool CapJamSensor { get { VerifyOpen(); return false; } }

        public bool CapNearFullSensor { get { VerifyOpen(); return true; } }

        public bool CapPauseDeposit { get { VerifyOpen(); return true; } }

        public bool CapRealTimeData { get { VerifyOpen(); return true; } }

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

        public string[] DepositCodeList { get { VerifyOpen(); return (string[])Currencies.Clone(); } }

        /// <summary>The bills the device takes; it takes no coins.</summary>
        public CashUnits DepositCashList { get { VerifyOpen(); return new CashUnits((int[])Bills.Clone(), new int[0]); } }

        public int DepositAmount
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Sum(d => d.Key * d.Value); } }
        }

        public CashCount[] DepositCounts
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Select(d => new CashCount(CashCountType.Bill, d.Key, d.Value)).ToArray(); } }
        }

        public CashDepositStatus DepositStatus
        {
            get { VerifyOpen(); lock (deposit) { return depositStatus; } }
        }

        public CashChangerFullStatus FullStatus
        {
            get { VerifyOpen(); lock (Units) { return Fill(); } }
        }

        public bool RealTimeDataEnabled
        {
            get { VerifyOpen(); return realTimeDataEnabled; }
            set { VerifyOpen(); realTimeDataEnabled = value; }
        }

        /// <summary>Starts a deposit: the counts of the last one are cleared and bills are taken in.</summary>
        public void BeginDeposit()
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (Running) throw new PosControlException("A deposit is already running.", ErrorCode.Illegal);
                deposit.Clear();
                paused = fixedDeposit = false;
                depositStatus = CashDepositStatus.Start;
            }
        }

        public void PauseDeposit(CashDepositPause control)
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running || fixedDeposit) throw new PosControlException("No deposit is counting.", ErrorCode.Illegal);
                paused = control == CashDepositPause.Pause;
            }
        }

        /// <summary>Fixes the amount: bills put in later are handed back.</summary>
        public void FixDeposit()
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running) throw new PosControlException("No deposit is running.", ErrorCode.Illegal);
                fixedDeposit = true;
            }
        }

        /// <summary>Ends a fixed deposit: NoChange puts the bills into the cash units, Repay hands them back;
        /// an acceptor gives no change.</summary>
        public void EndDeposit(CashDepositAction action)
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running || !fixedDeposit) throw new PosControlException("The deposit is not fixed.", ErrorCode.Illegal);
                if (action == CashDepositAction.Change) throw new PosControlException("A bill acceptor gives no change.", ErrorCode.Illegal);
                if (action == CashDepositAction.NoChange)
                {
                    ChangeUnits(() =>
                    {
                        foreach (KeyValuePair<int, int> bill in deposit)
                        {
                            Tuple<CashCountType, int> key = Tuple.Create(CashCountType.Bill, bill.Key);
                            Units[key] = (Units.ContainsKey(key) ? Units[key] : 0) + bill.Value;
                        }
                    });
                }
                depositStatus = CashDepositStatus.End;
            }
        }

        /// <summary>Sets the count of each cash unit named (a new denomination adds a unit).</summary>
        public void AdjustCashCounts(IEnumerable<CashCount> cashCounts)
        {
            VerifyEnabled();
            if (cashCounts.Any(c => c.Count < 0)) throw new PosControlException("Negative count.", ErrorCode.Illegal);
            ChangeUnits(() =>
            {
                foreach (CashCount count in cashCounts)
                {
                    Units[Tuple.Create(count.Type, count.NominalValue)] = count.Count;
                }
            });
        }

        public CashCounts ReadCashCounts()
        {
            VerifyEnabled();
            lock (Units)
            {
                return new CashCounts(Units.Select(u => new CashCount(u.Key.Item1, u.Key.Item2, u.Value)).ToArray(), false);
            }
        }

        protected override void OnInput(string line)
        {
            string[] parts = line.Trim().Split(':');
            int nominal, count = 1;
            if (parts.Length > 2 || !int.TryParse(parts[0], out nominal) || !Bills.Contains(nominal)
                || (parts.Length == 2 && (!int.TryParse(parts[1], out count) || count < 1)))
            {
                return;
            }
            lock (deposit)
            {
                if (!Running || paused || fixedDeposit) return;
                deposit[nominal] = (deposit.ContainsKey(nominal) ? deposit[nominal] : 0) + count;
                depositStatus = CashDepositStatus.Count;
            }
            if (realTimeDataEnabled) QueueData(0, null);
        }

        private bool Running
        {
            get { return depositStatus == CashDepositStatus.Start || depositStatus == CashDepositStatus.Count; }
        }

        /// <summary>Changes the cash units and reports a change of their fill by a StatusUpdateEvent.</summary>
        private void ChangeUnits(Action change)
        {
            lock (Units)
            {
                CashChangerFullStatus before = Fill();
                change();
                CashChangerFullStatus after = Fill();
                if (after == before) return;
                QueueEvent(new StatusUpdateEventArgs(after == CashChangerFullStatus.Full ? StatusFull : after == CashChangerFullStatus.NearFull ? StatusNearFull : StatusFullOk));
            }
        }

        private static CashChangerFullStatus Fill()
        {
            int bills = Units.Where(u => u.Key.Item1 == CashCountType.Bill).Sum(u => u.Value);
            return bills >= Capacity ? CashChangerFullStatus.Full : bills >= NearFullCount ? CashChangerFullStatus.NearFull : CashChangerFullStatus.OK;
        }
    }
}
