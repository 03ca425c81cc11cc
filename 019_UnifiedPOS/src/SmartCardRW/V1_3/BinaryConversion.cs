using System;

namespace UnifiedPOS.SmartCardRW.V1_3
{
	/// <summary>
	/// These are plain int constants and not an enum, so any int can be passed. With BC_DECIMAL,
	/// the ASCII "255" (3 bytes) becomes the single byte 0xFF.
	/// </summary>
	public class BinaryConversion
	{
		///<summary>No binary conversion</summary>
		public const int BC_NONE = 0;
		///<summary>Nibble conversion: 1 byte of ASCII data is converted to 1/2 byte of binary data</summary>
		public const int BC_NIBBLE = 1;
		///<summary>Decimal conversion: 3 bytes of ASCII data are converted to one byte of binary data</summary>
		public const int BC_DECIMAL = 2;

	}
}
