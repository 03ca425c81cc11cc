// Stand-in for POS for .NET's CoinAcceptor (Microsoft.PointOfService), as a simulated device
// "CoinAcceptorSimulator": it is not the real library and takes in no real coins. While it is
// enabled and a deposit runs (BeginDeposit, neither paused nor fixed), each line written to
// simulator/CoinAcceptor.in is a coin put in, given as its nominal value in cents ("50"), or
// several of one value as value:count ("50:3"); other lines are coins it hands back. The coins are
// counted into DepositAmount and DepositCounts, reported by a DataEvent while RealTimeDataEnabled,
// and put into the cash units by EndDeposit(NoChange). The cash units are kept in memory across
// opens, like the coins in a real one; a StatusUpdateEvent reports them becoming near full, full
// or OK again. The cash types it uses are in CashTypes.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class CoinAcceptor : PosCommon
    {
        /// <summary>UnifiedPOS CACC_STATUS_FULL, _NEARFULL and _FULLOK, reported by StatusUpdateEvent.</summary>
        public const int StatusFull = 21;
        public const int StatusNearFull = 22;
        public const int StatusFullOk = 23;

        /// <summary>Coins the cash units hold when full, and from which count on they are near full.</summary>
        private const int Capacity = 500;
        private const int NearFullCount = 450;

        // The cash units of the one simulated device: nominal value -> count.
        private static readonly SortedDictionary<int, int> Units = new SortedDictionary<int, int>();

        private static readonly string[] Currencies = { "EUR" };

        private static readonly int[] Coins = { 1, 2, 5, 10, 20, 50, 100, 200 };

        // The coins of the running (or last) deposit: nominal value -> count.
        private readonly SortedDictionary<int, int> deposit = new SortedDictionary<int, int>();

        private string currencyCode = Currencies[0];
        private CashDepositStatus depositStatus = CashDepositStatus.End;
        private bool paused, fixedDeposit, realTimeDataEnabled;

        public CoinAcceptor() : base("CoinAcceptorSimulator") { }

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

        /// <summary>The coins the device takes; it takes no bills.</summary>
        public CashUnits DepositCashList { get { VerifyOpen(); return new CashUnits(new int[0], (int[])Coins.Clone()); } }

        public int DepositAmount
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Sum(d => d.Key * d.Value); } }
        }

        public CashCount[] DepositCounts
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Select(d => new CashCount(CashCountType.Coin, d.Key, d.Value)).ToArray(); } }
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

        /// <summary>Starts a deposit: the counts of the last one are cleared and coins are taken in.</summary>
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

        /// <summary>Fixes the amount: coins put in later are handed back.</summary>
        public void FixDeposit()
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running) throw new PosControlException("No deposit is running.", ErrorCode.Illegal);
                fixedDeposit = true;
            }
        }

        /// <summary>Ends a fixed deposit: NoChange puts the coins into the cash units, Repay hands them
        /// back; an acceptor gives no change.</summary>
        public void EndDeposit(CashDepositAction action)
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running || !fixedDeposit) throw new PosControlException("The deposit is not fixed.", ErrorCode.Illegal);
                if (action == CashDepositAction.Change) throw new PosControlException("A coin acceptor gives no change.", ErrorCode.Illegal);
                if (action == CashDepositAction.NoChange)
                {
                    ChangeUnits(() =>
                    {
                        foreach (KeyValuePair<int, int> coin in deposit)
                        {
                            Units[coin.Key] = (Units.ContainsKey(coin.Key) ? Units[coin.Key] : 0) + coin.Value;
                        }
                    });
                }
                depositStatus = CashDepositStatus.End;
            }
        }

        /// <summary>Sets the count of each coin unit named; the device holds coins only.</summary>
        public void AdjustCashCounts(IEnumerable<CashCount> cashCounts)
        {
            VerifyEnabled();
            if (cashCounts.Any(c => c.Type != CashCountType.Coin || !Coins.Contains(c.NominalValue) || c.Count < 0))
            {
                throw new PosControlException("Not a count of a coin the device takes.", ErrorCode.Illegal);
            }
            ChangeUnits(() =>
            {
                foreach (CashCount count in cashCounts)
                {
                    Units[count.NominalValue] = count.Count;
                }
            });
        }

        public CashCounts ReadCashCounts()
        {
            VerifyEnabled();
            lock (Units)
            {
                return new CashCounts(Units.Select(u => new CashCount(CashCountType.Coin, u.Key, u.Value)).ToArray(), false);
            }
        }

        protected override void OnInput(string line)
        {
            string[] parts = line.Trim().Split(':');
            int nominal, count = 1;
            if (parts.Length > 2 || !int.TryParse(parts[0], out nominal) || !Coins.Contains(nominal)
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
            int coins = Units.Values.Sum();
            return coins >= Capacity ? CashChangerFullStatus.Full : coins >= NearFullCount ? CashChangerFullStatus.NearFull : CashChangerFullStatus.OK;
        }
    }
}
