// Stand-in for POS for .NET (Microsoft.PointOfService): the simulated deposit that BillAcceptor and
// CoinAcceptor share. It is not the real library and takes in no real cash. While the device is
// enabled and a deposit runs (BeginDeposit, neither paused nor fixed), each line written to
// simulator/<Device>.in is a bill or coin put in, given as its nominal value ("20"), or several of
// one value as value:count ("20:3"); other lines are handed back. The cash is counted into
// DepositAmount and DepositCounts, reported by a DataEvent while RealTimeDataEnabled, and put into
// the cash units by EndDeposit(NoChange). The cash units are kept in memory across opens, like the
// cash in a real one; a StatusUpdateEvent reports them becoming near full, full or OK again. The
// cash types it uses are in CashTypes.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// The deposit logic both simulated acceptors share (BillAcceptor, CoinAcceptor): they differ in
    /// the kind of cash they take, its denominations and how much their cash units hold.
    /// </summary>
    public abstract class CashAcceptor : PosCommon
    {
        /// <summary>UnifiedPOS BACC_/CACC_STATUS_FULL, _NEARFULL and _FULLOK, reported by StatusUpdateEvent.</summary>
        public const int StatusFull = 21;
        public const int StatusNearFull = 22;
        public const int StatusFullOk = 23;

        private static readonly string[] Currencies = { "EUR" };

        // The cash this device takes, its denominations, and how many the cash units hold when full
        // and from which count on they are near full.
        private readonly CashCountType cashType;
        private readonly int[] nominals;
        private readonly int capacity, nearFullCount;

        // The cash units of the one simulated device, kept by the device class: (type, nominal value) -> count.
        private readonly SortedDictionary<Tuple<CashCountType, int>, int> units;

        // The cash of the running (or last) deposit: nominal value -> count.
        private readonly SortedDictionary<int, int> deposit = new SortedDictionary<int, int>();

        private string currencyCode = Currencies[0];
        private CashDepositStatus depositStatus = CashDepositStatus.End;
        private bool paused, fixedDeposit, realTimeDataEnabled;

        protected CashAcceptor(string deviceName, CashCountType cashType, int[] nominals, int capacity, int nearFullCount,
            SortedDictionary<Tuple<CashCountType, int>, int> units)
            : base(deviceName)
        {
            this.cashType = cashType;
            this.nominals = nominals;
            this.capacity = capacity;
            this.nearFullCount = nearFullCount;
            this.units = units;
        }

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

        /// <summary>The bills or the coins the device takes.</summary>
        public CashUnits DepositCashList
        {
            get
            {
                VerifyOpen();
                int[] taken = (int[])nominals.Clone();
                return cashType == CashCountType.Bill ? new CashUnits(taken, new int[0]) : new CashUnits(new int[0], taken);
            }
        }

        public int DepositAmount
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Sum(d => d.Key * d.Value); } }
        }

        public CashCount[] DepositCounts
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Select(d => new CashCount(cashType, d.Key, d.Value)).ToArray(); } }
        }

        public CashDepositStatus DepositStatus
        {
            get { VerifyOpen(); lock (deposit) { return depositStatus; } }
        }

        public CashChangerFullStatus FullStatus
        {
            get { VerifyOpen(); lock (units) { return Fill(); } }
        }

        public bool RealTimeDataEnabled
        {
            get { VerifyOpen(); return realTimeDataEnabled; }
            set { VerifyOpen(); realTimeDataEnabled = value; }
        }

        /// <summary>Starts a deposit: the counts of the last one are cleared and cash is taken in.</summary>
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

        /// <summary>Fixes the amount: cash put in later is handed back.</summary>
        public void FixDeposit()
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running) throw new PosControlException("No deposit is running.", ErrorCode.Illegal);
                fixedDeposit = true;
            }
        }

        /// <summary>Ends a fixed deposit: NoChange puts the cash into the cash units, Repay hands it back;
        /// an acceptor gives no change.</summary>
        public void EndDeposit(CashDepositAction action)
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running || !fixedDeposit) throw new PosControlException("The deposit is not fixed.", ErrorCode.Illegal);
                if (action == CashDepositAction.Change) throw new PosControlException("A " + cashType.ToString().ToLower() + " acceptor gives no change.", ErrorCode.Illegal);
                if (action == CashDepositAction.NoChange)
                {
                    ChangeUnits(() =>
                    {
                        foreach (KeyValuePair<int, int> cash in deposit)
                        {
                            Tuple<CashCountType, int> key = Tuple.Create(cashType, cash.Key);
                            units[key] = (units.ContainsKey(key) ? units[key] : 0) + cash.Value;
                        }
                    });
                }
                depositStatus = CashDepositStatus.End;
            }
        }

        /// <summary>Sets the count of each cash unit named, once VerifyCounts accepts them.</summary>
        public void AdjustCashCounts(IEnumerable<CashCount> cashCounts)
        {
            VerifyEnabled();
            VerifyCounts(cashCounts);
            ChangeUnits(() =>
            {
                foreach (CashCount count in cashCounts)
                {
                    units[Tuple.Create(count.Type, count.NominalValue)] = count.Count;
                }
            });
        }

        public CashCounts ReadCashCounts()
        {
            VerifyEnabled();
            lock (units)
            {
                return new CashCounts(units.Select(u => new CashCount(u.Key.Item1, u.Key.Item2, u.Value)).ToArray(), false);
            }
        }

        protected override void OnInput(string line)
        {
            string[] parts = line.Trim().Split(':');
            int nominal, count = 1;
            if (parts.Length > 2 || !int.TryParse(parts[0], out nominal) || !nominals.Contains(nominal)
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

        /// <summary>Refuses counts that the device's cash units cannot hold.</summary>
        protected abstract void VerifyCounts(IEnumerable<CashCount> cashCounts);

        private bool Running
        {
            get { return depositStatus == CashDepositStatus.Start || depositStatus == CashDepositStatus.Count; }
        }

        /// <summary>Changes the cash units and reports a change of their fill by a StatusUpdateEvent.</summary>
        private void ChangeUnits(Action change)
        {
            lock (units)
            {
                CashChangerFullStatus before = Fill();
                change();
                CashChangerFullStatus after = Fill();
                if (after == before) return;
                QueueEvent(new StatusUpdateEventArgs(after == CashChangerFullStatus.Full ? StatusFull : after == CashChangerFullStatus.NearFull ? StatusNearFull : StatusFullOk));
            }
        }

        private CashChangerFullStatus Fill()
        {
            int held = units.Where(u => u.Key.Item1 == cashType).Sum(u => u.Value);
            return held >= capacity ? CashChangerFullStatus.Full : held >= nearFullCount ? CashChangerFullStatus.NearFull : CashChangerFullStatus.OK;
        }
    }
}
