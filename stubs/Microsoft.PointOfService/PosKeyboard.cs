// Stand-in for POS for .NET's PosKeyboard (Microsoft.PointOfService), as a simulated device: it
// is not the real library and reads no keyboard. While enabled, each line written to
// simulator/POSKeyboard.in is one key press, given as its key code (for example "13"); it is
// delivered as a DataEvent with POSKeyData set to that code, followed by a key-up DataEvent
// when EventTypes is DownUp. A line that is not a key code raises an input ErrorEvent.
using System;

namespace Microsoft.PointOfService
{
    public enum KeyboardEventType { Down = 1, DownUp = 2 }

    public enum KeyEvent { Down = 1, Up = 2 }

    public class PosKeyboard : PosCommon
    {
        private KeyboardEventType eventTypes = KeyboardEventType.Down;
        private int posKeyData;
        private KeyEvent posKeyEventType = KeyEvent.Down;

        public PosKeyboard() : base("POSKeyboardSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapKeyUp { get { VerifyOpen(); return true; } }

        public KeyboardEventType EventTypes
        {
            get { VerifyOpen(); return eventTypes; }
            set { VerifyOpen(); eventTypes = value; }
        }

        public int PosKeyData { get { VerifyOpen(); return posKeyData; } }

        public KeyEvent PosKeyEventType { get { VerifyOpen(); return posKeyEventType; } }

        protected override void OnInput(string line)
        {
            int code;
            if (!int.TryParse(line.Trim(), out code))
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            QueueData(0, () => { posKeyData = code; posKeyEventType = KeyEvent.Down; });
            if (eventTypes == KeyboardEventType.DownUp)
            {
                QueueData(0, () => { posKeyData = code; posKeyEventType = KeyEvent.Up; });
            }
        }
    }
}
