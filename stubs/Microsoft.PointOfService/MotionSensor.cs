// Stands in for POS for .NET's MotionSensor (Microsoft.PointOfService) as a simulated device, the
// "MotionSensorSimulator": it senses no motion, it reads it from lines of simulator/MotionSensor.in
// while it is enabled, one a line: "present" (or "motion") and "absent". Each instance starts with
// no motion; a line that changes its Motion raises a StatusUpdateEvent with MOTION_M_PRESENT (1)
// or MOTION_M_ABSENT (2) and wakes WaitForMotion. Timeout is kept as it is set; absence is reported
// by an "absent" line. Other lines are ignored.
using System;
using System.Threading;

namespace Microsoft.PointOfService
{
    public class MotionSensor : PosCommon
    {
        private const int StatusMotionPresent = 1;
        private const int StatusMotionAbsent = 2;

        private readonly object sensor = new object();
        private bool motion;
        private int timeout = 1000;

        public MotionSensor() : base("MotionSensorSimulator") { }

        /// <summary>UnifiedPOS makes the Motion Sensor sharable: every application may enable it without a claim.</summary>
        protected override bool Sharable { get { return true; } }

        protected override bool ReadsInput { get { return true; } }

        public bool Motion { get { VerifyOpen(); lock (sensor) { return motion; } } }

        public int Timeout
        {
            get { VerifyOpen(); return timeout; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Invalid timeout " + value, ErrorCode.Illegal);
                timeout = value;
            }
        }

        /// <summary>Returns once motion is present; Timeout when none comes within timeout
        /// milliseconds (-1 waits forever).</summary>
        public void WaitForMotion(int timeout)
        {
            VerifyEnabled();
            if (timeout < -1) throw new PosControlException("Invalid timeout " + timeout, ErrorCode.Illegal);
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (sensor)
            {
                while (!motion)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No motion within " + timeout + " ms.", ErrorCode.Timeout);
                    Monitor.Wait(sensor, timeout < 0 ? System.Threading.Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
            }
        }

        protected override void OnInput(string line)
        {
            string word = line.Trim().ToLowerInvariant();
            if (word != "present" && word != "motion" && word != "absent") return;
            bool present = word != "absent";
            lock (sensor)
            {
                if (motion == present) return;
                motion = present;
                Monitor.PulseAll(sensor);
            }
            QueueEvent(new StatusUpdateEventArgs(present ? StatusMotionPresent : StatusMotionAbsent));
        }
    }
}
