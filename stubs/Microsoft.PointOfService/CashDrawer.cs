// Stands in for POS for .NET's CashDrawer (Microsoft.PointOfService.CashDrawer) as a simulated
// device, the "CashDrawerSimulator": there is no drawer, only its state in memory. OpenDrawer
// appends "OpenDrawer" to simulator/CashDrawer.out and opens the drawer; a line "close" written to
// simulator/CashDrawer.in while the device is enabled closes it. Each change raises a
// StatusUpdateEvent with the UnifiedPOS status CASH_SUE_DRAWEROPEN (1) or CASH_SUE_DRAWERCLOSED (0).
// WaitForDrawerClose returns once the drawer is closed; while it waits past BeepTimeout (negative:
// never) it appends one "Beep" line per beep (BeepDuration on, BeepDelay off) to
// simulator/CashDrawer.out.
using System;
using System.Threading;

namespace Microsoft.PointOfService
{
    public class CashDrawer : PosCommon
    {
        // One drawer behind the simulator, whichever instance opens or closes it.
        private static readonly object Drawer = new object();
        private static bool drawerOpened;

        public CashDrawer() : base("CashDrawerSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapStatus { get { VerifyOpen(); return true; } }

        public bool CapStatusMultiDrawerDetect { get { VerifyOpen(); return false; } }

        public bool DrawerOpened { get { VerifyOpen(); lock (Drawer) { return drawerOpened; } } }

        public void OpenDrawer()
        {
            VerifyEnabled();
            WriteOutput("OpenDrawer");
            SetDrawer(true);
        }

        public void WaitForDrawerClose(int beepTimeout, int beepFrequency, int beepDuration, int beepDelay)
        {
            VerifyEnabled();
            DateTime beepAt = beepTimeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(beepTimeout);
            lock (Drawer)
            {
                while (drawerOpened)
                {
                    VerifyEnabled();
                    if (DateTime.Now >= beepAt)
                    {
                        WriteOutput(string.Format("Beep Frequency={0} Duration={1}", beepFrequency, beepDuration));
                        beepAt = DateTime.Now.AddMilliseconds(beepDuration + beepDelay);
                    }
                    Monitor.Wait(Drawer, (int)Math.Max(1, Math.Min(100, (beepAt - DateTime.Now).TotalMilliseconds)));
                }
            }
        }

        protected override void OnInput(string line)
        {
            if (line.Trim().Equals("close", StringComparison.OrdinalIgnoreCase))
            {
                SetDrawer(false);
            }
        }

        private void SetDrawer(bool opened)
        {
            lock (Drawer)
            {
                if (drawerOpened == opened) return;
                drawerOpened = opened;
                Monitor.PulseAll(Drawer);
            }
            QueueEvent(new StatusUpdateEventArgs(opened ? 1 : 0));
        }
    }
}
