// Stand-in for POS for .NET's ItemDispenser (Microsoft.PointOfService) as a simulated device
// "ItemDispenserSimulator": no hardware is driven. Each opened device holds MaxSlots (5) item slots
// in memory, 10 items in each. DispenseItem takes items from a slot (as many as it holds, at most
// the number asked for) and appends what it dispensed to simulator/ItemDispenser.out;
// AdjustItemCount sets the count of a slot and ReadItemCount reads it. A slot with 2 items or fewer
// is nearly empty, one with none is empty; a change of DispenserStatus is reported by a
// StatusUpdateEvent carrying the new status. Values of ItemDispenserStatus follow the UnifiedPOS
// constants.
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum ItemDispenserStatus { Ok = 1, Empty = 2, NearEmpty = 3, Jam = 4 }

    public class ItemDispenser : PosCommon
    {
        private const int NearEmptyCount = 2;

        private readonly int[] slots = { 10, 10, 10, 10, 10 };
        private ItemDispenserStatus status = ItemDispenserStatus.Ok;

        public ItemDispenser() : base("ItemDispenserSimulator") { }

        public bool CapEmptySensor { get { VerifyOpen(); return true; } }

        public bool CapIndividualSlotStatus { get { VerifyOpen(); return false; } }

        public bool CapJamSensor { get { VerifyOpen(); return false; } }

        public bool CapNearEmptySensor { get { VerifyOpen(); return true; } }

        public int MaxSlots { get { VerifyOpen(); return slots.Length; } }

        public ItemDispenserStatus DispenserStatus
        {
            get { VerifyOpen(); lock (slots) { return SensedStatus(); } }
        }

        /// <summary>Sets the number of items held in a slot and writes "AdjustItemCount slot count".</summary>
        public void AdjustItemCount(int itemCount, int slotNumber)
        {
            VerifyEnabled();
            CheckSlot(slotNumber);
            if (itemCount < 0) throw new PosControlException("The item count must not be negative: " + itemCount, ErrorCode.Illegal);
            lock (slots)
            {
                slots[slotNumber - 1] = itemCount;
                WriteOutput("AdjustItemCount " + slotNumber + " " + itemCount);
                ReportStatus();
            }
        }

        /// <summary>Dispenses up to numItem items from a slot, leaves in numItem how many it dispensed and
        /// writes "DispenseItem slot dispensed left". A number that is not positive is Illegal.</summary>
        public void DispenseItem(ref int numItem, int slotNumber)
        {
            VerifyEnabled();
            CheckSlot(slotNumber);
            if (numItem <= 0) throw new PosControlException("The number of items must be positive: " + numItem, ErrorCode.Illegal);
            lock (slots)
            {
                numItem = System.Math.Min(numItem, slots[slotNumber - 1]);
                slots[slotNumber - 1] -= numItem;
                WriteOutput("DispenseItem " + slotNumber + " " + numItem + " " + slots[slotNumber - 1]);
                ReportStatus();
            }
        }

        public int ReadItemCount(int slotNumber)
        {
            VerifyEnabled();
            CheckSlot(slotNumber);
            lock (slots) { return slots[slotNumber - 1]; }
        }

        private void CheckSlot(int slotNumber)
        {
            if (slotNumber < 1 || slotNumber > slots.Length) throw new PosControlException("No slot " + slotNumber, ErrorCode.Illegal);
        }

        private void ReportStatus()
        {
            ItemDispenserStatus now = SensedStatus();
            if (now != status)
            {
                status = now;
                QueueEvent(new StatusUpdateEventArgs((int)now));
            }
        }

        private ItemDispenserStatus SensedStatus()
        {
            if (slots.Any(c => c == 0)) return ItemDispenserStatus.Empty;
            return slots.Any(c => c <= NearEmptyCount) ? ItemDispenserStatus.NearEmpty : ItemDispenserStatus.Ok;
        }
    }
}
