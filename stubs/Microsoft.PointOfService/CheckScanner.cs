// Stand-in for POS for .NET's CheckScanner (Microsoft.PointOfService) as a simulated device,
// "CheckScannerSimulator": it scans no paper. While it is enabled, each line written to
// simulator/CheckScanner.in names a check image file (relative to simulator/, or absolute): the
// file is scanned, a DataEvent is queued, and ImageData (in ImageFormat, Native keeping the
// file's own format), FileId and FileIndex are set from it when the event is delivered. A name
// that is no readable image raises an input ErrorEvent instead. RetrieveImage, StoreImage and
// RetrieveMemory work on the last check scanned and on the images stored from it. Crop areas are
// in dots (pixels of the image). Values of the enums follow the UnifiedPOS constants.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// Decoded input, crop areas and stored images are all guarded by the images lock. OnInput
    /// reads and decodes the named file, keeps it as the last scan and queues a DataEvent whose
    /// action sets ImageData to a whole-image copy re-encoded in the current ImageFormat, with
    /// FileId set to the file name and FileIndex to 0. RetrieveImage and StoreImage go through
    /// Crop, which clips a crop area to the scan and re-encodes it through Encode, so a scan must
    /// be fed in first. StoreImage keeps at most eight images and always builds FileId from the
    /// scanned name and a running index, ignoring the FileId property. RetrieveMemory and
    /// ClearImage match stored images against the current FileId, FileIndex or ImageTagData, so
    /// those must be set before the call. The capabilities are fixed constants, and MapMode is
    /// stored but never applied to any size or area.
    /// </summary>
    [Flags]
    public enum CheckColors { Mono = 1, GrayScale = 2, Color16 = 4, Color256 = 8, Full = 16 }

    [Flags]
    public enum CheckImageFormats { Native = 1, Tiff = 2, Bmp = 4, Jpeg = 8, Gif = 16 }

    public enum CheckImageClear { All = 1, ByFileId = 2, ByFileIndex = 3, ByImageTagData = 4 }

    public enum CheckImageLocate { FileId = 1, FileIndex = 2, ImageTagData = 3 }

    public enum ImageMemoryStatus { Empty = 1, Ok = 2, Full = 3 }

    public class CheckScanner : PosCommon
    {
        /// <summary>RetrieveImage/StoreImage crop area id for the whole image.</summary>
        private const int EntireImage = -1;

        /// <summary>DefineCropArea id that removes every crop area.</summary>
        private const int ResetAllCropAreas = -2;

        /// <summary>How many images StoreImage can keep.</summary>
        private const int MemorySize = 8;

        private readonly object images = new object();
        private readonly Dictionary<int, Rectangle> cropAreas = new Dictionary<int, Rectangle>();
        private readonly List<StoredImage> memory = new List<StoredImage>();
        private Image scanned, imageData;
        private string scannedName = "", fileId = "", imageTagData = "";
        private int fileIndex, nextFileIndex = 1, documentHeight, documentWidth, contrast = 50, quality = 200;
        private CheckColors color = CheckColors.Mono;
        private CheckImageFormats imageFormat = CheckImageFormats.Native;
        private MapMode mapMode = MapMode.Dots;
        private bool concurrentMicr, inserting, removing;

        public CheckScanner() : base("CheckScannerSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapAutoContrast { get { VerifyOpen(); return false; } }

        public bool CapAutoGenerateFileId { get { VerifyOpen(); return true; } }

        public bool CapAutoGenerateImageTagData { get { VerifyOpen(); return false; } }

        public bool CapAutoSize { get { VerifyOpen(); return true; } }

        public CheckColors CapColor { get { VerifyOpen(); return CheckColors.Mono | CheckColors.GrayScale | CheckColors.Full; } }

        public bool CapConcurrentMicr { get { VerifyOpen(); return false; } }

        public bool CapContrast { get { VerifyOpen(); return true; } }

        public bool CapDefineCropArea { get { VerifyOpen(); return true; } }

        public CheckImageFormats CapImageFormat
        {
            get { VerifyOpen(); return CheckImageFormats.Native | CheckImageFormats.Tiff | CheckImageFormats.Bmp | CheckImageFormats.Jpeg | CheckImageFormats.Gif; }
        }

        public bool CapImageTagData { get { VerifyOpen(); return true; } }

        public bool CapMicrDevice { get { VerifyOpen(); return false; } }

        public bool CapStoreImageFiles { get { VerifyOpen(); return true; } }

        public bool CapValidationDevice { get { VerifyOpen(); return false; } }

        public CheckColors Color
        {
            get { VerifyOpen(); return color; }
            set { VerifyOpen(); color = OneOf(value, CapColor, "Color"); }
        }

        public bool ConcurrentMicr
        {
            get { VerifyOpen(); return concurrentMicr; }
            set
            {
                VerifyOpen();
                if (value && !CapConcurrentMicr) throw new PosControlException("The scanner has no MICR reader.", ErrorCode.Illegal);
                concurrentMicr = value;
            }
        }

        public int Contrast
        {
            get { VerifyOpen(); return contrast; }
            set { VerifyOpen(); contrast = InRange(value, 0, 100, "Contrast"); }
        }

        public int CropAreaCount { get { VerifyOpen(); lock (images) { return cropAreas.Count; } } }

        public int DocumentHeight
        {
            get { VerifyOpen(); return documentHeight; }
            set { VerifyOpen(); documentHeight = InRange(value, 0, int.MaxValue, "DocumentHeight"); }
        }

        public int DocumentWidth
        {
            get { VerifyOpen(); return documentWidth; }
            set { VerifyOpen(); documentWidth = InRange(value, 0, int.MaxValue, "DocumentWidth"); }
        }

        public string FileId
        {
            get { VerifyOpen(); return fileId; }
            set { VerifyOpen(); fileId = value ?? ""; }
        }

        public int FileIndex
        {
            get { VerifyOpen(); return fileIndex; }
            set { VerifyOpen(); fileIndex = value; }
        }

        /// <summary>The image of the last DataEvent; null until one is delivered.</summary>
        public Image ImageData { get { VerifyOpen(); return imageData; } }

        public CheckImageFormats ImageFormat
        {
            get { VerifyOpen(); return imageFormat; }
            set { VerifyOpen(); imageFormat = OneOf(value, CapImageFormat, "ImageFormat"); }
        }

        public ImageMemoryStatus ImageMemoryStatus
        {
            get
            {
                VerifyOpen();
                lock (images)
                {
                    return memory.Count == 0 ? ImageMemoryStatus.Empty : memory.Count < MemorySize ? ImageMemoryStatus.Ok : ImageMemoryStatus.Full;
                }
            }
        }

        public string ImageTagData
        {
            get { VerifyOpen(); return imageTagData; }
            set { VerifyOpen(); imageTagData = value ?? ""; }
        }

        public MapMode MapMode
        {
            get { VerifyOpen(); return mapMode; }
            set { VerifyOpen(); mapMode = value; }
        }

        public int MaxCropAreas { get { VerifyOpen(); return 5; } }

        public int Quality
        {
            get { VerifyOpen(); return quality; }
            set
            {
                VerifyOpen();
                if (!QualityList.Contains(value)) throw new PosControlException("Quality not supported: " + value, ErrorCode.Illegal);
                quality = value;
            }
        }

        /// <summary>The resolutions (dpi) the scanner offers.</summary>
        public int[] QualityList { get { VerifyOpen(); return new[] { 100, 200, 300 }; } }

        public int RemainingImagesEstimate { get { VerifyOpen(); lock (images) { return MemorySize - memory.Count; } } }

        /// <summary>
        /// The timeout is ignored and the call returns at once, whereas UnifiedPOS beginInsertion
        /// waits up to timeout for a check and fails with a timeout error if none comes.
        /// </summary>
        public void BeginInsertion(int timeout)
        {
            VerifyEnabled();
            inserting = true;
        }

        public void EndInsertion()
        {
            VerifyEnabled();
            if (!inserting) throw new PosControlException("BeginInsertion was not called.", ErrorCode.Illegal);
            inserting = false;
        }

        /// <summary>
        /// The timeout is ignored and the call returns at once, whereas UnifiedPOS beginRemoval
        /// waits up to timeout for the check to be taken out and fails with a timeout error if it
        /// is not.
        /// </summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            removing = true;
        }

        public void EndRemoval()
        {
            VerifyEnabled();
            if (!removing) throw new PosControlException("BeginRemoval was not called.", ErrorCode.Illegal);
            removing = false;
        }

        /// <summary>Defines crop area cropAreaId (1 to MaxCropAreas) in dots; ResetAllCropAreas removes them all.</summary>
        public void DefineCropArea(int cropAreaId, int x, int y, int cx, int cy)
        {
            VerifyEnabled();
            lock (images)
            {
                if (cropAreaId == ResetAllCropAreas)
                {
                    cropAreas.Clear();
                    return;
                }
                if (cropAreaId < 1 || cropAreaId > MaxCropAreas || x < 0 || y < 0 || cx <= 0 || cy <= 0)
                {
                    throw new PosControlException("Invalid crop area " + cropAreaId, ErrorCode.Illegal);
                }
                cropAreas[cropAreaId] = new Rectangle(x, y, cx, cy);
            }
        }

        /// <summary>Puts the last check scanned (the whole image or a crop area) into ImageData by a DataEvent.</summary>
        public void RetrieveImage(int cropAreaId)
        {
            VerifyEnabled();
            Image image = Crop(cropAreaId);
            QueueData(0, () => imageData = image);
        }

        /// <summary>Stores the last check scanned (the whole image or a crop area) with FileId, FileIndex and ImageTagData.</summary>
        public void StoreImage(int cropAreaId)
        {
            VerifyEnabled();
            Image image = Crop(cropAreaId);
            lock (images)
            {
                if (memory.Count == MemorySize) throw new PosControlException("The image memory is full.", ErrorCode.Failure);
                StoredImage stored = new StoredImage
                {
                    Image = image,
                    FileId = CapAutoGenerateFileId ? Path.GetFileNameWithoutExtension(scannedName) + "-" + nextFileIndex : fileId,
                    FileIndex = nextFileIndex++,
                    ImageTagData = imageTagData,
                };
                memory.Add(stored);
                fileId = stored.FileId;
                fileIndex = stored.FileIndex;
            }
        }

        /// <summary>Puts the stored image that FileId, FileIndex or ImageTagData names into ImageData by a DataEvent.</summary>
        public void RetrieveMemory(CheckImageLocate by)
        {
            VerifyEnabled();
            StoredImage stored;
            lock (images)
            {
                stored = memory.FirstOrDefault(m => Locates(m, by));
            }
            if (stored == null) throw new PosControlException("No stored image for " + by, ErrorCode.NoExist);
            QueueData(0, () =>
            {
                imageData = stored.Image;
                fileId = stored.FileId;
                fileIndex = stored.FileIndex;
                imageTagData = stored.ImageTagData;
            });
        }

        public void ClearImage(CheckImageClear by)
        {
            VerifyEnabled();
            lock (images)
            {
                int removed = memory.RemoveAll(m => by == CheckImageClear.All || Locates(m, (CheckImageLocate)((int)by - 1)));
                if (removed == 0 && by != CheckImageClear.All) throw new PosControlException("No stored image for " + by, ErrorCode.NoExist);
            }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            imageData = null;
        }

        protected override void OnInput(string line)
        {
            string name = line.Trim();
            if (name.Length == 0) return;
            Image image;
            try
            {
                image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine("simulator", name))));
            }
            catch (Exception)
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            Image data;
            lock (images)
            {
                scanned = image;
                scannedName = name;
                data = Encode(image, new Rectangle(Point.Empty, image.Size));
            }
            QueueData(0, () =>
            {
                imageData = data;
                fileId = Path.GetFileName(name);
                fileIndex = 0;
            });
        }

        private Image Crop(int cropAreaId)
        {
            lock (images)
            {
                if (scanned == null) throw new PosControlException("No check has been scanned.", ErrorCode.Illegal);
                Rectangle whole = new Rectangle(Point.Empty, scanned.Size);
                Rectangle area;
                if (cropAreaId == EntireImage) area = whole;
                else if (!cropAreas.TryGetValue(cropAreaId, out area)) throw new PosControlException("No crop area " + cropAreaId, ErrorCode.Illegal);
                area.Intersect(whole);
                if (area.IsEmpty) throw new PosControlException("Crop area " + cropAreaId + " lies outside the image.", ErrorCode.Illegal);
                return Encode(scanned, area);
            }
        }

        /// <summary>The area of the image, encoded in ImageFormat (Native: the format of the scanned file).</summary>
        private Image Encode(Image image, Rectangle area)
        {
            System.Drawing.Imaging.ImageFormat format = imageFormat == CheckImageFormats.Tiff ? System.Drawing.Imaging.ImageFormat.Tiff
                : imageFormat == CheckImageFormats.Bmp ? System.Drawing.Imaging.ImageFormat.Bmp
                : imageFormat == CheckImageFormats.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg
                : imageFormat == CheckImageFormats.Gif ? System.Drawing.Imaging.ImageFormat.Gif
                : image.RawFormat;
            MemoryStream stream = new MemoryStream();
            using (Bitmap part = new Bitmap(area.Width, area.Height))
            {
                using (Graphics graphics = Graphics.FromImage(part))
                {
                    graphics.DrawImage(image, new Rectangle(Point.Empty, area.Size), area, GraphicsUnit.Pixel);
                }
                part.Save(stream, format);
            }
            stream.Position = 0;
            return Image.FromStream(stream);
        }

        private bool Locates(StoredImage stored, CheckImageLocate by)
        {
            return by == CheckImageLocate.FileId ? stored.FileId == fileId
                : by == CheckImageLocate.FileIndex ? stored.FileIndex == fileIndex
                : stored.ImageTagData == imageTagData;
        }

        private static T OneOf<T>(T value, T capabilities, string property) where T : struct
        {
            int bits = Convert.ToInt32(value), caps = Convert.ToInt32(capabilities);
            if (bits == 0 || (bits & (bits - 1)) != 0 || (bits & caps) == 0)
            {
                throw new PosControlException(property + " not supported: " + bits, ErrorCode.Illegal);
            }
            return value;
        }

        private static int InRange(int value, int min, int max, string property)
        {
            if (value < min || value > max) throw new PosControlException(property + " out of range: " + value, ErrorCode.Illegal);
            return value;
        }

        private class StoredImage
        {
            public Image Image;
            public string FileId;
            public int FileIndex;
            public string ImageTagData;
        }
    }
}
