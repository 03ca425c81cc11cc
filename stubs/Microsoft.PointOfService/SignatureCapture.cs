// Stand-in for POS for .NET's SignatureCapture (Microsoft.PointOfService): a simulated signature
// pad, not hardware. After BeginCapture, the next line written to simulator/SignatureCapture.in
// while the device is enabled is the signature the user signed and ended: points "x,y" separated
// by spaces, a "/" between strokes. It ends the capture with a DataEvent; PointArray (each stroke
// followed by the end-of-stroke point 0xFFFF,0xFFFF) and RawData (the line's bytes) are set from
// it when the event is delivered. A line that is no such signature gives an input ErrorEvent.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Microsoft.PointOfService
{
    public class SignatureCapture : PosCommon
    {
        private const int MaxX = 639, MaxY = 239;
        private static readonly Point EndOfStroke = new Point(0xFFFF, 0xFFFF);

        private readonly object captureLock = new object();
        private bool capturing, realTimeDataEnabled;
        private Point[] pointArray = new Point[0];
        private byte[] rawData = new byte[0];

        public SignatureCapture() : base("SignatureCaptureSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapDisplay { get { VerifyOpen(); return false; } }

        public bool CapRealTimeData { get { VerifyOpen(); return false; } }

        public bool CapUserTerminated { get { VerifyOpen(); return true; } }

        public int MaximumX { get { VerifyOpen(); return MaxX; } }

        public int MaximumY { get { VerifyOpen(); return MaxY; } }

        public Point[] PointArray { get { VerifyOpen(); return pointArray; } }

        public byte[] RawData { get { VerifyOpen(); return rawData; } }

        /// <summary>Only false can be set, as CapRealTimeData is false.</summary>
        public bool RealTimeDataEnabled
        {
            get { VerifyOpen(); return realTimeDataEnabled; }
            set
            {
                VerifyOpen();
                if (value && !CapRealTimeData) throw new PosControlException("The device has no real time data.", ErrorCode.Illegal);
                realTimeDataEnabled = value;
            }
        }

        /// <summary>The simulator has no display (CapDisplay is false), so the form name is not shown.</summary>
        public void BeginCapture(string formName)
        {
            VerifyEnabled();
            lock (captureLock)
            {
                if (capturing) throw new PosControlException("A capture is already in progress.", ErrorCode.Illegal);
                capturing = true;
            }
        }

        public void EndCapture()
        {
            VerifyEnabled();
            lock (captureLock)
            {
                if (!capturing) throw new PosControlException("No capture is in progress.", ErrorCode.Illegal);
                capturing = false;
            }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            pointArray = new Point[0];
            rawData = new byte[0];
        }

        protected override void OnInput(string line)
        {
            lock (captureLock)
            {
                if (!capturing || line.Trim().Length == 0) return;
                capturing = false;
            }
            Point[] points = ParseSignature(line);
            if (points == null)
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            byte[] data = Encoding.ASCII.GetBytes(line);
            QueueData(0, () =>
            {
                pointArray = points;
                rawData = data;
            });
        }

        private static Point[] ParseSignature(string line)
        {
            List<Point> points = new List<Point>();
            int strokePoints = 0;
            foreach (string token in (line + " /").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (token == "/")
                {
                    if (strokePoints > 0) points.Add(EndOfStroke);
                    strokePoints = 0;
                    continue;
                }
                string[] xy = token.Split(',');
                int x, y;
                if (xy.Length != 2 || !int.TryParse(xy[0], out x) || !int.TryParse(xy[1], out y)
                    || x < 0 || x > MaxX || y < 0 || y > MaxY)
                {
                    return null;
                }
                points.Add(new Point(x, y));
                strokePoints++;
            }
            return points.Count > 0 ? points.ToArray() : null;
        }
    }
}
