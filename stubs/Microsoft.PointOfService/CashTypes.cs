// Stand-in for POS for .NET (Microsoft.PointOfService): the cash types the simulated cash devices
// share (BillDispenser, CashChanger, BillAcceptor, CoinAcceptor, CoinDispenser).
namespace Microsoft.PointOfService
{
    public enum CashCountType { Bill = 1, Coin = 2 }

    public enum CashChangerStatus { OK = 0, Empty = 11, NearEmpty = 12, Jam = 31 }

    public enum CashChangerFullStatus { OK = 0, Full = 21, NearFull = 22 }

    public enum CashDepositStatus { Start = 1, End = 2, None = 3, Count = 4, Jam = 5 }

    public enum CashDepositPause { Pause = 11, Restart = 12 }

    public enum CashDepositAction { Change = 1, NoChange = 2, Repay = 3 }

    /// <summary>
    /// CashCount is a class in this stub, so a CashCount can be null and is passed by reference;
    /// POS for .NET declares CashCount as a struct.
    /// </summary>
    public class CashCount
    {
        public CashCount(CashCountType type, int nominalValue, int count)
        {
            Type = type;
            NominalValue = nominalValue;
            Count = count;
        }

        public CashCountType Type { get; private set; }

        public int NominalValue { get; private set; }

        public int Count { get; private set; }
    }

    public class CashCounts
    {
        public CashCounts(CashCount[] counts, bool discrepancy)
        {
            Counts = counts;
            Discrepancy = discrepancy;
        }

        public CashCount[] Counts { get; private set; }

        public bool Discrepancy { get; private set; }
    }

    public class CashUnits
    {
        public CashUnits(int[] bills, int[] coins)
        {
            Bills = bills;
            Coins = coins;
        }

        public int[] Bills { get; private set; }

        public int[] Coins { get; private set; }
    }
}
