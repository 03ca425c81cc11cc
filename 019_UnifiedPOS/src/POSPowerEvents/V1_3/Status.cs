/*
 * Holds integer status-update codes as compile-time constants in three groups: device power
 * states, firmware update progress and results, and power-system events. The type has no instance
 * state or behavior, so callers only read the constants.
 */
using System;

namespace UnifiedPOS.POSPowerEvents.V1_3
{
    public class Status
    {
        /// <summary>
        /// These power-state codes are plain sequential values, not bit flags. For example, 2002 |
        /// 2003 gives 2003, not 2004, so they must be matched by equality.
        /// </summary>
        public const Int32 SUE_POWER_ONLINE = 2001;
        public const Int32 SUE_POWER_OFF = 2002;
        public const Int32 SUE_POWER_OFFLINE = 2003;
        public const Int32 SUE_POWER_OFF_OFFLINE = 2004;

        /// <summary>
        /// Progress is 2100 and every outcome lies in 2200 to 2205, so progress and results can be
        /// told apart by range. The declaration order differs from the numeric order, with 2203
        /// listed last.
        /// </summary>
        public const Int32 SUE_UF_COMPLETE = 2200;
        public const Int32 SUE_UF_PROGRESS = 2100;
        public const Int32 SUE_UF_FAILED_DEV_OK = 2201;
        public const Int32 SUE_UF_FAILED_DEV_UNRECOVERABLE = 2202;
        public const Int32 SUE_UF_FAILED_DEV_UNKNOWN = 2204;
        public const Int32 SUE_UF_COMPLETE_DEV_NOT_RESTORED = 2205;
        public const Int32 SUE_UF_FAILED_DEV_NEEDS_FIRMWARE = 2203;

        /// <summary>
        /// Power-system event codes run without gaps from 11 to 28, far below the 2000-range codes
        /// above, so the groups never overlap.
        /// </summary>
        public const Int32 PWR_SUE_UPS_FULL = 11;
        public const Int32 PWR_SUE_UPS_WARNING = 12;
        public const Int32 PWR_SUE_UPS_LOW = 13;
        public const Int32 PWR_SUE_UPS_CRITICAL = 14;
        public const Int32 PWR_SUE_FAN_STOPPED = 15;
        public const Int32 PWR_SUE_FAN_RUNNING = 16;
        public const Int32 PWR_SUE_TEMPERATURE_HIGH = 17;
        public const Int32 PWR_SUE_TEMPERATURE_OK = 18;
        public const Int32 PWR_SUE_SHUTDOWN = 19;
        public const Int32 PWR_SUE_BAT_LOW = 20;
        public const Int32 PWR_SUE_BAT_CRITICAL = 21;
        public const Int32 PWR_SUE_BAT_CAPACITY_REMAINING = 22;
        public const Int32 PWR_SUE_RESTART = 23;
        public const Int32 PWR_SUE_STANDBY = 24;
        public const Int32 PWR_SUE_USER_STANDBY = 25;
        public const Int32 PWR_SUE_SUSPEND = 26;
        public const Int32 PWR_SUE_USER_SUSPEND = 27;
        public const Int32 PWR_SUE_PWR_SOURCE = 28;
    }
}
