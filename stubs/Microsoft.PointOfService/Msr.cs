// Stand-in for POS for .NET's Msr (Microsoft.PointOfService), as a simulated device: it is not
// the real library and reads no card. While enabled, each line written to simulator/MSR.in is one
// card swipe, its tracks with their sentinels as a keyboard-wedge reader types them: track 1 as
// "%...?", then track 2 and track 3 as ";...?" (for example
// "%B4111111111111111^DOE/JOHN A.MR^2512101123?;4111111111111111=2512101123?"). The tracks named
// in TracksToRead fill Track1Data..Track3Data (with their sentinels when TransmitSentinels is set,
// as raw character values when DecodeData is off); with ParseDecodeData, a bank card's track 1
// (format code B) or track 2 also fills AccountNumber, ExpirationDate, ServiceCode, the name
// fields and the discretionary data. Then a DataEvent is raised whose Status holds the lengths of
// tracks 1 to 4, one byte each. A line that is not a track raises an input ErrorEvent (Extended,
// 201 start sentinel missing; 202 end sentinel missing). WriteTracks writes the tracks named in
// TracksToWrite to simulator/MSR.out as one line of the same form. Card types are numbered as the
// provider sends them: "0" unknown, "1" bank card.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.PointOfService.DeviceInterfaces.MSR;

namespace Microsoft.PointOfService.DeviceInterfaces.MSR
{
    public enum CardType { Unknown = 0, Bank = 1 }
}

namespace Microsoft.PointOfService
{
    [Flags]
    public enum MsrTracks { None = 0, Track1 = 1, Track2 = 2, Track3 = 4, Track4 = 8 }

    public enum MsrErrorReporting { Card = 0, Track = 1 }

    public enum EncryptionAlgorithm { None = 1, TripleDesDukpt = 2 }

    public enum DeviceAuthenticationLevel { NotSupported = 1, Optional = 2, Required = 3 }

    public enum DeviceAuthenticationProtocol { None = 1, ChallengeResponse = 2 }

    public class Msr : PosCommon
    {
        private const int StartSentinelMissing = 201, EndSentinelMissing = 202, MaxTrackLength = 79;
        private static readonly byte[] Empty = new byte[0];

        private readonly object data = new object();
        private Dictionary<string, string> properties = new Dictionary<string, string>();
        private byte[][] tracks = { Empty, Empty, Empty, Empty };
        private byte[] track1Discretionary = Empty, track2Discretionary = Empty;
        private CardType cardType = CardType.Unknown, writeCardType = CardType.Unknown;
        private MsrTracks tracksToRead = MsrTracks.Track1 | MsrTracks.Track2 | MsrTracks.Track3;
        private MsrTracks tracksToWrite = MsrTracks.Track1 | MsrTracks.Track2;
        private MsrErrorReporting errorReportingType = MsrErrorReporting.Card;
        private EncryptionAlgorithm dataEncryptionAlgorithm = EncryptionAlgorithm.None;
        private BinaryConversion binaryConversion = BinaryConversion.None;
        private bool decodeData = true, parseDecodeData = true, transmitSentinels;

        public Msr() : base("MSRSimulator") { }

        protected override bool ReadsInput { get { return true; } }

        #region Capabilities

        /// <summary>
        /// Every capability in this region is a fixed value in this stub. The real Msr reports what
        /// its device's service object supports.
        /// </summary>
        public bool CapISO { get { VerifyOpen(); return true; } }

        public bool CapJISOne { get { VerifyOpen(); return false; } }

        public bool CapJISTwo { get { VerifyOpen(); return false; } }

        public bool CapTransmitSentinels { get { VerifyOpen(); return true; } }

        public bool CapTrackDataMasking { get { VerifyOpen(); return false; } }

        public MsrTracks CapWritableTracks { get { VerifyOpen(); return MsrTracks.Track1 | MsrTracks.Track2 | MsrTracks.Track3; } }

        public EncryptionAlgorithm CapDataEncryption { get { VerifyOpen(); return EncryptionAlgorithm.None; } }

        public string CapCardAuthentication { get { VerifyOpen(); return ""; } }

        public DeviceAuthenticationLevel CapDeviceAuthentication { get { VerifyOpen(); return DeviceAuthenticationLevel.NotSupported; } }

        public DeviceAuthenticationProtocol DeviceAuthenticationProtocol { get { VerifyOpen(); return DeviceAuthenticationProtocol.None; } }

        public bool DeviceAuthenticated { get { VerifyOpen(); return false; } }

        public int EncodingMaxLength { get { VerifyOpen(); return MaxTrackLength; } }

        public string[] CardTypes { get { VerifyOpen(); return new[] { ((int)CardType.Bank).ToString() }; } }

        #endregion

        #region Settings

        /// <summary>Off, tracks come as raw character values; turning it off turns ParseDecodeData off.</summary>
        public bool DecodeData
        {
            get { VerifyOpen(); return decodeData; }
            set { VerifyOpen(); decodeData = value; if (!value) parseDecodeData = false; }
        }

        /// <summary>Turning it on also turns DecodeData on.</summary>
        public bool ParseDecodeData
        {
            get { VerifyOpen(); return parseDecodeData; }
            set { VerifyOpen(); parseDecodeData = value; if (value) decodeData = true; }
        }

        public bool TransmitSentinels
        {
            get { VerifyOpen(); return transmitSentinels; }
            set { VerifyOpen(); transmitSentinels = value; }
        }

        public MsrTracks TracksToRead
        {
            get { VerifyOpen(); return tracksToRead; }
            set { VerifyOpen(); tracksToRead = value; }
        }

        public MsrTracks TracksToWrite
        {
            get { VerifyOpen(); return tracksToWrite; }
            set
            {
                VerifyOpen();
                if ((value & ~CapWritableTracks) != 0) throw new PosControlException("Track 4 cannot be written.", ErrorCode.Illegal);
                tracksToWrite = value;
            }
        }

        public MsrErrorReporting ErrorReportingType
        {
            get { VerifyOpen(); return errorReportingType; }
            set { VerifyOpen(); errorReportingType = value; }
        }

        public EncryptionAlgorithm DataEncryptionAlgorithm
        {
            get { VerifyOpen(); return dataEncryptionAlgorithm; }
            set
            {
                VerifyOpen();
                // Only None is accepted, because this stub has no encryption. The real class takes
                // any algorithm the device offers.
                if (value != EncryptionAlgorithm.None) throw new PosControlException("No data encryption.", ErrorCode.Illegal);
                dataEncryptionAlgorithm = value;
            }
        }

        public CardType WriteCardType
        {
            get { VerifyOpen(); return writeCardType; }
            set { VerifyOpen(); writeCardType = value; }
        }

        public BinaryConversion BinaryConversion
        {
            get { VerifyOpen(); return binaryConversion; }
            set { VerifyOpen(); binaryConversion = value; }
        }

        #endregion

        #region Data of the last card

        public CardType CardType { get { VerifyOpen(); lock (data) { return cardType; } } }

        public byte[] Track1Data { get { return Track(0); } }

        public byte[] Track2Data { get { return Track(1); } }

        public byte[] Track3Data { get { return Track(2); } }

        public byte[] Track4Data { get { return Track(3); } }

        public byte[] Track1DiscretionaryData { get { VerifyOpen(); lock (data) { return track1Discretionary; } } }

        public byte[] Track2DiscretionaryData { get { VerifyOpen(); lock (data) { return track2Discretionary; } } }

        public string AccountNumber { get { return Property("AccountNumber"); } }

        public string ExpirationDate { get { return Property("ExpirationDate"); } }

        public string ServiceCode { get { return Property("ServiceCode"); } }

        public string Surname { get { return Property("Surname"); } }

        public string FirstName { get { return Property("FirstName"); } }

        public string MiddleInitial { get { return Property("MiddleInitial"); } }

        public string Title { get { return Property("Title"); } }

        public string Suffix { get { return Property("Suffix"); } }

        public string[] CardPropertyList { get { VerifyOpen(); lock (data) { return properties.Keys.ToArray(); } } }

        // No data encryption and no card authentication: these stay empty.
        public byte[] Track1EncryptedData { get { VerifyOpen(); return Empty; } }

        public byte[] Track2EncryptedData { get { VerifyOpen(); return Empty; } }

        public byte[] Track3EncryptedData { get { VerifyOpen(); return Empty; } }

        public byte[] Track4EncryptedData { get { VerifyOpen(); return Empty; } }

        public int Track1EncryptedDataLength { get { VerifyOpen(); return 0; } }

        public int Track2EncryptedDataLength { get { VerifyOpen(); return 0; } }

        public int Track3EncryptedDataLength { get { VerifyOpen(); return 0; } }

        public int Track4EncryptedDataLength { get { VerifyOpen(); return 0; } }

        public byte[] AdditionalSecurityInformation { get { VerifyOpen(); return Empty; } }

        public byte[] CardAuthenticationData { get { VerifyOpen(); return Empty; } }

        public int CardAuthenticationDataLength { get { VerifyOpen(); return 0; } }

        #endregion

        #region Methods

        public void RetrieveCardProperty(string name, out string value)
        {
            VerifyOpen();
            lock (data)
            {
                if (!properties.TryGetValue(name, out value)) throw new PosControlException("No card property " + name, ErrorCode.Illegal);
            }
        }

        public override void ClearInputProperties()
        {
            base.ClearInputProperties();
            SetCard(CardType.Unknown, new Dictionary<string, string>(), new[] { Empty, Empty, Empty, Empty }, Empty, Empty);
        }

        /// <summary>Encodes a card: writes the tracks named in TracksToWrite to the output file.</summary>
        public void WriteTracks(byte[] track1, byte[] track2, byte[] track3, byte[] track4, int timeout)
        {
            // The timeout argument is ignored, and nothing waits for a card: the tracks are
            // written straight to the output file as one line. The real Msr encodes a card and
            // waits up to the given timeout for it.
            VerifyEnabled();
            StringBuilder line = new StringBuilder();
            byte[][] written = { track1, track2, track3, track4 };
            for (int i = 0; i < 4; i++)
            {
                if ((tracksToWrite & (MsrTracks)(1 << i)) == 0 || written[i] == null || written[i].Length == 0) continue;
                if (written[i].Length > MaxTrackLength) throw new PosControlException("Track " + (i + 1) + " is too long.", ErrorCode.Illegal);
                line.Append(i == 0 ? '%' : ';').Append(Encoding.ASCII.GetString(written[i])).Append('?');
            }
            WriteOutput(line.ToString());
        }

        public void UpdateKey(string key, string keyName)
        {
            // This stub always throws here, whatever key is given. The real class hands the key to
            // a service object that supports data encryption.
            VerifyEnabled();
            throw new PosControlException("No data encryption.", ErrorCode.Illegal);
        }

        public void AuthenticateDevice(byte[] response)
        {
            // This method and the two authentication methods after it always throw in this stub,
            // whatever the argument. A real device that supports authentication carries them out.
            VerifyEnabled();
            throw new PosControlException("No device authentication.", ErrorCode.Illegal);
        }

        public void DeauthenticateDevice(byte[] response)
        {
            VerifyEnabled();
            throw new PosControlException("No device authentication.", ErrorCode.Illegal);
        }

        public void RetrieveDeviceAuthenticationData(out byte[] challenge)
        {
            VerifyEnabled();
            throw new PosControlException("No device authentication.", ErrorCode.Illegal);
        }

        #endregion

        #region Reading

        protected override void OnInput(string line)
        {
            string track1 = null;
            List<string> others = new List<string>();
            bool startMissing = line.Trim().Length == 0;
            for (int i = 0; i < line.Length && !startMissing; i++)
            {
                if (char.IsWhiteSpace(line[i])) continue;
                startMissing = line[i] != '%' && line[i] != ';';
                if (startMissing) break;
                int end = line.IndexOf('?', i + 1);
                if (end < 0)
                {
                    QueueInputError(ErrorCode.Extended, EndSentinelMissing, ErrorLocus.Input);
                    return;
                }
                if (line[i] == '%') track1 = line.Substring(i + 1, end - i - 1);
                else others.Add(line.Substring(i + 1, end - i - 1));
                i = end;
            }
            if (startMissing)
            {
                QueueInputError(ErrorCode.Extended, StartSentinelMissing, ErrorLocus.Input);
                return;
            }
            string[] text = { track1, others.ElementAtOrDefault(0), others.ElementAtOrDefault(1), null };
            byte[][] read = new byte[4][];
            int status = 0;
            for (int i = 0; i < 4; i++)
            {
                read[i] = text[i] == null || (tracksToRead & (MsrTracks)(1 << i)) == 0 ? Empty : Encode(i, text[i]);
                status |= Math.Min(read[i].Length, 255) << (8 * i);
            }

            // A bank card: track 1 "B<account>^<name>^<YYMM><service code><discretionary>",
            // track 2 "<account>=<YYMM><service code><discretionary>".
            Dictionary<string, string> fields = new Dictionary<string, string>();
            byte[] discretionary1 = Empty, discretionary2 = Empty;
            string[] bank1 = read[0].Length > 0 && track1.StartsWith("B") ? track1.Substring(1).Split('^') : new string[0];
            string[] bank2 = read[1].Length > 0 ? text[1].Split('=') : new string[0];
            CardType type = bank1.Length == 3 || bank2.Length == 2 ? CardType.Bank : CardType.Unknown;
            if (parseDecodeData && type == CardType.Bank)
            {
                string account = bank1.Length == 3 ? bank1[0] : bank2[0];
                string rest = bank1.Length == 3 ? bank1[2] : bank2[1];
                Add(fields, "AccountNumber", account);
                Add(fields, "ExpirationDate", Part(rest, 0, 4));
                Add(fields, "ServiceCode", Part(rest, 4, 3));
                if (bank1.Length == 3)
                {
                    discretionary1 = Encoding.ASCII.GetBytes(Part(bank1[2], 7, bank1[2].Length));
                    string[] name = bank1[1].Split('/');
                    Add(fields, "Surname", name[0].Trim());
                    string[] given = name.Length > 1 ? name[1].Split('.') : new string[0];
                    string[] names = given.Length > 0 ? given[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    Add(fields, "FirstName", names.ElementAtOrDefault(0));
                    Add(fields, "MiddleInitial", names.ElementAtOrDefault(1));
                    Add(fields, "Title", given.ElementAtOrDefault(1));
                }
                if (bank2.Length == 2) discretionary2 = Encoding.ASCII.GetBytes(Part(bank2[1], 7, bank2[1].Length));
            }
            QueueData(status, () => SetCard(type, fields, read, discretionary1, discretionary2));
        }

        private byte[] Encode(int track, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(transmitSentinels ? (track == 0 ? "%" : ";") + text + "?" : text);
            if (!decodeData)
            {
                // Raw values: track 1 holds 6-bit characters from 0x20, the others 4-bit ones from 0x30.
                bytes = bytes.Select(b => (byte)(b - (track == 0 ? 0x20 : 0x30))).ToArray();
            }
            return bytes;
        }

        private static string Part(string text, int start, int length)
        {
            return start >= text.Length ? "" : text.Substring(start, Math.Min(length, text.Length - start));
        }

        private static void Add(Dictionary<string, string> fields, string name, string value)
        {
            if (!string.IsNullOrEmpty(value)) fields[name] = value;
        }

        private void SetCard(CardType type, Dictionary<string, string> fields, byte[][] read, byte[] discretionary1, byte[] discretionary2)
        {
            lock (data)
            {
                cardType = type;
                properties = fields;
                tracks = read;
                track1Discretionary = discretionary1;
                track2Discretionary = discretionary2;
            }
        }

        private byte[] Track(int index)
        {
            VerifyOpen();
            lock (data) { return tracks[index]; }
        }

        private string Property(string name)
        {
            VerifyOpen();
            string value;
            lock (data) { return properties.TryGetValue(name, out value) ? value : ""; }
        }

        #endregion
    }
}
