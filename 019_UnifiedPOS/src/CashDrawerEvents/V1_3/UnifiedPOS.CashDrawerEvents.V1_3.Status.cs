/*
 * Int status constants in three bands: drawer states at 0 and 1, power states from 2001 to 2004,
 * and firmware update states at 2100 and from 2200 to 2205.
 */
namespace UnifiedPOS.CashDrawerEvents.V1_3 
{
	public class Status {
		public const int CASH_SUE_DRAWERCLOSED = 0;
		public const int CASH_SUE_DRAWEROPEN = 1;
		public const int SUE_POWER_ONLINE = 2001;
		public const int SUE_POWER_OFF = 2002;
		public const int SUE_POWER_OFFLINE = 2003;
		public const int SUE_POWER_OFF_OFFLINE = 2004;
		public const int SUE_UF_COMPLETE = 2200;
		/// <summary>
		/// Declared out of numeric order, since 2100 follows 2200; do not infer a sequence from the
		/// layout.
		/// </summary>
		public const int SUE_UF_PROGRESS = 2100;
		public const int SUE_UF_FAILED_DEV_OK = 2201;
		public const int SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
		public const int SUE_UF_FAILED_DEV_UNKNOWN = 2204;
		public const int SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
		public const int SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;
	}
}
