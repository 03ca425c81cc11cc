// Stand-in for POS for .NET's CoinAcceptor (Microsoft.PointOfService), as a simulated device
// "CoinAcceptorSimulator": a CashAcceptor (see CashAcceptor.cs) that takes euro coins, given in
// cents, lines such as "50" or "50:3" of simulator/CoinAcceptor.in. Its cash units hold 500 coins
// and only the coins it takes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class CoinAcceptor : CashAcceptor
    {
        // The cash units of the one simulated device: (type, nominal value) -> count.
        private static readonly SortedDictionary<Tuple<CashCountType, int>, int> Units = new SortedDictionary<Tuple<CashCountType, int>, int>();

        private static readonly int[] Coins = { 1, 2, 5, 10, 20, 50, 100, 200 };

        public CoinAcceptor() : base("CoinAcceptorSimulator", CashCountType.Coin, Coins, 500, 450, Units) { }

        protected override void VerifyCounts(IEnumerable<CashCount> cashCounts)
        {
            if (cashCounts.Any(c => c.Type != CashCountType.Coin || !Coins.Contains(c.NominalValue) || c.Count < 0))
            {
                throw new PosControlException("Not a count of a coin the device takes.", ErrorCode.Illegal);
            }
        }
    }
}
