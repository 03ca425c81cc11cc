// Stand-in for POS for .NET's Biometrics (Microsoft.PointOfService) as a simulated device,
// "BiometricsSimulator": it reads no sensor. While it is enabled, each line written to
// simulator/Biometrics.in is one biometric sample, the line's text being the sample data. During
// BeginEnrollCapture or BeginVerifyCapture a sample ends the capture: it is queued as a DataEvent
// (Status 1 for an enrollment, 2 for a verification) and becomes the captured BIR and RawSensorData
// when the event is delivered; an empty line fails the capture with an input ErrorEvent. Outside a
// capture a sample waits for the next Verify or Identify, which compare it with the reference
// records; VerifyMatch and IdentifyMatch compare the records they are given. A record matches when
// its sample data equals the sample; an enrolled record's data block is the sample, a zero byte and
// the enrollment payload. SensorColor, SensorOrientation and SensorType values follow the
// UnifiedPOS constants.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum SensorColor { Monochrome = 1, Grayscale = 2, Color16 = 4, Color256 = 8, FullColor = 16 }

    public enum SensorOrientation { Normal = 1, Right = 2, Inverted = 3, Left = 4 }

    public enum SensorType
    {
        FacialFeatures = 1, Voice = 2, Fingerprint = 3, Iris = 4, Retina = 5, HandGeometry = 6, SignatureDynamics = 7,
        KeystrokeDynamics = 8, LipMovement = 9, ThermalFaceImage = 10, ThermalHandImage = 11, Gait = 12, Password = 13
    }

    public enum BirPurpose
    {
        Unspecified = 0, Enroll = 1, EnrollForVerificationOnly = 2, EnrollForIdentificationOnly = 3, Verify = 4, Identify = 5, Audit = 6
    }

    /// <summary>A biometric information record: its header fields and its biometric data block.</summary>
    public class BiometricsInformationRecord
    {
        public Version Version { get; set; }

        public int DataType { get; set; }

        public BirPurpose Purpose { get; set; }

        public int FormatOwner { get; set; }

        public int FormatId { get; set; }

        public SensorType SensorType { get; set; }

        public DateTime CreatedTime { get; set; }

        public int BiometricDataBlockSize { get; set; }

        public byte[] BiometricDataBlock { get; set; }

        public byte[] GetBiometricDataBlock() { return BiometricDataBlock; }
    }

    /// <summary>Outcome of Verify and VerifyMatch.</summary>
    public class BiometricsVerifyResult
    {
        private readonly byte[] payload;

        public BiometricsVerifyResult(bool result, int falseAcceptRateAchieved, int falseRejectRateAchieved,
            BiometricsInformationRecord adaptedBir, byte[] payload)
        {
            Result = result;
            FalseAcceptRateAchieved = falseAcceptRateAchieved;
            FalseRejectRateAchieved = falseRejectRateAchieved;
            AdaptedBir = adaptedBir;
            this.payload = payload;
        }

        public bool Result { get; private set; }

        public int FalseAcceptRateAchieved { get; private set; }

        public int FalseRejectRateAchieved { get; private set; }

        public BiometricsInformationRecord AdaptedBir { get; private set; }

        public byte[] GetPayload() { return payload; }
    }

    public class Biometrics : PosCommon
    {
        private const int EnrollCapture = 1, VerifyCapture = 2;
        private static readonly string[] Algorithms = { "ExactMatch" };

        private readonly object samples = new object();
        private int capture;
        private byte[] enrollPayload = new byte[0];
        private byte[] pendingSample;
        private int algorithm, sensorColor = (int)Microsoft.PointOfService.SensorColor.Grayscale;
        private int sensorOrientation = (int)Microsoft.PointOfService.SensorOrientation.Normal;
        private int sensorType = (int)Microsoft.PointOfService.SensorType.Fingerprint;
        private bool realTimeDataEnabled;
        private BiometricsInformationRecord bir;
        private byte[] rawSensorData = new byte[0];
        private BinaryConversion binaryConversion = BinaryConversion.None;

        public Biometrics() : base("BiometricsSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        #region Properties

        public string[] AlgorithmList { get { VerifyOpen(); return Algorithms; } }

        /// <summary>0 is the default algorithm, 1 to n name an entry of AlgorithmList.</summary>
        public int Algorithm
        {
            get { VerifyOpen(); return algorithm; }
            set
            {
                VerifyOpen();
                if (value < 0 || value > Algorithms.Length) throw new PosControlException("No such algorithm: " + value, ErrorCode.Illegal);
                algorithm = value;
            }
        }

        public bool CapPrematchData { get { VerifyOpen(); return false; } }

        public bool CapRawSensorData { get { VerifyOpen(); return true; } }

        public bool CapRealTimeData { get { VerifyOpen(); return false; } }

        public int CapSensorColor { get { VerifyOpen(); return (int)(Microsoft.PointOfService.SensorColor.Monochrome | Microsoft.PointOfService.SensorColor.Grayscale); } }

        public int CapSensorOrientation { get { VerifyOpen(); return (int)Microsoft.PointOfService.SensorOrientation.Normal; } }

        public int CapSensorType { get { VerifyOpen(); return (int)Microsoft.PointOfService.SensorType.Fingerprint; } }

        public bool CapTemplateAdaptation { get { VerifyOpen(); return true; } }

        public bool RealTimeDataEnabled
        {
            get { VerifyOpen(); return realTimeDataEnabled; }
            set
            {
                VerifyOpen();
                if (value) throw new PosControlException("The device has no real time data.", ErrorCode.Illegal);
                realTimeDataEnabled = value;
            }
        }

        public int SensorColor
        {
            get { VerifyOpen(); return sensorColor; }
            set { VerifyOpen(); sensorColor = CheckSupported(value, value > 0 && (value & CapSensorColor) == value && (value & (value - 1)) == 0, "sensor color"); }
        }

        public int SensorOrientation
        {
            get { VerifyOpen(); return sensorOrientation; }
            set { VerifyOpen(); sensorOrientation = CheckSupported(value, value == CapSensorOrientation, "sensor orientation"); }
        }

        public int SensorType
        {
            get { VerifyOpen(); return sensorType; }
            set { VerifyOpen(); sensorType = CheckSupported(value, value == CapSensorType, "sensor type"); }
        }

        /// <summary>The record of the last capture, set when its DataEvent is delivered.</summary>
        public BiometricsInformationRecord BIR { get { VerifyOpen(); return bir; } }

        /// <summary>The sample data of the last capture.</summary>
        public byte[] RawSensorData { get { VerifyOpen(); return rawSensorData; } }

        public BinaryConversion BinaryConversion
        {
            get { VerifyOpen(); return binaryConversion; }
            set { VerifyOpen(); binaryConversion = value; }
        }

        #endregion

        #region Capture

        /// <summary>
        /// The referenceBir argument is ignored in this stub, unlike UnifiedPOS, where a non-null
        /// record is the one the enrollment adapts; here each enrollment builds a new record from
        /// the sample and payload.
        /// </summary>
        public void BeginEnrollCapture(BiometricsInformationRecord referenceBir, byte[] payload)
        {
            VerifyEnabled();
            lock (samples)
            {
                if (capture != 0) throw new PosControlException("A capture is in progress.", ErrorCode.Illegal);
                capture = EnrollCapture;
                enrollPayload = payload ?? new byte[0];
            }
        }

        public void BeginVerifyCapture()
        {
            VerifyEnabled();
            lock (samples)
            {
                if (capture != 0) throw new PosControlException("A capture is in progress.", ErrorCode.Illegal);
                capture = VerifyCapture;
            }
        }

        public void EndCapture()
        {
            VerifyEnabled();
            lock (samples)
            {
                if (capture == 0) throw new PosControlException("No capture is in progress.", ErrorCode.Illegal);
                capture = 0;
            }
        }

        public override void ClearInput()
        {
            base.ClearInput();
            lock (samples) { pendingSample = null; }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            bir = null;
            rawSensorData = new byte[0];
        }

        protected override void OnInput(string line)
        {
            lock (samples)
            {
                if (capture == 0)
                {
                    if (line.Length == 0) return;
                    pendingSample = Encoding.UTF8.GetBytes(line);
                    Monitor.PulseAll(samples);
                    return;
                }
                int kind = capture;
                capture = 0;
                if (line.Length == 0)
                {
                    QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                    return;
                }
                byte[] sample = Encoding.UTF8.GetBytes(line);
                BiometricsInformationRecord record = kind == EnrollCapture
                    ? NewRecord(BirPurpose.Enroll, sample.Concat(new byte[] { 0 }).Concat(enrollPayload).ToArray())
                    : NewRecord(BirPurpose.Verify, sample);
                QueueData(kind, () => { bir = record; rawSensorData = sample; });
            }
        }

        #endregion

        #region Matching

        /// <summary>
        /// The maxFARRequested, maxFRRRequested and farPrecedence arguments are ignored in this
        /// stub, unlike UnifiedPOS, where they set the false accept and false reject criteria for a
        /// match; here only exact equality of sample data decides.
        /// </summary>
        public BiometricsVerifyResult Verify(int maxFARRequested, int maxFRRRequested, bool farPrecedence,
            BiometricsInformationRecord referenceBir, bool adaptBir, int timeout)
        {
            VerifyEnabled();
            return Compare(TakeSample(timeout), referenceBir, adaptBir);
        }

        public BiometricsVerifyResult VerifyMatch(int maxFARRequested, int maxFRRRequested, bool farPrecedence,
            BiometricsInformationRecord sampleBir, BiometricsInformationRecord referenceBir, bool adaptBir)
        {
            VerifyEnabled();
            return Compare(SampleOf(sampleBir), referenceBir, adaptBir);
        }

        /// <summary>
        /// As in Verify, the FAR and FRR arguments and farPrecedence are ignored in this stub,
        /// unlike UnifiedPOS, where they set the match criteria; the indices returned are every
        /// exact match, in population order.
        /// </summary>
        public int[] Identify(int maxFARRequested, int maxFRRRequested, bool farPrecedence,
            IEnumerable<BiometricsInformationRecord> referenceBirPopulation, int timeout)
        {
            VerifyEnabled();
            return Matches(TakeSample(timeout), referenceBirPopulation);
        }

        public int[] IdentifyMatch(int maxFARRequested, int maxFRRRequested, bool farPrecedence,
            BiometricsInformationRecord sampleBir, IEnumerable<BiometricsInformationRecord> referenceBirPopulation)
        {
            VerifyEnabled();
            return Matches(SampleOf(sampleBir), referenceBirPopulation);
        }

        public BiometricsInformationRecord ProcessPrematchData(BiometricsInformationRecord sampleBir, BiometricsInformationRecord prematchDataBir)
        {
            VerifyEnabled();
            throw new PosControlException("The device has no prematch data.", ErrorCode.Illegal);
        }

        /// <summary>Waits up to timeout milliseconds (-1: forever) for a sample read outside a capture.</summary>
        private byte[] TakeSample(int timeout)
        {
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (samples)
            {
                while (pendingSample == null)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No sample was read in time.", ErrorCode.Timeout);
                    Monitor.Wait(samples, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
                byte[] sample = pendingSample;
                pendingSample = null;
                rawSensorData = sample;
                return sample;
            }
        }

        private BiometricsVerifyResult Compare(byte[] sample, BiometricsInformationRecord referenceBir, bool adaptBir)
        {
            byte[] block = referenceBir.GetBiometricDataBlock();
            int split = Array.IndexOf(block, (byte)0);
            byte[] payload = split < 0 ? new byte[0] : block.Skip(split + 1).ToArray();
            bool match = SampleOf(referenceBir).SequenceEqual(sample);
            BiometricsInformationRecord adapted = match && adaptBir
                ? NewRecord(referenceBir.Purpose, sample.Concat(new byte[] { 0 }).Concat(payload).ToArray())
                : referenceBir;
            // The simulator compares exactly, so neither a false accept nor a false reject occurs.
            return new BiometricsVerifyResult(match, 0, 0, adapted, match ? payload : new byte[0]);
        }

        private static int[] Matches(byte[] sample, IEnumerable<BiometricsInformationRecord> population)
        {
            return population.Select((record, index) => SampleOf(record).SequenceEqual(sample) ? index : -1)
                .Where(index => index >= 0).ToArray();
        }

        /// <summary>The sample data of a record: its data block up to the first zero byte.</summary>
        private static byte[] SampleOf(BiometricsInformationRecord record)
        {
            return record.GetBiometricDataBlock().TakeWhile(b => b != 0).ToArray();
        }

        private BiometricsInformationRecord NewRecord(BirPurpose purpose, byte[] data)
        {
            return new BiometricsInformationRecord
            {
                Version = new Version(1, 0, 0),
                Purpose = purpose,
                SensorType = (Microsoft.PointOfService.SensorType)sensorType,
                CreatedTime = DateTime.Now,
                BiometricDataBlockSize = data.Length,
                BiometricDataBlock = data,
            };
        }

        #endregion

        private static int CheckSupported(int value, bool supported, string what)
        {
            if (!supported) throw new PosControlException("Unsupported " + what + ": " + value, ErrorCode.Illegal);
            return value;
        }
    }
}
