// Stands in for POS for .NET's ElectronicJournal (Microsoft.PointOfService.ElectronicJournal) as a
// simulated device, "ElectronicJournalSimulator": it is not the real library and has no medium. The
// journal it keeps lives in memory for the life of the process and is shared by every instance, as
// one medium is shared by the applications that open it. While the device is enabled, each line
// written to simulator/ElectronicJournal.in is one printed document; with StorageEnabled it is
// stored in the journal's current session under the marker "S<session>D<document>" (a new session
// begins with each Open once the current one holds records). AddMarker stores a marker of the
// application's own. PrintContent and PrintContentFile append the lines they print to
// simulator/ElectronicJournal.out (through the output queue in AsyncMode; with WaterMark each line
// is marked "COPY "), QueryContent writes them to the file it is given (in AsyncMode it then
// reports a DataEvent), and the Retrieve*Marker* methods read the markers back. Enum values follow
// the UnifiedPOS constants; properties and methods carry the names the provider calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.PointOfService
{
    public enum MarkerType { SessionBegin = 1, SessionEnd = 2, Document = 4, Head = 8, Tail = 16 }

    public class ElectronicJournal : PosCommon
    {
        /// <summary>UnifiedPOS ErrorCodeExtended of AddMarker: the marker exists (EEJ_EXISTING).</summary>
        public const int ExtendedExisting = 201;

        // Stations of UnifiedPOS (EJ_S_RECEIPT, EJ_S_SLIP, EJ_S_JOURNAL) and StatusUpdateEvent
        // EJ_SUE_MEDIUM_FULL.
        private const int Receipt = 1, Slip = 2, Journal = 4, MediumFull = 2;
        private const int MediumBytes = 65536;
        private const string DateTimeFormat = "yyyyMMddHHmmss";

        private static readonly List<Record> Records = new List<Record>();
        private static int session = 1;
        private static string mediumId = "";

        private int station = Journal;
        private bool storageEnabled, waterMark, flagWhenIdle;

        public ElectronicJournal() : base("ElectronicJournalSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapAddMarker { get { VerifyOpen(); return true; } }

        public bool CapErasableMedium { get { VerifyOpen(); return true; } }

        public bool CapInitializeMedium { get { VerifyOpen(); return true; } }

        public bool CapMediumIsAvailable { get { VerifyOpen(); return true; } }

        public bool CapPrintContent { get { VerifyOpen(); return true; } }

        public bool CapPrintContentFile { get { VerifyOpen(); return true; } }

        public bool CapRetrieveCurrentMarker { get { VerifyOpen(); return true; } }

        public bool CapRetrieveMarker { get { VerifyOpen(); return true; } }

        public bool CapRetrieveMarkerByDateTime { get { VerifyOpen(); return true; } }

        public bool CapRetrieveMarkersDateTime { get { VerifyOpen(); return true; } }

        public int CapStation { get { VerifyOpen(); return Receipt | Slip | Journal; } }

        public bool CapStorageEnabled { get { VerifyOpen(); return true; } }

        public bool CapSuspendPrintContent { get { VerifyOpen(); return false; } }

        public bool CapSuspendQueryContent { get { VerifyOpen(); return false; } }

        public bool CapWaterMark { get { VerifyOpen(); return true; } }

        public bool FlagWhenIdle
        {
            get { VerifyOpen(); return flagWhenIdle; }
            set { VerifyOpen(); flagWhenIdle = value; }
        }

        public decimal MediumSize { get { VerifyOpen(); return MediumBytes; } }

        public decimal MediumFreeSpace
        {
            get { VerifyOpen(); lock (Records) { return MediumBytes - UsedBytes(); } }
        }

        public string MediumID
        {
            get { VerifyOpen(); lock (Records) { return mediumId; } }
        }

        public bool MediumIsAvailable { get { VerifyOpen(); return true; } }

        /// <summary>The printer stations whose printed data the journal stores (kept, not told apart).</summary>
        public int Station
        {
            get { VerifyOpen(); return station; }
            set
            {
                VerifyOpen();
                if (value == 0 || (value & ~CapStation) != 0) throw new PosControlException("Station not supported: " + value, ErrorCode.Illegal);
                station = value;
            }
        }

        public bool StorageEnabled
        {
            get { VerifyOpen(); return storageEnabled; }
            set { VerifyOpen(); storageEnabled = value; }
        }

        public bool Suspended { get { VerifyOpen(); return false; } }

        public bool WaterMark
        {
            get { VerifyOpen(); return waterMark; }
            set { VerifyOpen(); waterMark = value; }
        }

        /// <summary>Each Open begins a new journal session once the current one holds records.</summary>
        public override void Open()
        {
            base.Open();
            lock (Records)
            {
                if (Records.Any(r => r.Session == session)) session++;
            }
        }

        public void AddMarker(string marker)
        {
            VerifyEnabled();
            if (string.IsNullOrEmpty(marker)) throw new PosControlException("The marker is empty.", ErrorCode.Illegal);
            lock (Records)
            {
                if (Records.Any(r => r.Marker == marker)) throw new PosControlException("The marker exists: " + marker, ErrorCode.Extended, ExtendedExisting);
                Records.Add(new Record { Marker = marker, Session = session, Time = DateTime.Now });
            }
        }

        public void PrintContent(string fromMarker, string toMarker)
        {
            VerifyEnabled();
            List<string> lines = Content(fromMarker, toMarker);
            bool copy = waterMark;
            RunOutput(() => Print(lines, copy));
        }

        public void PrintContentFile(string fileName)
        {
            VerifyEnabled();
            if (!File.Exists(fileName)) throw new PosControlException("No such file: " + fileName, ErrorCode.NoExist);
            List<string> lines = File.ReadAllLines(fileName).ToList();
            bool copy = waterMark;
            RunOutput(() => Print(lines, copy));
        }

        /// <summary>Writes the lines between the markers to fileName; in AsyncMode a DataEvent reports it.</summary>
        public void QueryContent(string fileName, string fromMarker, string toMarker)
        {
            VerifyEnabled();
            File.WriteAllLines(fileName, Content(fromMarker, toMarker));
            if (AsyncMode) QueueData(0, null);
        }

        public void CancelPrintContent()
        {
            ClearOutput();
        }

        public void CancelQueryContent()
        {
            ClearInput();
        }

        public void SuspendPrintContent() { NotSuspendable(); }

        public void ResumePrintContent() { NotSuspendable(); }

        public void SuspendQueryContent() { NotSuspendable(); }

        public void ResumeQueryContent() { NotSuspendable(); }

        public void EraseMedium()
        {
            VerifyEnabled();
            lock (Records)
            {
                Records.Clear();
                session = 1;
            }
            WriteOutput("EraseMedium");
        }

        public void InitializeMedium(string mediumID)
        {
            VerifyEnabled();
            lock (Records)
            {
                Records.Clear();
                session = 1;
                mediumId = mediumID ?? "";
            }
            WriteOutput("InitializeMedium " + mediumID);
        }

        public string RetrieveCurrentMarker(MarkerType markerType)
        {
            VerifyEnabled();
            lock (Records)
            {
                return Pick(markerType, Records.Where(r => markerType == MarkerType.Head || markerType == MarkerType.Tail || r.Session == session));
            }
        }

        public string RetrieveMarker(MarkerType markerType, int sessionNumber, int documentNumber)
        {
            VerifyEnabled();
            lock (Records)
            {
                if (markerType == MarkerType.Document)
                {
                    Record document = Records.FirstOrDefault(r => r.Session == sessionNumber && r.Document == documentNumber);
                    if (document == null) throw new PosControlException("No document " + documentNumber + " in session " + sessionNumber, ErrorCode.Illegal);
                    return document.Name;
                }
                return Pick(markerType, Records.Where(r => markerType == MarkerType.Head || markerType == MarkerType.Tail || r.Session == sessionNumber));
            }
        }

        /// <summary>The markerNumber-th (1 if empty) marker of the type written at or after dateTime (yyyyMMddHHmmss).</summary>
        public string RetrieveMarkerByDateTime(MarkerType markerType, string dateTime, string markerNumber)
        {
            VerifyEnabled();
            DateTime from;
            int number = 1;
            if (dateTime == null || !DateTime.TryParseExact(dateTime, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out from) ||
                (!string.IsNullOrEmpty(markerNumber) && (!int.TryParse(markerNumber, out number) || number < 1)))
            {
                throw new PosControlException("Invalid date/time or marker number.", ErrorCode.Illegal);
            }
            lock (Records)
            {
                List<string> markers = Records.GroupBy(r => r.Session)
                    .SelectMany(s => markerType == MarkerType.Document ? s.Where(r => r.Document > 0) :
                        markerType == MarkerType.SessionEnd ? s.Skip(s.Count() - 1) : s.Take(1))
                    .Where(r => string.CompareOrdinal(r.Time.ToString(DateTimeFormat), dateTime) >= 0)
                    .Select(r => r.Name).ToList();
                if (markers.Count < number) throw new PosControlException("No such marker after " + dateTime, ErrorCode.Illegal);
                return markers[number - 1];
            }
        }

        public string RetrieveMarkersDateTime(string marker)
        {
            VerifyEnabled();
            lock (Records)
            {
                return Find(marker).Time.ToString(DateTimeFormat);
            }
        }

        /// <summary>A line of the input file is one printed document, stored while StorageEnabled.</summary>
        protected override void OnInput(string line)
        {
            if (!storageEnabled) return;
            lock (Records)
            {
                if (UsedBytes() + line.Length > MediumBytes)
                {
                    QueueEvent(new StatusUpdateEventArgs(MediumFull));
                    return;
                }
                int document = Records.Count(r => r.Session == session && r.Document > 0) + 1;
                Records.Add(new Record { Text = line, Session = session, Document = document, Time = DateTime.Now });
            }
        }

        private void Print(List<string> lines, bool copy)
        {
            foreach (string line in lines) WriteOutput(copy ? "COPY " + line : line);
        }

        private static void NotSuspendable()
        {
            throw new PosControlException("The journal cannot suspend or resume its content operations.", ErrorCode.Illegal);
        }

        /// <summary>Printed lines from the record of fromMarker (the head if empty) to that of toMarker (the tail if empty).</summary>
        private List<string> Content(string fromMarker, string toMarker)
        {
            lock (Records)
            {
                int from = string.IsNullOrEmpty(fromMarker) ? 0 : Records.IndexOf(Find(fromMarker));
                int to = string.IsNullOrEmpty(toMarker) ? Records.Count - 1 : Records.IndexOf(Find(toMarker));
                if (from > to && Records.Count > 0) throw new PosControlException("fromMarker follows toMarker.", ErrorCode.Illegal);
                return Records.Skip(from).Take(to - from + 1).Where(r => r.Text != null).Select(r => r.Text).ToList();
            }
        }

        private static Record Find(string marker)
        {
            Record record = Records.FirstOrDefault(r => r.Name == marker);
            if (record == null) throw new PosControlException("No such marker: " + marker, ErrorCode.Illegal);
            return record;
        }

        /// <summary>Head and SessionBegin give the first record, Tail, SessionEnd and Document the last (document).</summary>
        private static string Pick(MarkerType markerType, IEnumerable<Record> records)
        {
            List<Record> list = records.Where(r => markerType != MarkerType.Document || r.Document > 0).ToList();
            if (list.Count == 0) throw new PosControlException("The journal holds no such marker.", ErrorCode.Illegal);
            return (markerType == MarkerType.Head || markerType == MarkerType.SessionBegin ? list.First() : list.Last()).Name;
        }

        private static int UsedBytes()
        {
            return Records.Sum(r => (r.Text ?? r.Marker).Length);
        }

        private class Record
        {
            public string Text;
            public string Marker;
            public int Session;
            public int Document;
            public DateTime Time;

            public string Name { get { return Marker ?? "S" + Session + "D" + Document; } }
        }
    }
}
