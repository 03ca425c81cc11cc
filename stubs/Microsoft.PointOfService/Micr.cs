// Stand-in for POS for .NET's Micr (Microsoft.PointOfService) as a simulated device,
// "MICRSimulator": it reads no paper. While it is enabled, each line written to simulator/MICR.in
// is the MICR line of one check, in the UnifiedPOS RawData symbols (t transit, o on-us,
// a amount, - dash), for example "t011000015t 123456789o 1001" (personal) or
// "o004567o 5 t021000021t 98765-4321o a0000012345a" (business). It is parsed into the MICR
// properties, set when the DataEvent is delivered. A line with no MICR data raises an input
// ErrorEvent EMICR_NODATA (204), one without a valid transit or on-us field EMICR_BADDATA (203).
// Values of the enums follow the UnifiedPOS MICR_CT_ and MICR_CC_ constants.
using System;
using System.Text.RegularExpressions;

namespace Microsoft.PointOfService
{
    public enum CheckType { Personal = 1, Business = 2, Unknown = 99 }

    public enum CheckCountryCode { Usa = 1, Canada = 2, Mexico = 3, Unknown = 99 }

    public class Micr : PosCommon
    {
        private const int ExtendedBadData = 203;
        private const int ExtendedNoData = 204;

        /// <summary>
        /// Optional auxiliary on-us field (business checks: the serial number), optional EPC digit,
        /// transit field (US: 9 digits; Canada: 5-digit branch, dash, 3-digit institution), on-us
        /// field (account number, then on personal checks the serial number), optional amount.
        /// </summary>
        private static readonly Regex MicrLine = new Regex(
            @"^(?:o(?<aux>\d+)o)?\s*(?<epc>\d)?\s*t(?<transit>\d{9}|\d{5}-\d{3})t\s*(?<account>[\d -]*?)\s*o\s*(?<serial>\d*)\s*(?:a(?<amount>\d{10})a)?$");

        private string accountNumber = "", amount = "", bankNumber = "", epc = "", rawData = "", serialNumber = "", transitNumber = "";
        private CheckType checkType = CheckType.Unknown;
        private CheckCountryCode countryCode = CheckCountryCode.Unknown;
        private bool inserting, removing;

        public Micr() : base("MICRSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        public string AccountNumber { get { VerifyOpen(); return accountNumber; } }

        /// <summary>The amount field with its decimal point ("123.45"); empty when the check has none.</summary>
        public string Amount { get { VerifyOpen(); return amount; } }

        /// <summary>US: digits 5 to 8 of the transit number; Canada: the institution number.</summary>
        public string BankNumber { get { VerifyOpen(); return bankNumber; } }

        public bool CapValidationDevice { get { VerifyOpen(); return false; } }

        public CheckType CheckType { get { VerifyOpen(); return checkType; } }

        public CheckCountryCode CountryCode { get { VerifyOpen(); return countryCode; } }

        public string Epc { get { VerifyOpen(); return epc; } }

        public string RawData { get { VerifyOpen(); return rawData; } }

        public string SerialNumber { get { VerifyOpen(); return serialNumber; } }

        public string TransitNumber { get { VerifyOpen(); return transitNumber; } }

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

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            accountNumber = amount = bankNumber = epc = rawData = serialNumber = transitNumber = "";
            checkType = CheckType.Unknown;
            countryCode = CheckCountryCode.Unknown;
        }

        protected override void OnInput(string line)
        {
            string raw = line.Trim();
            if (raw.Length == 0)
            {
                QueueInputError(ErrorCode.Extended, ExtendedNoData, ErrorLocus.Input);
                return;
            }
            Match match = MicrLine.Match(raw);
            if (!match.Success)
            {
                QueueInputError(ErrorCode.Extended, ExtendedBadData, ErrorLocus.Input);
                return;
            }
            string transit = match.Groups["transit"].Value;
            bool canada = transit.Contains("-");
            bool business = match.Groups["aux"].Success;
            string cents = match.Groups["amount"].Value;
            QueueData(0, () =>
            {
                rawData = raw;
                transitNumber = transit;
                bankNumber = canada ? transit.Substring(6) : transit.Substring(4, 4);
                accountNumber = match.Groups["account"].Value.Replace(" ", "");
                serialNumber = business ? match.Groups["aux"].Value : match.Groups["serial"].Value;
                epc = match.Groups["epc"].Value;
                amount = cents.Length == 0 ? "" : long.Parse(cents.Substring(0, 8)) + "." + cents.Substring(8);
                checkType = business ? CheckType.Business : CheckType.Personal;
                countryCode = canada ? CheckCountryCode.Canada : CheckCountryCode.Usa;
            });
        }
    }
}
