// Stand-in for POS for .NET's ImageScanner (Microsoft.PointOfService) as a simulated device,
// "ImageScannerSimulator": it captures nothing. While it is enabled, each line written to
// simulator/ImageScanner.in names an image file (a path, relative to the host's directory or
// absolute): its bytes become the FrameData of a still frame, set when the DataEvent is delivered.
// A line naming no readable file raises an input ErrorEvent (NoExist). The simulated device can
// aim, illuminate and return image data with a quality setting; it neither decodes nor records
// video. The enums are numbered as the UnifiedPOS.ImageScanner contract numbers them.
using System;
using System.IO;

namespace Microsoft.PointOfService
{
    public enum FrameType { Still = 0, Video = 1 }

    public enum ImageMode { DecodeOnly = 0, StillOnly = 1, StillAndDecode = 2, VideoAndDecode = 3, VideoAndStill = 4, All = 5 }

    public enum ImageQuality { Low = 0, Medium = 1, High = 2 }

    public class ImageScanner : PosCommon
    {
        private bool aimMode, illuminateMode;
        private byte[] frameData = new byte[0];
        private FrameType frameType = FrameType.Still;
        private ImageMode imageMode = ImageMode.StillOnly;
        private ImageQuality imageQuality = ImageQuality.High;
        private int videoCount = 1, videoRate = 1;

        public ImageScanner() : base("ImageScannerSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapAim { get { VerifyOpen(); return true; } }

        public bool CapDecodeData { get { VerifyOpen(); return false; } }

        public bool CapHostTriggered { get { VerifyOpen(); return true; } }

        public bool CapIlluminate { get { VerifyOpen(); return true; } }

        public bool CapImageData { get { VerifyOpen(); return true; } }

        public bool CapImageQuality { get { VerifyOpen(); return true; } }

        public bool CapVideoData { get { VerifyOpen(); return false; } }

        public bool AimMode
        {
            get { VerifyOpen(); return aimMode; }
            set { VerifyOpen(); aimMode = value; }
        }

        public bool IlluminateMode
        {
            get { VerifyOpen(); return illuminateMode; }
            set { VerifyOpen(); illuminateMode = value; }
        }

        /// <summary>The bytes of the image file of the last DataEvent; empty before the first.</summary>
        public byte[] FrameData { get { VerifyOpen(); return frameData; } }

        public FrameType FrameType { get { VerifyOpen(); return frameType; } }

        /// <summary>Only the still modes: the simulated device neither decodes nor records video.</summary>
        public ImageMode ImageMode
        {
            get { VerifyOpen(); return imageMode; }
            set
            {
                VerifyOpen();
                if (value != ImageMode.StillOnly) throw new PosControlException("The device supports only StillOnly.", ErrorCode.Illegal);
                imageMode = value;
            }
        }

        public ImageQuality ImageQuality
        {
            get { VerifyOpen(); return imageQuality; }
            set { VerifyOpen(); imageQuality = value; }
        }

        public int VideoCount
        {
            get { VerifyOpen(); return videoCount; }
            set
            {
                VerifyOpen();
                if (value < 1) throw new PosControlException("VideoCount is at least 1.", ErrorCode.Illegal);
                videoCount = value;
            }
        }

        public int VideoRate
        {
            get { VerifyOpen(); return videoRate; }
            set
            {
                VerifyOpen();
                if (value < 1) throw new PosControlException("VideoRate is at least 1.", ErrorCode.Illegal);
                videoRate = value;
            }
        }

        /// <summary>Host-triggered reading: allowed while the device is enabled.</summary>
        public void StartSession()
        {
            VerifyEnabled();
        }

        public void StopSession()
        {
            VerifyEnabled();
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            frameData = new byte[0];
            frameType = FrameType.Still;
        }

        protected override void OnInput(string line)
        {
            string path = line.Trim();
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                data = null;
            }
            if (data == null)
            {
                QueueInputError(ErrorCode.NoExist, 0, ErrorLocus.Input);
                return;
            }
            QueueData(0, () =>
            {
                frameData = data;
                frameType = FrameType.Still;
            });
        }
    }
}
