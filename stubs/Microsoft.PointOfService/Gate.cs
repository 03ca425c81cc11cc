// Stands in for POS for .NET's Gate (Microsoft.PointOfService) as a simulated device, the
// "GateSimulator": one gate, closed at start, shared by all instances. OpenGate opens it and
// appends "OpenGate" to simulator/Gate.out; while the device is enabled a "close" line in
// simulator/Gate.in closes it again. Each change of GateStatus is reported by the instance that
// made or read it as a StatusUpdateEvent (StatusOpen, StatusClosed). Other lines are ignored.
using System;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum GateStatus { Closed = 1, Open = 2, Blocked = 3, Malfunction = 4 }

    public class Gate : PosCommon
    {
        public const int StatusClosed = 11;
        public const int StatusOpen = 12;
        public const int StatusBlocked = 13;
        public const int StatusMalfunction = 14;

        private static readonly object Sync = new object();
        private static GateStatus status = GateStatus.Closed;

        public Gate() : base("GateSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapGateStatus { get { VerifyOpen(); return true; } }

        public GateStatus GateStatus { get { VerifyOpen(); lock (Sync) { return status; } } }

        public void OpenGate()
        {
            VerifyEnabled();
            lock (Sync)
            {
                if (status == GateStatus.Open) throw new PosControlException("The gate is already open.", ErrorCode.Illegal);
                status = GateStatus.Open;
            }
            WriteOutput("OpenGate");
            QueueEvent(new StatusUpdateEventArgs(StatusOpen));
        }

        /// <summary>Returns once the gate is closed; Timeout when that takes longer than timeout
        /// milliseconds (-1 waits forever).</summary>
        public void WaitForGateClose(int timeout)
        {
            VerifyEnabled();
            if (timeout < -1) throw new PosControlException("Invalid timeout " + timeout, ErrorCode.Illegal);
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (Sync)
            {
                while (status != GateStatus.Closed)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("The gate was not closed within " + timeout + " ms.", ErrorCode.Timeout);
                    Monitor.Wait(Sync, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
            }
        }

        protected override void OnInput(string line)
        {
            if (line.Trim().ToLowerInvariant() != "close") return;
            lock (Sync)
            {
                if (status == GateStatus.Closed) return;
                status = GateStatus.Closed;
                Monitor.PulseAll(Sync);
            }
            QueueEvent(new StatusUpdateEventArgs(StatusClosed));
        }
    }
}
