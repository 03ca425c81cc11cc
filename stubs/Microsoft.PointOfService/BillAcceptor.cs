// Stand-in for POS for .NET's BillAcceptor (Microsoft.PointOfService), as a simulated device
// "BillAcceptorSimulator": a CashAcceptor (see CashAcceptor.cs) that takes euro bills, lines such
// as "20" or "20:3" of simulator/BillAcceptor.in. Its cash units hold 100 bills; any count may be
// set by AdjustCashCounts, a new denomination adding a unit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public class BillAcceptor : CashAcceptor
    {
        // The cash units of the one simulated device: (type, nominal value) -> count.
        private static readonly SortedDictionary<Tuple<CashCountType, int>, int> Units = new SortedDictionary<Tuple<CashCountType, int>, int>();

        private static readonly int[] Bills = { 5, 10, 20, 50, 100, 200, 500 };

        public BillAcceptor() : base("BillAcceptorSimulator", CashCountType.Bill, Bills, 100, 90, Units) { }

        protected override void VerifyCounts(IEnumerable<CashCount> cashCounts)
        {
            if (cashCounts.Any(c => c.Count < 0)) throw new PosControlException("Negative count.", ErrorCode.Illegal);
        }
    }
}
