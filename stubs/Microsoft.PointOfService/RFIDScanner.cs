// Stand-in for POS for .NET's RFIDScanner (Microsoft.PointOfService) as a simulated device,
// "RFIDScannerSimulator": it reads no radio. While it is enabled, each line written to
// simulator/RFIDScanner.in is what the reader sees in its field: the tags, separated by blanks,
// each as TagID[:UserData[:Protocol]], TagID and UserData in hex, Protocol a UnifiedPOS RFID_PR_
// number (8, EPC class 1 gen 2, when left out), for example
// "3034257BF7194E4000001A85:48656C6C6F 3034257BF7194E4000001A86"; an empty line is an empty field.
// The field stays as the last line left it. ReadTags reads it once (if no tag passes, it waits for
// the next lines up to its timeout, then raises an input ErrorEvent E_TIMEOUT), StartReadTags reads
// it and every later line until StopReadTags. The tags that pass FilterID/FilterMask (compared bit
// by bit) and ProtocolMask fill the tag list (TagCount, CurrentTag*, FirstTag/NextTag/PreviousTag)
// when their DataEvent is delivered. A line not in this form raises an input ErrorEvent E_FAILURE.
// WriteTagData, WriteTagID, LockTag and DisableTag act on a tag in the field, are written to
// simulator/RFIDScanner.out and, like every RFID write, run asynchronously: OutputID names each,
// an OutputCompleteEvent reports it. Passwords are not checked: the simulated tags have none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Microsoft.PointOfService
{
    /// <summary>What ReadTags and StartReadTags read (UnifiedPOS RFID_RT_ values).</summary>
    public enum RFIDScannerReadOptions
    {
        FullUserData = 0x01, PartialUserData = 0x02, Id = 0x10, IdFullUserData = 0x11, IdPartialUserData = 0x12
    }

    /// <summary>Which parts of a tag the device writes (UnifiedPOS RFID_CWT_ values).</summary>
    public enum RFIDScannerWriteTagSections
    {
        None = 0, Id = 1, UserData = 2, All = 3
    }

    public class RFIDScanner : PosCommon
    {
        /// <summary>The protocols the simulated reader reads: RFID_PR_EPC0, 0PLUS, EPC1, EPC1G2, EPC2.</summary>
        private const int Protocols = 0x01 | 0x02 | 0x04 | 0x08 | 0x10;
        private const int DefaultProtocol = 0x08;

        private readonly object tagLock = new object();
        private List<Tag> field = new List<Tag>();
        private Read pending;
        private bool continuousReadMode;
        private int protocolMask = Protocols;
        private List<Tag> tags = new List<Tag>();
        private int current;

        public RFIDScanner() : base("RFIDScannerSimulator")
        {
            AsyncMode = true;
        }

        protected override bool ReadsInput { get { return true; } }

        public int OutputID { get { VerifyOpen(); return OutputId; } }

        public int CapMultipleProtocols { get { VerifyOpen(); return Protocols; } }

        public bool CapContinuousRead { get { VerifyOpen(); return true; } }

        public bool CapDisableTag { get { VerifyOpen(); return true; } }

        public bool CapLockTag { get { VerifyOpen(); return true; } }

        public bool CapReadTimer { get { VerifyOpen(); return false; } }

        public RFIDScannerWriteTagSections CapWriteTag { get { VerifyOpen(); return RFIDScannerWriteTagSections.All; } }

        public bool ContinuousReadMode { get { VerifyOpen(); return continuousReadMode; } }

        public int ProtocolMask
        {
            get { VerifyOpen(); return protocolMask; }
            set { VerifyOpen(); protocolMask = value; }
        }

        /// <summary>The reader has no read timer (CapReadTimer is false): the interval stays 0.</summary>
        public int ReadTimerInterval
        {
            get { VerifyOpen(); return 0; }
            set { VerifyOpen(); throw new PosControlException("The device has no read timer.", ErrorCode.Illegal); }
        }

        public int TagCount { get { VerifyOpen(); return tags.Count; } }

        public byte[] CurrentTagID { get { VerifyOpen(); return tags.Count > 0 ? tags[current].Id : new byte[0]; } }

        public byte[] CurrentTagUserData { get { VerifyOpen(); return tags.Count > 0 ? tags[current].UserData : new byte[0]; } }

        public int CurrentTagProtocol { get { VerifyOpen(); return tags.Count > 0 ? tags[current].Protocol : 0; } }

        public void ReadTags(RFIDScannerReadOptions cmd, byte[] filterID, byte[] filterMask, int start, int length, int timeout, byte[] password)
        {
            VerifyEnabled();
            lock (tagLock)
            {
                if (continuousReadMode) throw new PosControlException("The device is reading continuously.", ErrorCode.Illegal);
                Read read = new Read { Cmd = cmd, FilterID = filterID, FilterMask = filterMask, Start = start, Length = length };
                pending = read;
                if (TryRead()) return;
                if (timeout == 0)
                {
                    pending = null;
                    QueueInputError(ErrorCode.Timeout, 0, ErrorLocus.Input);
                }
                else if (timeout > 0)
                {
                    new Thread(() =>
                    {
                        Thread.Sleep(timeout);
                        lock (tagLock)
                        {
                            if (pending != read) return;
                            pending = null;
                            QueueInputError(ErrorCode.Timeout, 0, ErrorLocus.Input);
                        }
                    }) { IsBackground = true }.Start();
                }
            }
        }

        public void StartReadTags(RFIDScannerReadOptions cmd, byte[] filterID, byte[] filterMask, int start, int length, byte[] password)
        {
            VerifyEnabled();
            lock (tagLock)
            {
                continuousReadMode = true;
                pending = new Read { Cmd = cmd, FilterID = filterID, FilterMask = filterMask, Start = start, Length = length };
                TryRead();
            }
        }

        public void StopReadTags(byte[] password)
        {
            VerifyEnabled();
            lock (tagLock)
            {
                continuousReadMode = false;
                pending = null;
            }
        }

        public void FirstTag()
        {
            VerifyOpen();
            if (tags.Count == 0) throw new PosControlException("No tag was read.", ErrorCode.Illegal);
            current = 0;
        }

        public void NextTag()
        {
            VerifyOpen();
            if (current + 1 >= tags.Count) throw new PosControlException("There is no next tag.", ErrorCode.Illegal);
            current++;
        }

        public void PreviousTag()
        {
            VerifyOpen();
            if (current == 0 || tags.Count == 0) throw new PosControlException("There is no previous tag.", ErrorCode.Illegal);
            current--;
        }

        public void WriteTagData(byte[] tagID, byte[] userData, int start, int timeout, byte[] password)
        {
            Tag tag = Writable(tagID);
            if (userData == null || start < 0) throw new PosControlException("No user data, or a negative start.", ErrorCode.Illegal);
            RunOutput(() =>
            {
                lock (tagLock)
                {
                    byte[] data = tag.UserData;
                    Array.Resize(ref data, Math.Max(data.Length, start + userData.Length));
                    Array.Copy(userData, 0, data, start, userData.Length);
                    tag.UserData = data;
                }
                WriteOutput("WriteTagData TagID=" + Hex(tagID) + " Start=" + start + " UserData=" + Hex(userData));
            });
        }

        public void WriteTagID(byte[] sourceTagID, byte[] destinationTagID, int timeout, byte[] password)
        {
            Tag tag = Writable(sourceTagID);
            if (destinationTagID == null || destinationTagID.Length == 0) throw new PosControlException("No destination tag ID.", ErrorCode.Illegal);
            RunOutput(() =>
            {
                lock (tagLock) { tag.Id = (byte[])destinationTagID.Clone(); }
                WriteOutput("WriteTagID SourceTagID=" + Hex(sourceTagID) + " DestinationTagID=" + Hex(destinationTagID));
            });
        }

        public void LockTag(byte[] tagID, int timeout, byte[] password)
        {
            Tag tag = InField(tagID);
            RunOutput(() =>
            {
                lock (tagLock) { tag.Locked = true; }
                WriteOutput("LockTag TagID=" + Hex(tagID));
            });
        }

        /// <summary>A disabled tag is not read any more.</summary>
        public void DisableTag(byte[] tagID, int timeout, byte[] password)
        {
            Tag tag = InField(tagID);
            RunOutput(() =>
            {
                lock (tagLock) { tag.Disabled = true; }
                WriteOutput("DisableTag TagID=" + Hex(tagID));
            });
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            tags = new List<Tag>();
            current = 0;
        }

        protected override void OnInput(string line)
        {
            List<Tag> read = new List<Tag>();
            foreach (string token in line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = token.Split(':');
                byte[] id, userData = new byte[0];
                int protocol = DefaultProtocol;
                if (parts.Length > 3 || !TryHex(parts[0], out id) || id.Length == 0
                    || (parts.Length > 1 && !TryHex(parts[1], out userData))
                    || (parts.Length > 2 && !TryNumber(parts[2], out protocol)))
                {
                    QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                    return;
                }
                read.Add(new Tag { Id = id, UserData = userData, Protocol = protocol });
            }
            lock (tagLock)
            {
                field = read;
                TryRead();
            }
        }

        /// <summary>
        /// Reads the field for the pending read (called under tagLock): when tags pass, queues their
        /// DataEvent and ends a single read.
        /// </summary>
        private bool TryRead()
        {
            Read read = pending;
            if (read == null) return false;
            List<Tag> found = field.Where(t => !t.Disabled && (t.Protocol & protocolMask) != 0 && Passes(t.Id, read.FilterID, read.FilterMask))
                .Select(t => t.Copy(read)).ToList();
            if (found.Count == 0) return false;
            if (!continuousReadMode) pending = null;
            QueueData(0, () =>
            {
                tags = found;
                current = 0;
            });
            return true;
        }

        private static bool Passes(byte[] id, byte[] filterID, byte[] filterMask)
        {
            if (filterMask == null) return true;
            for (int i = 0; i < filterMask.Length; i++)
            {
                byte want = filterID != null && i < filterID.Length ? filterID[i] : (byte)0;
                byte have = i < id.Length ? id[i] : (byte)0;
                if (((want ^ have) & filterMask[i]) != 0) return false;
            }
            return true;
        }

        private Tag InField(byte[] tagID)
        {
            VerifyEnabled();
            lock (tagLock)
            {
                Tag tag = field.FirstOrDefault(t => !t.Disabled && tagID != null && t.Id.SequenceEqual(tagID));
                if (tag == null) throw new PosControlException("No tag " + Hex(tagID) + " in the field.", ErrorCode.NoExist);
                return tag;
            }
        }

        private Tag Writable(byte[] tagID)
        {
            Tag tag = InField(tagID);
            if (tag.Locked) throw new PosControlException("The tag is locked.", ErrorCode.Failure);
            return tag;
        }

        private static string Hex(byte[] bytes)
        {
            return bytes == null ? "" : string.Concat(bytes.Select(b => b.ToString("X2")));
        }

        private static bool TryHex(string text, out byte[] bytes)
        {
            bytes = null;
            if (text.Length % 2 != 0) return false;
            bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(text.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i])) return false;
            }
            return true;
        }

        private static bool TryNumber(string text, out int number)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number)
                : int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
        }

        private class Read
        {
            public RFIDScannerReadOptions Cmd;
            public byte[] FilterID, FilterMask;
            public int Start, Length;
        }

        private class Tag
        {
            public byte[] Id, UserData;
            public int Protocol;
            public bool Locked, Disabled;

            /// <summary>What a read with these options gives of the tag: the ID and all or part of the user data.</summary>
            public Tag Copy(Read read)
            {
                int options = (int)read.Cmd;
                byte[] data = new byte[0];
                if ((options & 0x01) != 0) data = (byte[])UserData.Clone();
                if ((options & 0x02) != 0)
                {
                    int start = Math.Min(Math.Max(read.Start, 0), UserData.Length);
                    data = UserData.Skip(start).Take(Math.Max(read.Length, 0)).ToArray();
                }
                return new Tag { Id = (options & 0x10) != 0 ? (byte[])Id.Clone() : new byte[0], UserData = data, Protocol = Protocol };
            }
        }
    }
}
