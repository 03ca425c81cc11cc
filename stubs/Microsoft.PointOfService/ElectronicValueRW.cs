// Stand-in for POS for .NET's ElectronicValueRW (Microsoft.PointOfService), as a simulated device:
// it is not the real library and touches no card. While it is enabled, each line written to
// simulator/ElectronicValueRW.in is a card held to the reader, "MediumID,Balance[,Point[,Services]]"
// with the services separated by '|' (for example "C0001,5000,120,Shop|Transit"), or "-" for the
// card taken off. A card raises a DataEvent that sets MediumID and AccountNumber; a line that is
// not a card raises an input ErrorEvent (Failure). The value operations (ReadValue, SubtractValue,
// AddValue, CancelValue, WriteValue) wait up to their timeout for a card (Timeout error), work on
// the card's balance and points with Amount and Point, set the result properties, and append one
// line per transaction to simulator/ElectronicValueRW.out and to the transaction log; in AsyncMode
// they run after the call and end with an OutputCompleteEvent. A payment above the card's balance
// or points fails with Extended 209 (deficient); a card operation without a card with Extended 201.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum DetectionState { Clear = 1, Detected = 2, InProgress = 3, Unknown = 4 }

    public enum LogState { Ok = 1, NearFull = 2, Full = 3 }

    public enum TransactionLogType { Partial = 1, Full = 2 }

    public enum BeginDetectionType { Any = 1, Specific = 2 }

    public enum TransactionControl { Transaction = 11, Normal = 12 }

    public enum PinEntryType { None = 1, External = 2, Internal = 3, Unknown = 4 }

    public enum TrainingModeState { Unknown = 0, False = 1, True = 2 }

    public enum ServiceType { Unspecified = 0, ElectronicMoney = 1 }

    /// <summary>Data and Object a reader/writer operation returns.</summary>
    public struct EVRWResult
    {
        public EVRWResult(int data, object obj) : this()
        {
            Data = data;
            Object = obj;
        }

        public int Data { get; set; }

        public object Object { get; set; }
    }

    /// <summary>One value of the last transaction's result, as RetrieveResultInformation gives it.</summary>
    public class EVRWResultInformation
    {
        public string Value { get; set; }
    }

    public class ElectronicValueRW : PosCommon
    {
        private const int NoCard = 201, Deficient = 209, LogCapacity = 100;

        private readonly object cardLock = new object();
        private readonly List<string> log = new List<string>();
        private readonly Dictionary<int, Transaction> transactions = new Dictionary<int, Transaction>();
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();
        private Dictionary<string, string> results = new Dictionary<string, string>();
        private Dictionary<string, string> lastResults = new Dictionary<string, string>();
        private Card card;
        private string accountNumber = "", additionalSecurityInformation = "", approvalCode = "", currentService = "";
        private string mediumID = "", transactionLog = "", voucherID = ",0";
        private string[] cardServiceList = new string[0], voucherIDList = new string[0];
        private decimal amount, balance, balanceOfPoint, point, settledAmount, settledPoint;
        private int sequenceNumber;
        private bool detectionControl;
        private DetectionState detectionStatus = DetectionState.Clear;
        private DateTime expirationDate, lastUsedDate;
        private PinEntryType pinEntry = PinEntryType.None;
        private TrainingModeState trainingModeState = TrainingModeState.False;

        public ElectronicValueRW() : base("ElectronicValueRWSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        #region Capabilities

        public bool CapActivateService { get { VerifyOpen(); return true; } }

        public bool CapAddValue { get { VerifyOpen(); return true; } }

        public bool CapCancelValue { get { VerifyOpen(); return true; } }

        /// <summary>EVRW_CCS_DETECT: the reader senses a card held to it.</summary>
        public int CapCardSensor { get { VerifyOpen(); return 2; } }

        /// <summary>EVRW_CDC_RWCONTROL: the reader detects cards itself.</summary>
        public int CapDetectionControl { get { VerifyOpen(); return 1; } }

        public bool CapElectronicMoney { get { VerifyOpen(); return true; } }

        public bool CapEnumerateCardServices { get { VerifyOpen(); return true; } }

        public bool CapIndirectTransactionLog { get { VerifyOpen(); return false; } }

        public bool CapLockTerminal { get { VerifyOpen(); return true; } }

        public bool CapLogStatus { get { VerifyOpen(); return true; } }

        public bool CapMediumID { get { VerifyOpen(); return true; } }

        public bool CapPoint { get { VerifyOpen(); return true; } }

        public bool CapSubtractValue { get { VerifyOpen(); return true; } }

        public bool CapTransaction { get { VerifyOpen(); return true; } }

        public bool CapTransactionLog { get { VerifyOpen(); return true; } }

        public bool CapUnlockTerminal { get { VerifyOpen(); return true; } }

        public bool CapUpdateKey { get { VerifyOpen(); return true; } }

        public bool CapVoucher { get { VerifyOpen(); return true; } }

        public bool CapWriteValue { get { VerifyOpen(); return true; } }

        public bool CapPINDevice { get { VerifyOpen(); return false; } }

        public bool CapTrainingMode { get { VerifyOpen(); return false; } }

        public bool CapMembershipCertificate { get { VerifyOpen(); return false; } }

        public string[] ReaderWriterServiceList { get { VerifyOpen(); return new[] { "ElectronicMoney", "Point" }; } }

        public ServiceType ServiceType { get { VerifyOpen(); return ServiceType.ElectronicMoney; } }

        #endregion

        #region Properties

        public string AccountNumber { get { VerifyOpen(); return accountNumber; } }

        public string AdditionalSecurityInformation
        {
            get { VerifyOpen(); return additionalSecurityInformation; }
            set { VerifyOpen(); additionalSecurityInformation = value; }
        }

        /// <summary>The amount SubtractValue pays, AddValue charges and WriteValue writes.</summary>
        public decimal Amount
        {
            get { VerifyOpen(); return amount; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Amount is negative.", ErrorCode.Illegal);
                amount = value;
            }
        }

        public string ApprovalCode
        {
            get { VerifyOpen(); return approvalCode; }
            set { VerifyOpen(); approvalCode = value; }
        }

        public decimal Balance { get { VerifyOpen(); return balance; } }

        public decimal BalanceOfPoint { get { VerifyOpen(); return balanceOfPoint; } }

        public string[] CardServiceList { get { VerifyOpen(); return cardServiceList; } }

        public string CurrentService
        {
            get { VerifyOpen(); return currentService; }
            set { VerifyOpen(); currentService = value; }
        }

        public bool DetectionControl
        {
            get { VerifyOpen(); return detectionControl; }
            set { VerifyOpen(); detectionControl = value; }
        }

        public DetectionState DetectionStatus { get { VerifyOpen(); return detectionStatus; } }

        public DateTime ExpirationDate { get { VerifyOpen(); return expirationDate; } }

        public DateTime LastUsedDate { get { VerifyOpen(); return lastUsedDate; } }

        public LogState LogStatus
        {
            get { VerifyOpen(); lock (cardLock) { return log.Count >= LogCapacity ? LogState.Full : log.Count >= LogCapacity * 9 / 10 ? LogState.NearFull : LogState.Ok; } }
        }

        public string MediumID
        {
            get { VerifyOpen(); return mediumID; }
            set { VerifyOpen(); mediumID = value; }
        }

        /// <summary>The points SubtractValue spends, AddValue grants and WriteValue writes.</summary>
        public decimal Point
        {
            get { VerifyOpen(); return point; }
            set
            {
                VerifyOpen();
                if (value < 0) throw new PosControlException("Point is negative.", ErrorCode.Illegal);
                point = value;
            }
        }

        public int SequenceNumber { get { VerifyOpen(); return sequenceNumber; } }

        public decimal SettledAmount { get { VerifyOpen(); return settledAmount; } }

        public decimal SettledPoint { get { VerifyOpen(); return settledPoint; } }

        public string TransactionLog { get { VerifyOpen(); return transactionLog; } }

        /// <summary>"TicketID,Count".</summary>
        public string VoucherID
        {
            get { VerifyOpen(); return voucherID; }
            set { VerifyOpen(); voucherID = value; }
        }

        /// <summary>One "TicketID,Count" entry per voucher.</summary>
        public string[] VoucherIDList
        {
            get { VerifyOpen(); return voucherIDList; }
            set { VerifyOpen(); voucherIDList = value; }
        }

        public PinEntryType PINEntry
        {
            get { VerifyOpen(); return pinEntry; }
            set { VerifyOpen(); pinEntry = value; }
        }

        public TrainingModeState TrainingModeState
        {
            get { VerifyOpen(); return trainingModeState; }
            set { VerifyOpen(); trainingModeState = value; }
        }

        #endregion

        #region Value operations

        public void ReadValue(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            RunOutput(() => Settle("ReadValue", sequenceNumber, timeout, c => { }));
        }

        public void SubtractValue(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            decimal pay = amount, spend = point;
            RunOutput(() => Settle("SubtractValue", sequenceNumber, timeout, c =>
            {
                if (c.Balance < pay || c.Point < spend) throw new PosControlException("The card's value is deficient.", ErrorCode.Extended, Deficient);
                c.Balance -= pay;
                c.Point -= spend;
                Record(sequenceNumber, c, -pay, -spend);
            }));
        }

        public void AddValue(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            decimal charge = amount, grant = point;
            RunOutput(() => Settle("AddValue", sequenceNumber, timeout, c =>
            {
                c.Balance += charge;
                c.Point += grant;
                Record(sequenceNumber, c, charge, grant);
            }));
        }

        /// <summary>Takes back the SubtractValue or AddValue of that sequence number on its card.</summary>
        public void CancelValue(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            RunOutput(() => Settle("CancelValue", sequenceNumber, timeout, c =>
            {
                Transaction done;
                lock (cardLock)
                {
                    if (!transactions.TryGetValue(sequenceNumber, out done) || done.MediumID != c.MediumID)
                        throw new PosControlException("No transaction " + sequenceNumber + " on this card.", ErrorCode.Illegal);
                    transactions.Remove(sequenceNumber);
                }
                c.Balance -= done.Amount;
                c.Point -= done.Point;
                settledAmount = Math.Abs(done.Amount);
                settledPoint = Math.Abs(done.Point);
            }));
        }

        /// <summary>Writes Amount and Point to the card as its balance and points.</summary>
        public void WriteValue(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            decimal value = amount, points = point;
            RunOutput(() => Settle("WriteValue", sequenceNumber, timeout, c =>
            {
                c.Balance = value;
                c.Point = points;
            }));
        }

        public void AccessLog(int sequenceNumber, TransactionLogType type, int timeout)
        {
            VerifyEnabled();
            lock (cardLock)
            {
                string prefix = "seq=" + sequenceNumber + " ";
                transactionLog = type == TransactionLogType.Full ? string.Join("\n", log)
                    : log.LastOrDefault(l => l.Contains(" " + prefix)) ?? "";
            }
        }

        #endregion

        #region Card handling

        public void BeginDetection(BeginDetectionType type, int timeout)
        {
            VerifyEnabled();
            detectionStatus = DetectionState.InProgress;
            string wanted = mediumID;
            WaitFor(() => card != null && (type == BeginDetectionType.Any || card.MediumID == wanted), timeout);
            detectionStatus = DetectionState.Detected;
        }

        public void EndDetection()
        {
            VerifyEnabled();
            lock (cardLock) { detectionStatus = card != null ? DetectionState.Detected : DetectionState.Clear; }
        }

        /// <summary>Waits for the card to be taken off (a "-" line).</summary>
        public void BeginRemoval(int timeout)
        {
            VerifyEnabled();
            WaitFor(() => card == null, timeout);
        }

        public void EndRemoval()
        {
            VerifyEnabled();
        }

        public void CaptureCard()
        {
            VerifyEnabled();
            lock (cardLock)
            {
                Card captured = CurrentCard();
                card = null;
                detectionStatus = DetectionState.Clear;
                WriteOutput("CaptureCard medium=" + captured.MediumID);
            }
        }

        public void EnumerateCardServices()
        {
            VerifyEnabled();
            lock (cardLock) { cardServiceList = CurrentCard().Services.ToArray(); }
        }

        public void CheckServiceRegistrationToMedium(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            if (!WaitForCard(timeout).Services.Contains(currentService))
                throw new PosControlException("Service " + currentService + " is not on the card.", ErrorCode.Failure);
        }

        public void RegisterServiceToMedium(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            Card c = WaitForCard(timeout);
            if (!c.Services.Contains(currentService)) c.Services.Add(currentService);
            WriteOutput("RegisterServiceToMedium seq=" + sequenceNumber + " medium=" + c.MediumID + " service=" + currentService);
        }

        public void UnregisterServiceToMedium(int sequenceNumber, int timeout)
        {
            VerifyEnabled();
            Card c = WaitForCard(timeout);
            c.Services.Remove(currentService);
            WriteOutput("UnregisterServiceToMedium seq=" + sequenceNumber + " medium=" + c.MediumID + " service=" + currentService);
        }

        #endregion

        #region Terminal and service commands

        public void LockTerminal() { Command("LockTerminal"); }

        public void UnlockTerminal() { Command("UnlockTerminal"); }

        public void TransactionAccess(TransactionControl control) { Command("TransactionAccess " + control); }

        public EVRWResult ActivateService(int data, object obj) { return Command("ActivateService", data, obj); }

        public EVRWResult UpdateKey(int data, object obj) { return Command("UpdateKey", data, obj); }

        public EVRWResult AccessData(int dataType, int data, object obj) { return Command("AccessData " + dataType, data, obj); }

        public EVRWResult ActivateEVService(int data, object obj) { return Command("ActivateEVService", data, obj); }

        public EVRWResult DeactivateEVService(int data, object obj) { return Command("DeactivateEVService", data, obj); }

        public EVRWResult OpenDailyEVService(int data, object obj) { return Command("OpenDailyEVService", data, obj); }

        public EVRWResult CloseDailyEVService(int data, object obj) { return Command("CloseDailyEVService", data, obj); }

        public EVRWResult UpdateData(int dataType, int data, string obj) { return Command("UpdateData " + dataType, data, obj); }

        public void SetParameterInformation(string name, string value)
        {
            VerifyOpen();
            lock (cardLock) { parameters[name] = value; }
        }

        public void ClearParameterInformation()
        {
            VerifyOpen();
            lock (cardLock) { parameters.Clear(); }
        }

        /// <summary>A value of the last transaction's result (Balance, SettledAmount, ...), or a parameter set before it.</summary>
        public EVRWResultInformation RetrieveResultInformation(string name, string value)
        {
            VerifyOpen();
            lock (cardLock)
            {
                string found;
                if (!results.TryGetValue(name, out found) && !parameters.TryGetValue(name, out found))
                    throw new PosControlException("No result information " + name + ".", ErrorCode.Illegal);
                return new EVRWResultInformation { Value = found };
            }
        }

        /// <summary>Makes the result of the last successful transaction the one RetrieveResultInformation reads.</summary>
        public void QueryLastSuccessfulTransactionResult()
        {
            VerifyEnabled();
            lock (cardLock) { results = new Dictionary<string, string>(lastResults); }
        }

        #endregion

        #region Simulation

        protected override void OnInput(string line)
        {
            line = line.Trim();
            if (line.Length == 0) return;
            if (line == "-")
            {
                lock (cardLock)
                {
                    card = null;
                    detectionStatus = DetectionState.Clear;
                    Monitor.PulseAll(cardLock);
                }
                return;
            }
            string[] fields = line.Split(',');
            decimal cardBalance, cardPoint = 0;
            if (fields.Length > 4 || fields[0].Length == 0
                || !decimal.TryParse(fields.Length > 1 ? fields[1] : "", NumberStyles.Number, CultureInfo.InvariantCulture, out cardBalance)
                || (fields.Length > 2 && !decimal.TryParse(fields[2], NumberStyles.Number, CultureInfo.InvariantCulture, out cardPoint)))
            {
                QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                return;
            }
            Card touched = new Card
            {
                MediumID = fields[0], Balance = cardBalance, Point = cardPoint,
                Services = fields.Length > 3 ? fields[3].Split('|').Where(s => s.Length > 0).ToList() : new List<string>(),
            };
            lock (cardLock)
            {
                card = touched;
                detectionStatus = DetectionState.Detected;
                Monitor.PulseAll(cardLock);
            }
            QueueData(0, () =>
            {
                mediumID = touched.MediumID;
                accountNumber = touched.MediumID;
            });
        }

        private EVRWResult Command(string text, int data, object obj)
        {
            Command(text + " data=" + data + " obj=" + obj);
            return new EVRWResult(data, obj);
        }

        private void Command(string text)
        {
            VerifyEnabled();
            WriteOutput(text);
        }

        /// <summary>Runs one value operation on the card held to the reader and records its result.</summary>
        private void Settle(string operation, int sequence, int timeout, Action<Card> work)
        {
            Card c = WaitForCard(timeout);
            lock (cardLock)
            {
                settledAmount = 0;
                settledPoint = 0;
                work(c);
                sequenceNumber = sequence;
                mediumID = c.MediumID;
                accountNumber = c.MediumID;
                balance = c.Balance;
                balanceOfPoint = c.Point;
                lastUsedDate = DateTime.Now;
                string line = string.Format(CultureInfo.InvariantCulture, "{0} seq={1} medium={2} amount={3} point={4} balance={5} balanceOfPoint={6}",
                    operation, sequence, c.MediumID, settledAmount, settledPoint, balance, balanceOfPoint);
                log.Add(line);
                WriteOutput(line);
                lastResults = new Dictionary<string, string>
                {
                    { "MediumID", c.MediumID }, { "SequenceNumber", sequence.ToString(CultureInfo.InvariantCulture) },
                    { "SettledAmount", settledAmount.ToString(CultureInfo.InvariantCulture) },
                    { "SettledPoint", settledPoint.ToString(CultureInfo.InvariantCulture) },
                    { "Balance", balance.ToString(CultureInfo.InvariantCulture) },
                    { "BalanceOfPoint", balanceOfPoint.ToString(CultureInfo.InvariantCulture) },
                };
                results = lastResults;
            }
        }

        private void Record(int sequence, Card c, decimal amountDone, decimal pointDone)
        {
            transactions[sequence] = new Transaction { MediumID = c.MediumID, Amount = amountDone, Point = pointDone };
            settledAmount = Math.Abs(amountDone);
            settledPoint = Math.Abs(pointDone);
        }

        private Card CurrentCard()
        {
            if (card == null) throw new PosControlException("No card on the reader.", ErrorCode.Extended, NoCard);
            return card;
        }

        private Card WaitForCard(int timeout)
        {
            WaitFor(() => card != null, timeout);
            lock (cardLock) { return CurrentCard(); }
        }

        /// <summary>Waits up to timeout milliseconds (-1: forever) for the card state to meet the condition.</summary>
        private void WaitFor(Func<bool> condition, int timeout)
        {
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (cardLock)
            {
                while (!condition())
                {
                    VerifyOpen();
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("No card came within the timeout.", ErrorCode.Timeout);
                    Monitor.Wait(cardLock, timeout < 0 ? 1000 : (int)Math.Min(left + 1, 1000));
                }
            }
        }

        private class Card
        {
            public string MediumID;
            public decimal Balance, Point;
            public List<string> Services;
        }

        private class Transaction
        {
            public string MediumID;
            public decimal Amount, Point;
        }

        #endregion
    }
}
