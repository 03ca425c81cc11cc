using System;
using System.Linq;

namespace UnifiedPOS.ToneIndicator.V1_3
{
	/// <summary>
	/// Each constant's value equals its own name, and that string is the key sent in
	/// Statistic.Name. Renaming a value breaks clients that look statistics up by key. For
	/// FirmwareRevision or MechanicalRevision, a revision shorter than six digits is padded to the
	/// right with blanks, in the form XX.XX.XX. The ManufactureDate summary shows an eight-digit
	/// example against a six-digit pattern.
	/// </summary>
	public class StatisticProperties
	{
		///<summary>A count of all communication errors</summary>
		public const string CommunicationErrorCount = "CommunicationErrorCount";
		///<summary>Under ToneIndicator, this value is always 2 (Tone Indicator Device)</summary>
		public const string DeviceCategory = "DeviceCategory";
		///<summary>Revision of device firmware or microcode. Must be of format XX.XX.XX (where X is a digit from 0-9). If less than six digits are used, the field must be padded to the right with blanks</summary>
		public const string FirmwareRevision = "FirmwareRevision";
		///<summary>A count of the hours the device has power cycled on</summary>
		public const string HoursPoweredCount = "HoursPoweredCount";
		///<summary>Date the device was installed into the POS system unit</summary>
		public const string InstallationDate = "InstallationDate";
		///<summary>Always “OPOS” or an UnifiedPOS Interface</summary>
		public const string Interface = "Interface";
		///<summary>Manufactured Date MMDDYY (leading zeros present). For example: 12311995</summary>
		public const string ManufactureDate = "ManufactureDate";
		///<summary>Name of device manufacturer</summary>
		public const string ManufacturerName = "ManufacturerName";
		///<summary>Revision of device’s external appearance and specifications. Must be of format XX.XX.XX (where X is a digit from 0-9). If less than six digits are used, the field must be padded to the right with blanks</summary>
		public const string MechanicalRevision = "MechanicalRevision";
		///<summary>Model name of device, including possible terminal designations</summary>
		public const string ModelName = "ModelName";
		///<summary>Device’s serial number</summary>
		public const string SerialNumber = "SerialNumber";
		///<summary>A count of the number of times all the methods for generation of a tone have been called; that is successfully produced beeps, chimes, whistles</summary>
		public const string ToneSoundedCount = "ToneSoundedCount";
		///<summary>Version of the UnifiedPOS specification to which the ToneIndicator Device Class conforms</summary>
		public const string UnifiedPOSVersion = "UnifiedPOSVersion";
	}
}
