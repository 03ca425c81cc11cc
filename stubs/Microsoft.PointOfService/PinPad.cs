// Stand-in for POS for .NET's PinPad (Microsoft.PointOfService): a simulated PIN pad, not hardware.
// BeginEftTransaction starts a transaction and EnablePinEntry shows the prompt (a line in
// simulator/PINPad.out); then, while the device is enabled, the next line written to
// simulator/PINPad.in is the PIN typed in ("cancel" cancels). It ends the entry with a DataEvent:
// PPAD_SUCCESS with EncryptedPin set to the ISO 9564 format 0 PIN block of the PIN and the
// AccountNumber (not encrypted: the simulator holds no real keys), or PPAD_CANCEL. A PIN of a length
// outside MinimumPinLength..MaximumPinLength, or not all digits, gives an input ErrorEvent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.PointOfService
{
    public enum PinPadDisplay { Unrestricted = 1, PinRestricted = 2, RestrictedList = 3, RestrictedOrder = 4, None = 5 }

    public enum PinPadLanguage { None = 1, One = 2, PinRestricted = 3, Unrestricted = 4 }

    public enum PinPadSystem { MasterSession = 1, Dukpt = 2, Apacs40 = 3, AS2805 = 4, HGEPOS = 5, JDEBIT2 = 6 }

    public enum EftTransactionType { Debit = 1, Credit = 2, Inquiry = 3, Reconcile = 4, Admin = 5 }

    public enum EftTransactionCompletion { Normal = 1, Abnormal = 2 }

    public enum PinPadMessage
    {
        EnterPin = 1, PleaseWait = 2, EnterValidPin = 3, RetriesExceeded = 4, Approved = 5, Declined = 6,
        Canceled = 7, AmountOk = 8, NotReady = 9, Idle = 10, SlideCard = 11, InsertCard = 12, SelectCardType = 13
    }

    public class PinPad : PosCommon
    {
        /// <summary>DataEvent status of a PIN entered (PPAD_SUCCESS) and of an entry cancelled (PPAD_CANCEL).</summary>
        public const int Success = 1, Cancel = 3;

        private readonly object entry = new object();
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        private bool inTransaction, pinEntryEnabled;
        private string accountNumber = "", merchantId = "", terminalId = "", promptLanguage = "en-US";
        private string encryptedPin = "", additionalSecurityInformation = "";
        private decimal amount;
        private int minimumPinLength = 4, maximumPinLength = 12;
        private PinPadMessage prompt = PinPadMessage.EnterPin;
        private EftTransactionType transactionType = EftTransactionType.Debit;
        private BinaryConversion binaryConversion;
        private byte[] track1Data = new byte[0], track2Data = new byte[0], track3Data = new byte[0], track4Data = new byte[0];

        public PinPad() : base("PINPadSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        /// <summary>
        /// Capabilities here are fixed values, not values reported by a device. This pad always
        /// claims an unrestricted display, a keyboard, one language and MAC calculation, and no
        /// tone.
        /// </summary>
        public PinPadDisplay CapDisplay { get { VerifyOpen(); return PinPadDisplay.Unrestricted; } }

        public bool CapKeyboard { get { VerifyOpen(); return true; } }

        public PinPadLanguage CapLanguage { get { VerifyOpen(); return PinPadLanguage.One; } }

        public bool CapMacCalculation { get { VerifyOpen(); return true; } }

        public bool CapTone { get { VerifyOpen(); return false; } }

        public string[] AvailableLanguagesList { get { VerifyOpen(); return new[] { "en-US" }; } }

        public PinPadMessage[] AvailablePromptsList
        {
            get { VerifyOpen(); return (PinPadMessage[])Enum.GetValues(typeof(PinPadMessage)); }
        }

        public string AccountNumber { get { VerifyOpen(); return accountNumber; } set { VerifyOpen(); accountNumber = value; } }

        public decimal Amount { get { VerifyOpen(); return amount; } set { VerifyOpen(); amount = value; } }

        public string MerchantId { get { VerifyOpen(); return merchantId; } set { VerifyOpen(); merchantId = value; } }

        public string TerminalId { get { VerifyOpen(); return terminalId; } set { VerifyOpen(); terminalId = value; } }

        public int MinimumPinLength { get { VerifyOpen(); return minimumPinLength; } set { VerifyOpen(); minimumPinLength = value; } }

        public int MaximumPinLength { get { VerifyOpen(); return maximumPinLength; } set { VerifyOpen(); maximumPinLength = value; } }

        public PinPadMessage Prompt { get { VerifyOpen(); return prompt; } set { VerifyOpen(); prompt = value; } }

        public string PromptLanguage { get { VerifyOpen(); return promptLanguage; } set { VerifyOpen(); promptLanguage = value; } }

        public EftTransactionType TransactionType { get { VerifyOpen(); return transactionType; } set { VerifyOpen(); transactionType = value; } }

        public byte[] Track1Data { get { VerifyOpen(); return track1Data; } set { VerifyOpen(); track1Data = value; } }

        public byte[] Track2Data { get { VerifyOpen(); return track2Data; } set { VerifyOpen(); track2Data = value; } }

        public byte[] Track3Data { get { VerifyOpen(); return track3Data; } set { VerifyOpen(); track3Data = value; } }

        public byte[] Track4Data { get { VerifyOpen(); return track4Data; } set { VerifyOpen(); track4Data = value; } }

        public BinaryConversion BinaryConversion { get { VerifyOpen(); return binaryConversion; } set { VerifyOpen(); binaryConversion = value; } }

        public string EncryptedPin { get { VerifyOpen(); return encryptedPin; } }

        public string AdditionalSecurityInformation { get { VerifyOpen(); return additionalSecurityInformation; } }

        public bool PinEntryEnabled { get { VerifyOpen(); return pinEntryEnabled; } }

        /// <summary>
        /// The system and transactionHost arguments are ignored in this stub. In UnifiedPOS they
        /// choose the PIN pad management system and the host whose keys the transaction uses.
        /// </summary>
        public void BeginEftTransaction(PinPadSystem system, int transactionHost)
        {
            VerifyEnabled();
            lock (entry)
            {
                if (inTransaction) throw new PosControlException("An EFT transaction is already in progress.", ErrorCode.Illegal);
                inTransaction = true;
            }
        }

        /// <summary>Shows the prompt, the amount and the transaction type, and takes the next input line as the PIN.</summary>
        public void EnablePinEntry()
        {
            VerifyEnabled();
            lock (entry)
            {
                if (!inTransaction) throw new PosControlException("No EFT transaction is in progress.", ErrorCode.Illegal);
                pinEntryEnabled = true;
            }
            WriteOutput(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00}", prompt, transactionType, amount));
        }

        public void EndEftTransaction(EftTransactionCompletion completion)
        {
            VerifyEnabled();
            lock (entry)
            {
                if (!inTransaction) throw new PosControlException("No EFT transaction is in progress.", ErrorCode.Illegal);
                inTransaction = pinEntryEnabled = false;
            }
            WriteOutput("EndEftTransaction " + completion);
        }

        public void UpdateKey(int keyNumber, string key)
        {
            VerifyEnabled();
            lock (entry) { keys[keyNumber] = key; }
        }

        /// <summary>The first 8 bytes, in hex, of the HMAC-SHA256 of the message under the lowest-numbered key.</summary>
        public string ComputeMac(string message)
        {
            VerifyEnabled();
            string key;
            lock (entry) { key = keys.Count == 0 ? "" : keys[keys.Keys.Min()]; }
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return string.Concat(hmac.ComputeHash(Encoding.UTF8.GetBytes(message ?? "")).Take(8).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>The message ends with the 16 hex digits ComputeMac gives for the rest of it.</summary>
        public void VerifyMac(string message)
        {
            VerifyEnabled();
            if (message == null || message.Length < 16 ||
                !string.Equals(ComputeMac(message.Substring(0, message.Length - 16)), message.Substring(message.Length - 16), StringComparison.OrdinalIgnoreCase))
            {
                throw new PosControlException("The MAC does not match the message.", ErrorCode.Failure);
            }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            encryptedPin = "";
            additionalSecurityInformation = "";
        }

        public override void Close()
        {
            base.Close();
            lock (entry) { inTransaction = pinEntryEnabled = false; }
        }

        protected override void OnInput(string line)
        {
            string pin = line.Trim();
            lock (entry)
            {
                if (!pinEntryEnabled || pin.Length == 0) return;
                if (pin != "cancel" && (!pin.All(char.IsDigit) || pin.Length < minimumPinLength || pin.Length > maximumPinLength))
                {
                    QueueInputError(ErrorCode.Failure, 0, ErrorLocus.Input);
                    return;
                }
                pinEntryEnabled = false;
            }
            if (pin == "cancel")
            {
                QueueData(Cancel, () => encryptedPin = "");
                return;
            }
            string block = PinBlock(pin, accountNumber);
            QueueData(Success, () => encryptedPin = block);
        }

        /// <summary>ISO 9564 format 0: 0, the PIN length, the PIN padded with F, XOR 0000 and the 12
        /// rightmost digits of the account number without its check digit.</summary>
        private static string PinBlock(string pin, string account)
        {
            string pinField = ("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F');
            string digits = new string((account ?? "").Where(char.IsDigit).ToArray());
            string pan = digits.Length > 1 ? digits.Substring(0, digits.Length - 1) : "";
            string panField = "0000" + (pan.Length > 12 ? pan.Substring(pan.Length - 12) : pan.PadLeft(12, '0'));
            return string.Concat(Enumerable.Range(0, 16).Select(i =>
                (System.Convert.ToInt32(pinField[i].ToString(), 16) ^ System.Convert.ToInt32(panField[i].ToString(), 16)).ToString("X")));
        }
    }
}
