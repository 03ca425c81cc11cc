// Stand-in for POS for .NET's CoinDispenser (Microsoft.PointOfService) as a simulated device
// "CoinDispenserSimulator": no hardware is driven. Each opened device holds full coin slots in
// memory (10 coins of each of 200, 100, 50, 20, 10, 5, 2 and 1), DispenseChange takes the coins
// from them, largest first, and appends what it paid out to simulator/CoinDispenser.out. A slot
// with 2 coins or fewer is nearly empty, one with none is empty; a change of DispenserStatus is
// reported by a StatusUpdateEvent. Values of CoinDispenserStatus follow the UnifiedPOS constants.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum CoinDispenserStatus { OK = 1, Empty = 2, NearEmpty = 3, Jam = 4 }

    public class CoinDispenser : PosCommon
    {
        private const int NearEmptyCount = 2;

        // Nominal value -> coin count, largest value first.
        private readonly SortedDictionary<int, int> slots = new SortedDictionary<int, int>(Comparer<int>.Create((a, b) => b.CompareTo(a)));
        private CoinDispenserStatus status = CoinDispenserStatus.OK;

        public CoinDispenser() : base("CoinDispenserSimulator")
        {
            foreach (int nominal in new[] { 200, 100, 50, 20, 10, 5, 2, 1 })
            {
                slots[nominal] = 10;
            }
        }

        public bool CapEmptySensor { get { VerifyOpen(); return true; } }

        public bool CapJamSensor { get { VerifyOpen(); return false; } }

        public bool CapNearEmptySensor { get { VerifyOpen(); return true; } }

        public CoinDispenserStatus DispenserStatus
        {
            get { VerifyOpen(); lock (slots) { return SensedStatus(); } }
        }

        /// <summary>Pays out amount from the slots and writes "DispenseChange amount value:count,..."
        /// to the output file. An amount that is not positive, or that the coins held cannot make up,
        /// is Illegal and takes no coin.</summary>
        public void DispenseChange(int amount)
        {
            VerifyEnabled();
            if (amount <= 0) throw new PosControlException("The amount must be positive: " + amount, ErrorCode.Illegal);
            lock (slots)
            {
                List<KeyValuePair<int, int>> coins = new List<KeyValuePair<int, int>>();
                int left = amount;
                foreach (KeyValuePair<int, int> slot in slots)
                {
                    int count = System.Math.Min(left / slot.Key, slot.Value);
                    if (count > 0) coins.Add(new KeyValuePair<int, int>(slot.Key, count));
                    left -= count * slot.Key;
                }
                if (left != 0) throw new PosControlException("The coins held cannot make up " + amount, ErrorCode.Illegal);
                foreach (KeyValuePair<int, int> coin in coins)
                {
                    slots[coin.Key] -= coin.Value;
                }
                WriteOutput("DispenseChange " + amount + " " + string.Join(",", coins.Select(c => c.Key + ":" + c.Value)));
                CoinDispenserStatus now = SensedStatus();
                if (now != status)
                {
                    status = now;
                    QueueEvent(new StatusUpdateEventArgs((int)now));
                }
            }
        }

        private CoinDispenserStatus SensedStatus()
        {
            if (slots.Values.Any(c => c == 0)) return CoinDispenserStatus.Empty;
            return slots.Values.Any(c => c <= NearEmptyCount) ? CoinDispenserStatus.NearEmpty : CoinDispenserStatus.OK;
        }
    }
}
