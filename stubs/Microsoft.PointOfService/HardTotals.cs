// Stands in for POS for .NET's HardTotals as a simulated device (Microsoft.PointOfService), not the
// real library: a totals memory of TotalsSize bytes kept in memory for the life of the process and
// shared by every instance, as one non-volatile memory is shared by the applications that open it.
// Its files are created, written, read, renamed and deleted as the UnifiedPOS Hard Totals device
// says (handles, Claim/ClaimFile, transactions, validation data), and every change is also
// appended to simulator/HardTotals.out. The device is sharable: it may be enabled without a claim.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Microsoft.PointOfService
{
    /// <summary>
    /// Unlike POS for .NET, where HardTotals is an abstract class implemented by a device's service
    /// object, this class is concrete and does the work itself over an in-memory list of files.
    /// Every file operation takes the lock on the static Files list, and most look the file up
    /// through Access, which checks the enabled state, the claims and the byte range. Write and
    /// SetAll go through Change, which, while BeginTrans has opened a transaction, first records an
    /// undo step that Rollback replays in reverse order.
    /// </summary>
    public struct TotalsFileInfo
    {
        public TotalsFileInfo(int handle, int size)
        {
            Handle = handle;
            Size = size;
        }

        public int Handle { get; private set; }

        public int Size { get; private set; }
    }

    public class HardTotals : PosCommon
    {
        /// <summary>UnifiedPOS ErrorCodeExtended of Create: not enough free space (EHT_NOROOM).</summary>
        public const int ExtendedNoRoom = 201;

        /// <summary>UnifiedPOS ErrorCodeExtended of ValidateData: validation failed (EHT_VALIDATION).</summary>
        public const int ExtendedValidation = 202;

        private const int MemorySize = 8192;
        private const int MaxNameLength = 10;

        private static readonly List<TotalsFile> Files = new List<TotalsFile>();
        private static HardTotals claimOwner;
        private static int nextHandle;

        // Undo steps of the writes since BeginTrans; null while no transaction is in progress.
        private List<Action> transaction;

        public HardTotals() : base("HardTotalsSimulator") { }

        protected override bool Sharable { get { return true; } }

        public bool CapErrorDetection { get { VerifyOpen(); return true; } }

        public bool CapSingleFile { get { VerifyOpen(); return false; } }

        public bool CapTransactions { get { VerifyOpen(); return true; } }

        public int TotalsSize { get { VerifyOpen(); return MemorySize; } }

        public int FreeData
        {
            get { VerifyOpen(); lock (Files) { return MemorySize - Files.Sum(f => f.Data.Length); } }
        }

        public int NumberOfFiles
        {
            get { VerifyOpen(); lock (Files) { return Files.Count; } }
        }

        public bool TransactionInProgress { get { VerifyOpen(); return transaction != null; } }

        public override void Claim(int timeout)
        {
            base.Claim(timeout);
            lock (Files) { claimOwner = this; }
        }

        public override void Release()
        {
            base.Release();
            lock (Files) { claimOwner = null; }
        }

        public override void Close()
        {
            base.Close();
            transaction = null;
            lock (Files)
            {
                foreach (TotalsFile file in Files.Where(f => f.Owner == this)) file.Owner = null;
                Monitor.PulseAll(Files);
            }
        }

        public int Create(string fileName, int size, bool errorDetection)
        {
            VerifyEnabled();
            lock (Files)
            {
                VerifyNotClaimedElsewhere(null);
                if (string.IsNullOrEmpty(fileName) || fileName.Length > MaxNameLength || size <= 0)
                    throw new PosControlException("Invalid file name or size.", ErrorCode.Illegal);
                if (Files.Any(f => f.Name == fileName)) throw new PosControlException("The file exists: " + fileName, ErrorCode.Exists);
                if (size > MemorySize - Files.Sum(f => f.Data.Length))
                    throw new PosControlException("Not enough room for " + fileName, ErrorCode.Extended, ExtendedNoRoom);
                TotalsFile file = new TotalsFile { Handle = ++nextHandle, Name = fileName, Data = new byte[size], ErrorDetection = errorDetection };
                Files.Add(file);
                WriteOutput("Create " + fileName + " " + size);
                return file.Handle;
            }
        }

        public void Delete(string fileName)
        {
            VerifyEnabled();
            lock (Files)
            {
                TotalsFile file = Files.FirstOrDefault(f => f.Name == fileName);
                if (file == null) throw new PosControlException("No such file: " + fileName, ErrorCode.NoExist);
                VerifyNotClaimedElsewhere(file);
                Files.Remove(file);
                WriteOutput("Delete " + fileName);
            }
        }

        public TotalsFileInfo Find(string fileName)
        {
            VerifyEnabled();
            lock (Files)
            {
                TotalsFile file = Files.FirstOrDefault(f => f.Name == fileName);
                if (file == null) throw new PosControlException("No such file: " + fileName, ErrorCode.NoExist);
                return new TotalsFileInfo(file.Handle, file.Data.Length);
            }
        }

        public string FindByIndex(int index)
        {
            VerifyEnabled();
            lock (Files)
            {
                if (index < 0 || index >= Files.Count) throw new PosControlException("No file at index " + index, ErrorCode.Illegal);
                return Files[index].Name;
            }
        }

        public byte[] Read(int handle, int offset, int count)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, offset, count);
                byte[] data = new byte[count];
                Array.Copy(file.Data, offset, data, 0, count);
                return data;
            }
        }

        public void Write(int handle, byte[] data, int offset, int count)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, offset, count);
                if (data == null || data.Length < count) throw new PosControlException("Fewer data than count.", ErrorCode.Illegal);
                Change(file, offset, data.Take(count).ToArray());
                WriteOutput("Write " + file.Name + " " + offset + " " + BitConverter.ToString(data, 0, count).Replace("-", ""));
            }
        }

        public void SetAll(int handle, byte value)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                Change(file, 0, Enumerable.Repeat(value, file.Data.Length).ToArray());
                WriteOutput("SetAll " + file.Name + " " + value.ToString("X2"));
            }
        }

        public void Rename(int handle, string newName)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                if (string.IsNullOrEmpty(newName) || newName.Length > MaxNameLength) throw new PosControlException("Invalid file name.", ErrorCode.Illegal);
                if (Files.Any(f => f.Name == newName)) throw new PosControlException("The file exists: " + newName, ErrorCode.Exists);
                WriteOutput("Rename " + file.Name + " " + newName);
                file.Name = newName;
            }
        }

        public void ClaimFile(int handle, int timeout)
        {
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                while (file.Owner != null && file.Owner != this)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("The file is claimed by another instance.", ErrorCode.Timeout);
                    Monitor.Wait(Files, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
                file.Owner = this;
            }
        }

        public void ReleaseFile(int handle)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                if (file.Owner != this) throw new PosControlException("The file is not claimed.", ErrorCode.Illegal);
                file.Owner = null;
                Monitor.PulseAll(Files);
            }
        }

        public void RecalculateValidationData(int handle)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                file.Validation = Checksum(file.Data);
            }
        }

        public void ValidateData(int handle)
        {
            lock (Files)
            {
                TotalsFile file = Access(handle, 0, 0);
                if (file.ErrorDetection && file.Validation != Checksum(file.Data))
                    throw new PosControlException("Validation failed: " + file.Name, ErrorCode.Extended, ExtendedValidation);
            }
        }

        public void BeginTrans()
        {
            VerifyEnabled();
            if (transaction != null) throw new PosControlException("A transaction is in progress.", ErrorCode.Illegal);
            transaction = new List<Action>();
        }

        public void CommitTrans()
        {
            VerifyEnabled();
            if (transaction == null) throw new PosControlException("No transaction is in progress.", ErrorCode.Illegal);
            transaction = null;
            WriteOutput("CommitTrans");
        }

        public void Rollback()
        {
            VerifyEnabled();
            if (transaction == null) throw new PosControlException("No transaction is in progress.", ErrorCode.Illegal);
            lock (Files)
            {
                for (int i = transaction.Count - 1; i >= 0; i--) transaction[i]();
            }
            transaction = null;
            WriteOutput("Rollback");
        }

        /// <summary>The file of a handle, checked for enabled, claims and the range offset..offset+count.</summary>
        private TotalsFile Access(int handle, int offset, int count)
        {
            VerifyEnabled();
            TotalsFile file = Files.FirstOrDefault(f => f.Handle == handle);
            if (file == null) throw new PosControlException("Invalid handle " + handle, ErrorCode.Illegal);
            VerifyNotClaimedElsewhere(file);
            if (offset < 0 || count < 0 || offset + count > file.Data.Length)
                throw new PosControlException("Offset and count exceed the file.", ErrorCode.Illegal);
            return file;
        }

        private void VerifyNotClaimedElsewhere(TotalsFile file)
        {
            if ((claimOwner != null && claimOwner != this) || (file != null && file.Owner != null && file.Owner != this))
                throw new PosControlException("Claimed by another instance.", ErrorCode.Claimed);
        }

        private void Change(TotalsFile file, int offset, byte[] bytes)
        {
            if (transaction != null)
            {
                byte[] old = new byte[bytes.Length];
                Array.Copy(file.Data, offset, old, 0, old.Length);
                transaction.Add(() => { Array.Copy(old, 0, file.Data, offset, old.Length); file.Validation = Checksum(file.Data); });
            }
            Array.Copy(bytes, 0, file.Data, offset, bytes.Length);
            file.Validation = Checksum(file.Data);
        }

        private static int Checksum(byte[] data)
        {
            return data.Aggregate(0, (sum, b) => unchecked(sum * 31 + b));
        }

        private class TotalsFile
        {
            public int Handle;
            public string Name;
            public byte[] Data;
            public bool ErrorDetection;
            public int Validation;
            public HardTotals Owner;
        }
    }
}
