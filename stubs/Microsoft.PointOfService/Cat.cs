// Stand-in for POS for .NET's Cat (Microsoft.PointOfService): a simulated credit authorization
// terminal "CATSimulator", not hardware. Each authorization, card check and cash deposit it is
// asked for is written as a line to simulator/CAT.out ("AuthorizeSales 1 1500.00 0.00": method,
// sequence number, amount, tax and others); the simulated center answers it with the next line
// written to simulator/CAT.in while the device is enabled:
//   <approval code> <amount> [<account number> [<card company>]]   approves it, settling <amount>;
//   decline <center result code>                                    declines it (E_EXTENDED, ECAT_CENTERERROR).
// No answer within the method's Timeout (milliseconds, -1 = forever) gives E_TIMEOUT. In AsyncMode
// the method returns at once and its answer ends it with an OutputCompleteEvent, or an output
// ErrorEvent whose Retry waits for a new answer. Approved transactions go to the daily log, which
// AccessDailyLog reads into DailyLog (a settlement also empties it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Microsoft.PointOfService
{
    public enum CatLogs { None = 0, Reporting = 1, Settlement = 2, ReportingSettlement = 3 }

    public enum PaymentMedia { Unspecified = 0, Credit = 1, Debit = 2, ElectronicMoney = 3 }

    public enum PaymentCondition
    {
        Lump = 10, Bonus1 = 21, Bonus2 = 22, Bonus3 = 23, Bonus4 = 24, Bonus5 = 25, BonusCombination1 = 31,
        BonusCombination2 = 32, BonusCombination3 = 33, BonusCombination4 = 34, Installment1 = 61, Installment2 = 62,
        Installment3 = 63, Revolving = 80, Debit = 110, ElectronicMoney = 111
    }

    public enum CatTransactionType
    {
        Sales = 10, Void = 20, Refund = 21, VoidPreSales = 29, Completion = 30, PreSales = 40, CheckCard = 41, CashDeposit = 50
    }

    public enum CatLogStatus { Ok = 1, NearFull = 2, Full = 3 }

    public class Cat : PosCommon
    {
        /// <summary>UnifiedPOS ECAT_CENTERERROR: the center declined the transaction.</summary>
        public const int ExtendedCenterError = 1;

        /// <summary>UnifiedPOS ECAT_DAILYLOGOVERFLOW: the daily log is full.</summary>
        public const int ExtendedDailyLogOverflow = 200;

        /// <summary>
        /// This is a fixed limit of this stub: LogStatus turns NearFull at 900 entries (1000 * 9 /
        /// 10) and Full at 1000, and a full log refuses each new transaction with
        /// ECAT_DAILYLOGOVERFLOW. A real terminal reports its own log state through its service.
        /// </summary>
        private const int DailyLogCapacity = 1000;

        private readonly Queue<string> answers = new Queue<string>();
        private readonly List<string> dailyLog = new List<string>();
        private bool locked, trainingMode;
        private int transactions;
        private string accountNumber = "", approvalCode = "", cardCompanyId = "", centerResultCode = "";
        private string dailyLogText = "", slipNumber = "", transactionNumber = "", additionalSecurityInformation = "";
        private decimal balance, settledAmount;
        private int sequenceNumber;
        private PaymentMedia paymentMedia = PaymentMedia.Unspecified;
        private CatTransactionType transactionType;

        /// <summary>
        /// Here the control is constructed directly, whereas in POS for .NET Cat is abstract and an
        /// instance is obtained from PosExplorer for an installed service.
        /// </summary>
        public Cat() : base("CATSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public bool CapAdditionalSecurityInformation { get { VerifyOpen(); return true; } }

        public bool CapAuthorizeCompletion { get { VerifyOpen(); return true; } }

        public bool CapAuthorizePreSales { get { VerifyOpen(); return true; } }

        public bool CapAuthorizeRefund { get { VerifyOpen(); return true; } }

        public bool CapAuthorizeVoid { get { VerifyOpen(); return true; } }

        public bool CapAuthorizeVoidPreSales { get { VerifyOpen(); return true; } }

        public bool CapCashDeposit { get { VerifyOpen(); return true; } }

        public bool CapCenterResultCode { get { VerifyOpen(); return true; } }

        public bool CapCheckCard { get { VerifyOpen(); return true; } }

        public CatLogs CapDailyLog { get { VerifyOpen(); return CatLogs.ReportingSettlement; } }

        public bool CapInstallments { get { VerifyOpen(); return false; } }

        public bool CapLockTerminal { get { VerifyOpen(); return true; } }

        public bool CapLogStatus { get { VerifyOpen(); return true; } }

        public bool CapPaymentDetail { get { VerifyOpen(); return false; } }

        public bool CapTaxOthers { get { VerifyOpen(); return true; } }

        public bool CapTrainingMode { get { VerifyOpen(); return true; } }

        public bool CapTransactionNumber { get { VerifyOpen(); return true; } }

        public bool CapUnlockTerminal { get { VerifyOpen(); return true; } }

        public string AccountNumber { get { VerifyOpen(); return accountNumber; } }

        public string AdditionalSecurityInformation
        {
            get { VerifyOpen(); return additionalSecurityInformation; }
            set { VerifyOpen(); additionalSecurityInformation = value ?? ""; }
        }

        public string ApprovalCode { get { VerifyOpen(); return approvalCode; } }

        public decimal Balance { get { VerifyOpen(); return balance; } }

        public string CardCompanyId { get { VerifyOpen(); return cardCompanyId; } }

        public string CenterResultCode { get { VerifyOpen(); return centerResultCode; } }

        public string DailyLog { get { VerifyOpen(); return dailyLogText; } }

        public CatLogStatus LogStatus
        {
            get
            {
                VerifyOpen();
                lock (dailyLog)
                {
                    return dailyLog.Count >= DailyLogCapacity ? CatLogStatus.Full :
                        dailyLog.Count >= DailyLogCapacity * 9 / 10 ? CatLogStatus.NearFull : CatLogStatus.Ok;
                }
            }
        }

        /// <summary>
        /// This stub always reports Lump, whatever the center answered. In UnifiedPOS the property
        /// holds the payment condition of the most recent successful transaction, as reported by
        /// the service.
        /// </summary>
        public PaymentCondition PaymentCondition { get { VerifyOpen(); return PaymentCondition.Lump; } }

        public string PaymentDetail { get { VerifyOpen(); return ""; } }

        public PaymentMedia PaymentMedia
        {
            get { VerifyOpen(); return paymentMedia; }
            set { VerifyOpen(); paymentMedia = value; }
        }

        public int SequenceNumber { get { VerifyOpen(); return sequenceNumber; } }

        public decimal SettledAmount { get { VerifyOpen(); return settledAmount; } }

        public string SlipNumber { get { VerifyOpen(); return slipNumber; } }

        public bool TrainingMode
        {
            get { VerifyOpen(); return trainingMode; }
            set { VerifyOpen(); trainingMode = value; }
        }

        public string TransactionNumber { get { VerifyOpen(); return transactionNumber; } }

        public CatTransactionType TransactionType { get { VerifyOpen(); return transactionType; } }

        public void AuthorizeSales(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.Sales, sequenceNumber, amount, taxOthers, timeout);
        }

        public void AuthorizeCompletion(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.Completion, sequenceNumber, amount, taxOthers, timeout);
        }

        public void AuthorizePreSales(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.PreSales, sequenceNumber, amount, taxOthers, timeout);
        }

        public void AuthorizeRefund(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.Refund, sequenceNumber, amount, taxOthers, timeout);
        }

        public void AuthorizeVoid(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.Void, sequenceNumber, amount, taxOthers, timeout);
        }

        public void AuthorizeVoidPreSales(int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            Transaction(CatTransactionType.VoidPreSales, sequenceNumber, amount, taxOthers, timeout);
        }

        public void CashDeposit(int sequenceNumber, decimal amount, int timeout)
        {
            Transaction(CatTransactionType.CashDeposit, sequenceNumber, amount, 0m, timeout);
        }

        public void CheckCard(int sequenceNumber, int timeout)
        {
            Transaction(CatTransactionType.CheckCard, sequenceNumber, 0m, 0m, timeout);
        }

        /// <summary>Reads the daily log into DailyLog, one approved transaction a line; a settlement also empties it.</summary>
        public void AccessDailyLog(int sequenceNumber, CatLogs type, int timeout)
        {
            VerifyEnabled();
            if (type != CatLogs.Reporting && type != CatLogs.Settlement)
            {
                throw new PosControlException("AccessDailyLog takes Reporting or Settlement.", ErrorCode.Illegal);
            }
            WriteOutput(string.Format(CultureInfo.InvariantCulture, "AccessDailyLog {0} {1}", sequenceNumber, type));
            RunOutput(() =>
            {
                lock (dailyLog)
                {
                    dailyLogText = string.Join("\n", dailyLog);
                    if (type == CatLogs.Settlement) dailyLog.Clear();
                }
                this.sequenceNumber = sequenceNumber;
            });
        }

        public void LockTerminal()
        {
            VerifyEnabled();
            locked = true;
            WriteOutput("LockTerminal");
        }

        public void UnlockTerminal()
        {
            VerifyEnabled();
            locked = false;
            WriteOutput("UnlockTerminal");
        }

        public override void Close()
        {
            base.Close();
            locked = false;
            lock (answers) { answers.Clear(); }
        }

        protected override void OnInput(string line)
        {
            if (line.Trim().Length == 0) return;
            lock (answers)
            {
                answers.Enqueue(line.Trim());
                Monitor.PulseAll(answers);
            }
        }

        /// <summary>Sends the request to the center (the output file) and settles it with the center's answer.</summary>
        private void Transaction(CatTransactionType type, int sequenceNumber, decimal amount, decimal taxOthers, int timeout)
        {
            VerifyEnabled();
            if (locked) throw new PosControlException("The terminal is locked.", ErrorCode.Illegal);
            if (timeout < -1) throw new PosControlException("Invalid timeout: " + timeout, ErrorCode.Illegal);
            lock (dailyLog)
            {
                if (dailyLog.Count >= DailyLogCapacity) throw new PosControlException("The daily log is full.", ErrorCode.Extended, ExtendedDailyLogOverflow);
            }
            string name = type == CatTransactionType.CashDeposit || type == CatTransactionType.CheckCard ? type.ToString() : "Authorize" + type;
            WriteOutput(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00} {3:0.00}", name, sequenceNumber, amount, taxOthers));
            RunOutput(() => Settle(type, sequenceNumber, Answer(timeout)));
        }

        private string Answer(int timeout)
        {
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (answers)
            {
                while (answers.Count == 0)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("The center did not answer in time.", ErrorCode.Timeout);
                    Monitor.Wait(answers, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
                return answers.Dequeue();
            }
        }

        private void Settle(CatTransactionType type, int sequenceNumber, string answer)
        {
            string[] fields = answer.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            this.sequenceNumber = sequenceNumber;
            transactionType = type;
            if (string.Equals(fields[0], "decline", StringComparison.OrdinalIgnoreCase))
            {
                approvalCode = "";
                settledAmount = 0m;
                centerResultCode = fields.Length > 1 ? fields[1] : "";
                throw new PosControlException("The center declined the transaction: " + centerResultCode, ErrorCode.Extended, ExtendedCenterError);
            }
            decimal amount;
            if (fields.Length < 2 || !decimal.TryParse(fields[1], NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
            {
                throw new PosControlException("Unreadable answer of the center: " + answer, ErrorCode.Failure);
            }
            approvalCode = fields[0];
            settledAmount = amount;
            centerResultCode = "";
            accountNumber = fields.Length > 2 ? fields[2] : "";
            cardCompanyId = fields.Length > 3 ? fields[3] : "";
            // Both numbers come from a per-instance counter (the first approval gives "00001", the
            // second "00002"), not from the center's answer, unlike a real terminal, where the
            // service reports the numbers of the approval.
            transactionNumber = slipNumber = (++transactions).ToString("D5", CultureInfo.InvariantCulture);
            if (type == CatTransactionType.CashDeposit) balance += amount;
            if (type == CatTransactionType.CheckCard || trainingMode) return;
            lock (dailyLog)
            {
                dailyLog.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4:0.00}", transactionNumber, sequenceNumber, type, approvalCode, amount));
            }
        }
    }
}
