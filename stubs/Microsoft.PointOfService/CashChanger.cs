// Stand-in for POS for .NET's CashChanger (Microsoft.PointOfService), as a simulated device
// "CashChangerSimulator": it is not the real library and handles no real cash. It changes yen:
// coins of 1, 5, 10, 50, 100 and 500, bills of 1000, 2000, 5000 and 10000, one cash slot for each,
// one exit, no sub-devices (ServiceCount 0). While it is enabled and a deposit runs (BeginDeposit,
// neither paused nor fixed), each line written to simulator/CashChanger.in is cash put in, given as
// its nominal value ("1000"), or several of one value as value:count ("100:3"); other lines are
// cash it hands back. The cash is counted into DepositAmount and DepositCounts, reported by a
// DataEvent while RealTimeDataEnabled, and put into the slots by EndDeposit(NoChange or Change:
// the change itself is paid out by DispenseChange); EndDeposit(Repay) hands it back.
// DispenseChange and DispenseCash take cash from the slots (in AsyncMode on a thread of their own,
// reported by a StatusUpdateEvent 91 with AsyncResultCode) and append what they paid out to
// simulator/CashChanger.out; cash the slots cannot make up is refused with Extended, 201
// (over-dispense), and nothing is paid. The slots are kept in memory across opens, like the cash in
// a real one; a StatusUpdateEvent reports them becoming empty, nearly empty, full or nearly full,
// or OK again. The cash types it uses are in CashTypes.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.PointOfService
{
    /// <summary>The service indexes of the devices a cash changer is made of.</summary>
    public struct ServiceIndex
    {
        public ServiceIndex(int billAcceptor, int billDispenser, int coinAcceptor, int coinDispenser) : this()
        {
            IndexOfBillAcceptor = billAcceptor;
            IndexOfBillDispenser = billDispenser;
            IndexOfCoinAcceptor = coinAcceptor;
            IndexOfCoinDispenser = coinDispenser;
        }

        public int IndexOfBillAcceptor { get; private set; }

        public int IndexOfBillDispenser { get; private set; }

        public int IndexOfCoinAcceptor { get; private set; }

        public int IndexOfCoinDispenser { get; private set; }
    }

    public class CashChanger : PosCommon
    {
        /// <summary>UnifiedPOS CHAN_STATUS_* values reported by StatusUpdateEvent.</summary>
        public const int StatusEmpty = 11;
        public const int StatusNearEmpty = 12;
        public const int StatusEmptyOk = 13;
        public const int StatusFull = 21;
        public const int StatusNearFull = 22;
        public const int StatusFullOk = 23;
        public const int StatusAsync = 91;

        /// <summary>UnifiedPOS ECHAN_OVERDISPENSE: the slots cannot make up what is asked for.</summary>
        public const int ExtendedOverDispense = 201;

        /// <summary>Pieces a slot holds when full, from which count on it is near full, and up to
        /// which count it is near empty.</summary>
        private const int Capacity = 100;
        private const int NearFullCount = 90;
        private const int NearEmptyCount = 5;

        private static readonly string[] Currencies = { "JPY" };

        private static readonly int[] Coins = { 1, 5, 10, 50, 100, 500 };

        private static readonly int[] Bills = { 1000, 2000, 5000, 10000 };

        // The cash slots of the one simulated device: (type, nominal value) -> count.
        private static readonly SortedDictionary<Tuple<CashCountType, int>, int> Slots = NewSlots();

        // The cash of the running (or last) deposit: (type, nominal value) -> count.
        private readonly SortedDictionary<Tuple<CashCountType, int>, int> deposit = new SortedDictionary<Tuple<CashCountType, int>, int>();

        private string currencyCode = Currencies[0];
        private CashDepositStatus depositStatus = CashDepositStatus.End;
        private bool paused, fixedDeposit, realTimeDataEnabled, dispensing;
        private int currentExit = 1, currentService, asyncResultCode, asyncResultCodeExtended;

        public CashChanger() : base("CashChangerSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapDeposit { get { VerifyOpen(); return true; } }

        public bool CapDepositDataEvent { get { VerifyOpen(); return true; } }

        public bool CapDiscrepancy { get { VerifyOpen(); return false; } }

        public bool CapEmptySensor { get { VerifyOpen(); return true; } }

        public bool CapFullSensor { get { VerifyOpen(); return true; } }

        public bool CapJamSensor { get { VerifyOpen(); return false; } }

        public bool CapNearEmptySensor { get { VerifyOpen(); return true; } }

        public bool CapNearFullSensor { get { VerifyOpen(); return true; } }

        public bool CapPauseDeposit { get { VerifyOpen(); return true; } }

        public bool CapRealTimeData { get { VerifyOpen(); return true; } }

        public bool CapRepayDeposit { get { VerifyOpen(); return true; } }

        public int AsyncResultCode { get { VerifyOpen(); return asyncResultCode; } }

        public int AsyncResultCodeExtended { get { VerifyOpen(); return asyncResultCodeExtended; } }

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

        /// <summary>The cash of the currency: all of it can be deposited and paid out at the one exit.</summary>
        public CashUnits CurrencyCashList { get { VerifyOpen(); return new CashUnits((int[])Bills.Clone(), (int[])Coins.Clone()); } }

        public CashUnits DepositCashList { get { return CurrencyCashList; } }

        public CashUnits ExitCashList { get { return CurrencyCashList; } }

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

        public int ServiceCount { get { VerifyOpen(); return 0; } }

        /// <summary>0 is the cash changer itself: it is made of no separate devices.</summary>
        public int CurrentService
        {
            get { VerifyOpen(); return currentService; }
            set
            {
                VerifyOpen();
                if (value != 0) throw new PosControlException("No such service: " + value, ErrorCode.Illegal);
                currentService = value;
            }
        }

        public ServiceIndex ServiceIndex { get { VerifyOpen(); return new ServiceIndex(0, 0, 0, 0); } }

        public int DepositAmount
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Sum(d => d.Key.Item2 * d.Value); } }
        }

        public CashCount[] DepositCounts
        {
            get { VerifyOpen(); lock (deposit) { return deposit.Select(d => new CashCount(d.Key.Item1, d.Key.Item2, d.Value)).ToArray(); } }
        }

        public CashDepositStatus DepositStatus
        {
            get { VerifyOpen(); lock (deposit) { return depositStatus; } }
        }

        public CashChangerStatus DeviceStatus
        {
            get { VerifyOpen(); lock (Slots) { return Stock(); } }
        }

        public CashChangerFullStatus FullStatus
        {
            get { VerifyOpen(); lock (Slots) { return Fill(); } }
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

        /// <summary>Ends a fixed deposit: Change and NoChange put the cash into the slots, Repay hands it
        /// back (written to the output file).</summary>
        public void EndDeposit(CashDepositAction action)
        {
            VerifyEnabled();
            lock (deposit)
            {
                if (!Running || !fixedDeposit) throw new PosControlException("The deposit is not fixed.", ErrorCode.Illegal);
                if (action == CashDepositAction.Repay)
                {
                    WriteOutput("Repay " + deposit.Sum(d => d.Key.Item2 * d.Value) + " " + currencyCode + " " + Counts(deposit));
                }
                else
                {
                    ChangeSlots(() =>
                    {
                        foreach (KeyValuePair<Tuple<CashCountType, int>, int> cash in deposit)
                        {
                            Slots[cash.Key] += cash.Value;
                        }
                    });
                }
                depositStatus = CashDepositStatus.End;
            }
        }

        /// <summary>Pays out amount from the slots, largest value first.</summary>
        public void DispenseChange(int amount)
        {
            VerifyEnabled();
            if (amount <= 0) throw new PosControlException("The amount must be positive: " + amount, ErrorCode.Illegal);
            Dispense("DispenseChange " + amount, () =>
            {
                Dictionary<Tuple<CashCountType, int>, int> paid = new Dictionary<Tuple<CashCountType, int>, int>();
                int left = amount;
                foreach (KeyValuePair<Tuple<CashCountType, int>, int> slot in Slots.OrderByDescending(s => s.Key.Item2))
                {
                    int count = Math.Min(left / slot.Key.Item2, slot.Value);
                    if (count > 0) paid[slot.Key] = count;
                    left -= count * slot.Key.Item2;
                }
                if (left != 0) throw new PosControlException("The slots cannot make up " + amount, ErrorCode.Extended, ExtendedOverDispense);
                return paid;
            });
        }

        /// <summary>Pays out the given counts of cash.</summary>
        public void DispenseCash(CashCount[] cashCounts)
        {
            VerifyEnabled();
            if (cashCounts.Length == 0 || cashCounts.Any(c => c.Count < 0 || !Slots.ContainsKey(Tuple.Create(c.Type, c.NominalValue))))
            {
                throw new PosControlException("Unknown cash or negative count.", ErrorCode.Illegal);
            }
            Dispense("DispenseCash", () =>
            {
                Dictionary<Tuple<CashCountType, int>, int> paid = new Dictionary<Tuple<CashCountType, int>, int>();
                foreach (CashCount count in cashCounts)
                {
                    Tuple<CashCountType, int> key = Tuple.Create(count.Type, count.NominalValue);
                    paid[key] = (paid.ContainsKey(key) ? paid[key] : 0) + count.Count;
                    if (paid[key] > Slots[key]) throw new PosControlException("The slots cannot make up " + count.NominalValue + ":" + paid[key], ErrorCode.Extended, ExtendedOverDispense);
                }
                return paid;
            });
        }

        /// <summary>Sets the count of each slot named.</summary>
        public void AdjustCashCounts(IEnumerable<CashCount> cashCounts)
        {
            VerifyEnabled();
            if (cashCounts.Any(c => c.Count < 0 || !Slots.ContainsKey(Tuple.Create(c.Type, c.NominalValue))))
            {
                throw new PosControlException("Unknown cash or negative count.", ErrorCode.Illegal);
            }
            ChangeSlots(() =>
            {
                foreach (CashCount count in cashCounts)
                {
                    Slots[Tuple.Create(count.Type, count.NominalValue)] = count.Count;
                }
            });
        }

        public CashCounts ReadCashCounts()
        {
            VerifyEnabled();
            lock (Slots)
            {
                return new CashCounts(Slots.Select(s => new CashCount(s.Key.Item1, s.Key.Item2, s.Value)).ToArray(), false);
            }
        }

        protected override void OnInput(string line)
        {
            string[] parts = line.Trim().Split(':');
            int nominal, count = 1;
            if (parts.Length > 2 || !int.TryParse(parts[0], out nominal) || (!Bills.Contains(nominal) && !Coins.Contains(nominal))
                || (parts.Length == 2 && (!int.TryParse(parts[1], out count) || count < 1)))
            {
                return;
            }
            lock (deposit)
            {
                if (!Running || paused || fixedDeposit) return;
                Tuple<CashCountType, int> key = Tuple.Create(Bills.Contains(nominal) ? CashCountType.Bill : CashCountType.Coin, nominal);
                deposit[key] = (deposit.ContainsKey(key) ? deposit[key] : 0) + count;
                depositStatus = CashDepositStatus.Count;
            }
            if (realTimeDataEnabled) QueueData(0, null);
        }

        private bool Running
        {
            get { return depositStatus == CashDepositStatus.Start || depositStatus == CashDepositStatus.Count; }
        }

        /// <summary>Takes what pick chooses from the slots and writes it to the output file; in AsyncMode
        /// on a thread of its own, whose result AsyncResultCode and a StatusUpdateEvent 91 report.</summary>
        private void Dispense(string what, Func<Dictionary<Tuple<CashCountType, int>, int>> pick)
        {
            lock (deposit)
            {
                if (Running) throw new PosControlException("A deposit is running.", ErrorCode.Illegal);
                if (dispensing) throw new PosControlException("An asynchronous dispense is running.", ErrorCode.Busy);
                dispensing = AsyncMode;
            }
            Action pay = () => ChangeSlots(() =>
            {
                Dictionary<Tuple<CashCountType, int>, int> paid = pick();
                foreach (KeyValuePair<Tuple<CashCountType, int>, int> cash in paid)
                {
                    Slots[cash.Key] -= cash.Value;
                }
                WriteOutput(what + " " + currencyCode + " " + Counts(paid));
            });
            if (!dispensing)
            {
                pay();
                return;
            }
            new Thread(() =>
            {
                int code = 0, extended = 0;
                try
                {
                    pay();
                }
                catch (PosControlException ex)
                {
                    code = (int)ex.ErrorCode;
                    extended = ex.ErrorCodeExtended;
                }
                lock (deposit)
                {
                    asyncResultCode = code;
                    asyncResultCodeExtended = extended;
                    dispensing = false;
                }
                QueueEvent(new StatusUpdateEventArgs(StatusAsync));
            }) { IsBackground = true, Name = "CashChanger dispense" }.Start();
        }

        private static string Counts(IEnumerable<KeyValuePair<Tuple<CashCountType, int>, int>> cash)
        {
            return string.Join(",", cash.OrderByDescending(c => c.Key.Item2).Select(c => c.Key.Item2 + ":" + c.Value));
        }

        /// <summary>Changes the slots and reports a change of their stock or fill by a StatusUpdateEvent.</summary>
        private void ChangeSlots(Action change)
        {
            lock (Slots)
            {
                CashChangerStatus stockBefore = Stock();
                CashChangerFullStatus fillBefore = Fill();
                change();
                CashChangerStatus stock = Stock();
                CashChangerFullStatus fill = Fill();
                if (stock != stockBefore)
                {
                    QueueEvent(new StatusUpdateEventArgs(stock == CashChangerStatus.Empty ? StatusEmpty : stock == CashChangerStatus.NearEmpty ? StatusNearEmpty : StatusEmptyOk));
                }
                if (fill != fillBefore)
                {
                    QueueEvent(new StatusUpdateEventArgs(fill == CashChangerFullStatus.Full ? StatusFull : fill == CashChangerFullStatus.NearFull ? StatusNearFull : StatusFullOk));
                }
            }
        }

        private static CashChangerStatus Stock()
        {
            return Slots.Values.Any(c => c == 0) ? CashChangerStatus.Empty : Slots.Values.Any(c => c <= NearEmptyCount) ? CashChangerStatus.NearEmpty : CashChangerStatus.OK;
        }

        private static CashChangerFullStatus Fill()
        {
            return Slots.Values.Any(c => c >= Capacity) ? CashChangerFullStatus.Full : Slots.Values.Any(c => c >= NearFullCount) ? CashChangerFullStatus.NearFull : CashChangerFullStatus.OK;
        }

        private static SortedDictionary<Tuple<CashCountType, int>, int> NewSlots()
        {
            SortedDictionary<Tuple<CashCountType, int>, int> slots = new SortedDictionary<Tuple<CashCountType, int>, int>();
            foreach (int bill in Bills) slots[Tuple.Create(CashCountType.Bill, bill)] = 0;
            foreach (int coin in Coins) slots[Tuple.Create(CashCountType.Coin, coin)] = 0;
            return slots;
        }
    }
}
