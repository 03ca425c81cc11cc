namespace UnifiedPOS.SmartCardRWEvents.V1_3
{
	public class Status
	{
		///<summary>Online with power restored</summary>
		public const int SUE_POWER_ONLINE = 2001;
		///<summary>The power has been turned off</summary>
		public const int SUE_POWER_OFF = 2002;
		///<summary>Offline with power restored</summary>
		public const int SUE_POWER_OFFLINE = 2003;
		///<summary>The power is off while the POS is offline</summary>
		public const int SUE_POWER_OFF_OFFLINE = 2004;
		///<summary>SUE_UF_PROGRESS + 100 (reflects completion of updating firmware and restoration of device to working order)</summary>
		public const int SUE_UF_COMPLETE = 2200;
		///<summary>Provides status of the device and updating firmware</summary>
		public const int SUE_UF_PROGRESS = 2100;
		///<summary>SUE_UF_COMPLETE + 1</summary>
		public const int SUE_UF_FAILED_DEV_OK = 2201;
		///<summary>SUE_UF_COMPLETE + 2. Indicates that the firmware did not download and that the device is non-operational</summary>
		public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
		///<summary>SUE_UF_COMPLETE + 4</summary>
		public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
		///<summary>Firmware has been successfully updated, but setting online failed.  In this case, a SUE event is triggered, where the “Data” element of the  Event structure contains SUE_UF_COMPLETE_DEV_NOT_RESTORED (SUE_UF_COMPLETE + 5). The device is fully operational but the POS may need to “down” and then “up” the Device to get full functionality</summary>
		public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
		///<summary>SUE_UF_COMPLETE + 3</summary>
		public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
		/// <summary>
		/// The SC_SUE values 1 and 2 share the Status field with the SUE_POWER codes (2001 to
		/// 2004). They do not collide because the ranges are apart.
		/// </summary>
		public const int SC_SUE_NO_CARD = 1;
		///<summary>Card is left in the device without a read or write command active. (This notification occurs only if a new card is left in accepted by the device with no RF command active.)</summary>
		public const int SC_SUE_CARD_PRESENT = 2;
	}
}
