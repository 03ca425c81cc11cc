// Stand-in for POS for .NET's Scanner (Microsoft.PointOfService): a simulated scanner, not hardware.
// While it is enabled, each line written to simulator/Scanner.in is one barcode read: it is queued
// as a DataEvent, and ScanData, ScanDataLabel and ScanDataType are set from it when the event is
// delivered.
using System;
using System.Linq;
using System.Text;

namespace Microsoft.PointOfService
{
    /// <summary>The symbologies the simulated scanner reports (UnifiedPOS SCAN_SDT_ values).</summary>
    public enum BarCodeSymbology
    {
        Unknown = 0, Upca = 101, EanJan8 = 103, EanJan13 = 104, Code128 = 110
    }

    public class Scanner : PosCommon
    {
        private bool decodeData;
        private byte[] scanData = new byte[0];
        private byte[] scanDataLabel = new byte[0];
        private BarCodeSymbology scanDataType = BarCodeSymbology.Unknown;

        public Scanner() : base("ScannerSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool DecodeData
        {
            get { VerifyOpen(); return decodeData; }
            set { VerifyOpen(); decodeData = value; }
        }

        public byte[] ScanData { get { VerifyOpen(); return scanData; } }

        /// <summary>The label without its symbology framing; empty unless DecodeData is set.</summary>
        public byte[] ScanDataLabel { get { VerifyOpen(); return scanDataLabel; } }

        /// <summary>Unknown unless DecodeData is set.</summary>
        public BarCodeSymbology ScanDataType { get { VerifyOpen(); return scanDataType; } }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            scanData = new byte[0];
            scanDataLabel = new byte[0];
            scanDataType = BarCodeSymbology.Unknown;
        }

        protected override void OnInput(string line)
        {
            if (line.Length == 0) return;
            byte[] data = Encoding.ASCII.GetBytes(line);
            BarCodeSymbology type = !line.All(char.IsDigit) ? BarCodeSymbology.Code128
                : line.Length == 13 ? BarCodeSymbology.EanJan13
                : line.Length == 12 ? BarCodeSymbology.Upca
                : line.Length == 8 ? BarCodeSymbology.EanJan8 : BarCodeSymbology.Code128;
            QueueData(0, () =>
            {
                scanData = data;
                scanDataLabel = decodeData ? data : new byte[0];
                scanDataType = decodeData ? type : BarCodeSymbology.Unknown;
            });
        }
    }
}
