using System;
using System.Text;


namespace TorteRo.Common
{
    public class BinaryConversionHelper
    {
        public static string ConvertUnicodeStringToUnicodeARTSBinary(string str)
        {
            StringBuilder sb = new StringBuilder();
            UInt16 bin;

            foreach (char c in str)
            {
                bin = c;
                // x4 pads to four lowercase hex digits, exactly the token shape the decoders
                // accept.
                sb.AppendFormat(@"\u{0,0:x4}", bin);
            }
            return sb.ToString();
        }

        public static string ConvertUnicodeARTSBinaryToUnicodeString(string bin)
        {
            string[] unicodes = bin.Split(new string[] { @"\u" }, StringSplitOptions.None);

            if (unicodes.Length < 2)
            {
                throw new ArgumentException("Bad ARTSBinary format.");
            }

            if (unicodes[0] != string.Empty)
            {
                throw new ArgumentException(@"Bad ARTSBinary format. ARTSBinary must be begun \u");
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < unicodes.Length; i++)
            {
                string unicode = unicodes[i];
                if (unicode.Length != 4)
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                if (!ValidateARTSBinaryToken(unicode))
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                Int32 c = Convert.ToInt32(unicode, 16);
                char ch = (char)c;
                sb.Append(ch);
            }
            return sb.ToString();
        }


        public static string ConvertUnicodeARTSBinaryToUnicodeNIBBLE(string bin)
        {

            // The same parsing and checks as ConvertUnicodeARTSBinaryToUnicodeString; a change to
            // the token rules has to be made in all three decoders.
            string[] unicodes = bin.Split(new string[] { @"\u" }, StringSplitOptions.None);

            if (unicodes.Length < 2)
            {
                throw new ArgumentException("Bad ARTSBinary format.");
            }

            if (unicodes[0] != string.Empty)
            {
                throw new ArgumentException(@"Bad ARTSBinary format. ARTSBinary must be begun \u");
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < unicodes.Length; i++)
            {
                string unicode = unicodes[i];
                if (unicode.Length != 4)
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                if (!ValidateARTSBinaryToken(unicode))
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                Int32 c = Convert.ToInt32(unicode, 16);
                char ch = (char)c;
                sb.Append(ch);
            }
            String str = sb.ToString();
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(str);
            return ConvertBytesToNIBBLE(bytes);
        }

        public static string ConvertUnicodeARTSBinaryToSJISNIBBLE(string bin)
        {

            string[] unicodes = bin.Split(new string[] { @"\u" }, StringSplitOptions.None);

            if (unicodes.Length < 2)
            {
                throw new ArgumentException("Bad ARTSBinary format.");
            }

            if (unicodes[0] != string.Empty)
            {
                throw new ArgumentException(@"Bad ARTSBinary format. ARTSBinary must be begun \u");
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 1; i < unicodes.Length; i++)
            {
                string unicode = unicodes[i];
                if (unicode.Length != 4)
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                if (!ValidateARTSBinaryToken(unicode))
                {
                    throw new ArgumentException(@"Bad ARTSBinary format.");
                }

                Int32 c = Convert.ToInt32(unicode, 16);
                char ch = (char)c;
                sb.Append(ch);
            }
            String str = sb.ToString();
            byte[] bytes = System.Text.Encoding.GetEncoding(932).GetBytes(str);
            return ConvertBytesToNIBBLE(bytes);
        }

        public static string ConvertBytesToNIBBLE(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = bytes[i];
                // OR-ing each half into 0x30 turns nibbles 0-9 into '0'-'9' and 10-15 into ':'
                // through '?'; byte 0x4a gives "4:".
                int upper = (b >> 4) | 0x30;
                int lower = (b & 0xF) | 0x30;
                char upperch = (char)upper;
                char lowerch = (char)lower;
                sb.Append(upperch);
                sb.Append(lowerch);
            }
            return sb.ToString();
        }

        public static string ConvertSJISNIBBLEToUnicodeARTSBinary(string nibble)
        {
            char[] chs = nibble.ToCharArray();
            // Half as many bytes as characters; an odd-length input makes chs[i + 1] run past the
            // array and throw.
            byte[] bytes = new byte[chs.Length / 2];
            for (int i = 0; i < chs.Length; i += 2)
            {
                // Keeps only the low four bits of each character, undoing the 0x30 OR: "4:" gives
                // 0x4a.
                UInt16 upper = (UInt16)((chs[i] & 0xF) << 4);
                UInt16 lower = (UInt16)(chs[i + 1] & 0xF);
                byte b = (byte)(upper | lower);
                bytes[i / 2] = b;
            }
            String str = System.Text.Encoding.GetEncoding(932).GetString(bytes);
            return ConvertUnicodeStringToUnicodeARTSBinary(str);
        }

        public static string ConvertUnicodeNIBBLEToUnicodeARTSBinary(string nibble)
        {
            char[] chs = nibble.ToCharArray();
            byte[] bytes = ConvertNIBBLEToBytes(nibble);
            // Reads the bytes as UTF-16 little-endian, the counterpart of
            // ConvertUnicodeARTSBinaryToUnicodeNIBBLE.
            String str = System.Text.Encoding.Unicode.GetString(bytes);
            return ConvertUnicodeStringToUnicodeARTSBinary(str);
        }

        /// <summary>
        /// True only when every character is a digit or lowercase a-f; an empty token would pass,
        /// but callers check for length four first.
        /// </summary>
        static private bool ValidateARTSBinaryToken(string token)
        {
            foreach (char c in token)
            {
                switch (c)
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case 'a':
                    case 'b':
                    case 'c':
                    case 'd':
                    case 'e':
                    case 'f':
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }


        public static byte[] ConvertNIBBLEToBytes(string nibble)
        {
            char[] chs = nibble.ToCharArray();
            // Any character is accepted, since only its low four bits count, so 'A' (0x41) reads
            // as nibble 1; an odd length throws at chs[i + 1].
            byte[] bytes = new byte[chs.Length / 2];
            for (int i = 0; i < chs.Length; i += 2)
            {
                UInt16 upper = (ushort)((chs[i] & 0xF) << 4);
                UInt16 lower = (ushort)(chs[i + 1] & 0xF);
                byte b = (byte)(upper | lower);
                bytes[i / 2] = b;
            }
            return bytes;
        }
    }
}
