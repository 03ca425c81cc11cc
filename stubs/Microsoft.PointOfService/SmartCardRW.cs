// Stand-in for POS for .NET's SmartCardRW (Microsoft.PointOfService), as a simulated device: it is
// not the real library and talks to no card. The simulated reader has one slot (slot bit 1). While
// it is enabled, each line written to simulator/SmartCardRW.in is a card put into the slot, the
// line's text (UTF-8) being the card's data: the card is present (SCPresentSensor 1) and a
// DataEvent whose Status is the number of data bytes is raised. ReadData answers with the card's
// data. WriteData runs asynchronously (OutputID, then OutputCompleteEvent) and appends
// "<action> <data>" to simulator/SmartCardRW.out; StoreData also becomes the card's data.
// BeginInsertion waits (up to its timeout) for a card; BeginRemoval ejects the card. Reading or
// writing with no card in the slot fails with Extended, ESC_NO_CARD (204).
using System;
using System.Text;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum SmartCardReadAction { ReadData = 11, ReadProgram = 12, ExecuteAndReadData = 13, XmlReadBlockData = 14 }

    public enum SmartCardWriteAction { StoreData = 21, StoreProgram = 22, ExecuteData = 23, XmlBlockData = 24, SecurityFuse = 25, Reset = 26 }

    public class SmartCardRW : PosCommon
    {
        private const int Slot = 1, NoCard = 204;
        private const int ModeTrans = 1, ModeBlock = 2, ModeApdu = 4, ModeXml = 8, Iso = 1, Emv = 2, ProtocolT0 = 1, ProtocolT1 = 2;

        private readonly object slot = new object();
        private byte[] card;
        private bool inserting, removing, transaction;
        private int interfaceMode = ModeTrans, isoEmvMode = Iso, scSlot = Slot;

        public SmartCardRW() : base("SmartCardRWSimulator")
        {
            // A smart card reader/writer writes asynchronously: each WriteData gets an OutputID.
            AsyncMode = true;
        }

        protected override bool ReadsInput { get { return true; } }

        #region Capabilities

        public bool CapCardErrorDetection { get { VerifyOpen(); return true; } }

        public int CapInterfaceMode { get { VerifyOpen(); return ModeTrans | ModeBlock | ModeApdu | ModeXml; } }

        public int CapIsoEmvMode { get { VerifyOpen(); return Iso | Emv; } }

        public int CapSCPresentSensor { get { VerifyOpen(); return Slot; } }

        public int CapSCSlots { get { VerifyOpen(); return Slot; } }

        public int CapTransmissionProtocol { get { VerifyOpen(); return ProtocolT0 | ProtocolT1; } }

        #endregion

        #region Settings and state

        /// <summary>One of the modes of CapInterfaceMode.</summary>
        public int InterfaceMode
        {
            get { VerifyOpen(); return interfaceMode; }
            set { VerifyOpen(); interfaceMode = OneOf(value, CapInterfaceMode, "InterfaceMode"); }
        }

        /// <summary>ISO (1) or EMV (2).</summary>
        public int IsoEmvMode
        {
            get { VerifyOpen(); return isoEmvMode; }
            set { VerifyOpen(); isoEmvMode = OneOf(value, CapIsoEmvMode, "IsoEmvMode"); }
        }

        /// <summary>The selected slot, one bit of CapSCSlots.</summary>
        public int SCSlot
        {
            get { VerifyOpen(); return scSlot; }
            set { VerifyOpen(); scSlot = OneOf(value, CapSCSlots, "SCSlot"); }
        }

        /// <summary>The slots holding a card.</summary>
        public int SCPresentSensor
        {
            get { VerifyOpen(); lock (slot) { return card != null ? Slot : 0; } }
        }

        /// <summary>True from EndInsertion with a card in the slot until BeginRemoval.</summary>
        public bool TransactionInProgress
        {
            get { VerifyOpen(); lock (slot) { return transaction; } }
        }

        public int TransmissionProtocol { get { VerifyOpen(); return ProtocolT0; } }

        #endregion

        #region Insertion and removal

        /// <summary>Waits up to timeout milliseconds (-1: without end) for a card in the slot.</summary>
        public void BeginInsertion(int timeout)
        {
            VerifyEnabled();
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (slot)
            {
                inserting = true;
                while (card == null)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No card was inserted.", ErrorCode.Timeout);
                    Monitor.Wait(slot, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
            }
        }

        public void EndInsertion()
        {
            VerifyEnabled();
            lock (slot)
            {
                if (!inserting) throw new PosControlException("BeginInsertion was not called.", ErrorCode.Illegal);
                inserting = false;
                transaction = card != null;
            }
        }

        /// <summary>Ejects the card at once.</summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            lock (slot)
            {
                removing = true;
                card = null;
                transaction = false;
            }
        }

        public void EndRemoval()
        {
            VerifyEnabled();
            lock (slot)
            {
                if (!removing) throw new PosControlException("BeginRemoval was not called.", ErrorCode.Illegal);
                removing = false;
            }
        }

        #endregion

        #region Reading and writing

        /// <summary>Answers every read action with the card's data.</summary>
        public byte[] ReadData(SmartCardReadAction action, byte[] data)
        {
            VerifyEnabled();
            lock (slot)
            {
                VerifyCard();
                return (byte[])card.Clone();
            }
        }

        public void WriteData(SmartCardWriteAction action, byte[] data)
        {
            VerifyEnabled();
            lock (slot)
            {
                VerifyCard();
            }
            byte[] written = (byte[])(data ?? new byte[0]).Clone();
            RunOutput(() =>
            {
                lock (slot)
                {
                    VerifyCard();
                    WriteOutput(action + " " + Encoding.UTF8.GetString(written));
                    if (action == SmartCardWriteAction.StoreData) card = written;
                }
            });
        }

        #endregion

        protected override void OnInput(string line)
        {
            byte[] data = Encoding.UTF8.GetBytes(line);
            lock (slot)
            {
                card = data;
                Monitor.PulseAll(slot);
            }
            QueueData(data.Length, null);
        }

        private void VerifyCard()
        {
            if (card == null) throw new PosControlException("No card in the slot.", ErrorCode.Extended, NoCard);
        }

        private static int OneOf(int value, int capability, string name)
        {
            if (value == 0 || (value & (value - 1)) != 0 || (value & ~capability) != 0)
            {
                throw new PosControlException(name + " " + value + " is not supported.", ErrorCode.Illegal);
            }
            return value;
        }
    }
}
