// Stands in for POS for .NET's Keylock (Microsoft.PointOfService) as a simulated device, the
// "KeylockSimulator": a standard keylock with the three UnifiedPOS positions LOCK_KP_LOCK (1),
// LOCK_KP_NORM (2) and LOCK_KP_SUPR (3), starting at LOCK_KP_NORM. While it is enabled it reads key
// positions from lines of simulator/Keylock.in, one a line: "lock", "normal", "supervisor" or the
// position's number. The key is one for all instances (KeyPosition, WaitForKeylockChange); each
// enabled instance raises a StatusUpdateEvent with the position as its status when a line turns
// the key from the position it reported last. Other lines are ignored.
using System;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum KeylockType { Standard = 1, Electronic = 2 }

    public class Keylock : PosCommon
    {
        private static readonly string[] PositionNames = { "", "lock", "normal", "supervisor" };
        private static readonly object Key = new object();
        private static int position = 2, changes;

        private int reported;

        public Keylock() : base("KeylockSimulator")
        {
            lock (Key) { reported = position; }
        }

        /// <summary>UnifiedPOS makes the Keylock sharable: every application may enable it without a claim.</summary>
        protected override bool Sharable { get { return true; } }

        protected override bool ReadsInput { get { return true; } }

        public KeylockType CapKeylockType { get { VerifyOpen(); return KeylockType.Standard; } }

        /// <summary>A standard keylock has no electronic key value.</summary>
        public byte[] ElectronicKeyValue { get { VerifyOpen(); return new byte[0]; } }

        public int KeyPosition { get { VerifyOpen(); lock (Key) { return position; } } }

        public int PositionCount { get { VerifyOpen(); return PositionNames.Length - 1; } }

        /// <summary>Returns once the key is at keyPosition, or for LOCK_KP_ANY (0) at the next turn;
        /// Timeout when that takes longer than timeout milliseconds (-1 waits forever).</summary>
        public void WaitForKeylockChange(int keyPosition, int timeout)
        {
            VerifyEnabled();
            if (keyPosition < 0 || keyPosition > PositionCount) throw new PosControlException("No key position " + keyPosition, ErrorCode.Illegal);
            if (timeout < -1) throw new PosControlException("Invalid timeout " + timeout, ErrorCode.Illegal);
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (Key)
            {
                int seen = changes;
                while (keyPosition == 0 ? changes == seen : position != keyPosition)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("The key was not turned within " + timeout + " ms.", ErrorCode.Timeout);
                    Monitor.Wait(Key, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
            }
        }

        protected override void OnInput(string line)
        {
            string word = line.Trim().ToLowerInvariant();
            int turned = Array.IndexOf(PositionNames, word);
            if (turned <= 0 && (!int.TryParse(word, out turned) || turned < 1 || turned > PositionCount)) return;
            lock (Key)
            {
                if (position != turned)
                {
                    position = turned;
                    changes++;
                    Monitor.PulseAll(Key);
                }
                if (reported == turned) return;
                reported = turned;
            }
            QueueEvent(new StatusUpdateEventArgs(turned));
        }
    }
}
