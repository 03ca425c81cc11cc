// Stands in for POS for .NET's PosPower (Microsoft.PointOfService) as a simulated device, the
// "POSPowerSimulator": it keeps the power state in memory and reads power events from lines of
// simulator/POSPower.in while it is enabled, one event a line, each raising a StatusUpdateEvent
// with the UnifiedPOS PWR_SUE_* status:
//   battery <percent>              BatteryCapacityRemaining; BAT_CRITICAL (21) at or below
//                                  BatteryCriticallyLowThreshold, BAT_LOW (20) at or below
//                                  BatteryLowThreshold, else BAT_CAPACITY_REMAINING (22)
//   source AC|Battery|Backup|NA    PowerSource (a power fail is "source Backup"); PWR_SOURCE (28)
//   ups Full|Warning|Low|Critical  UpsChargeState; UPS_FULL .. UPS_CRITICAL (11 .. 14)
//   fan stopped|running            FAN_STOPPED (15), FAN_RUNNING (16)
//   temperature high|ok            TEMPERATURE_HIGH (17), TEMPERATURE_OK (18)
//   shutdown, restart, standby, userstandby, suspend, usersuspend
//                                  SHUTDOWN (19), RESTART (23), STANDBY (24), USER_STANDBY (25),
//                                  SUSPEND (26), USER_SUSPEND (27)
// ShutdownPos, RestartPos, StandbyPos and SuspendPos write what they are told to
// simulator/POSPower.out. Other lines are ignored.
using System;
using System.Collections.Generic;

namespace Microsoft.PointOfService
{
    public enum PowerSource { NA = 1, AC = 2, Battery = 3, Backup = 4 }

    [Flags]
    public enum UpsChargeStates { None = 0, Full = 1, Warning = 2, Low = 4, Critical = 8 }

    public enum SystemStateChangeReason { Request = 1, Allow = 2, Deny = 3 }

    public class PosPower : PosCommon
    {
        private static readonly Dictionary<string, int> Events = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "ups full", 11 }, { "ups warning", 12 }, { "ups low", 13 }, { "ups critical", 14 },
            { "fan stopped", 15 }, { "fan running", 16 }, { "temperature high", 17 }, { "temperature ok", 18 },
            { "shutdown", 19 }, { "restart", 23 }, { "standby", 24 }, { "userstandby", 25 },
            { "suspend", 26 }, { "usersuspend", 27 },
        };

        private int enforcedShutdownDelayTime;
        private int batteryCriticallyLowThreshold = 5;
        private int batteryLowThreshold = 20;
        private int batteryCapacityRemaining = 100;
        private PowerSource powerSource = PowerSource.AC;
        private UpsChargeStates upsChargeState = UpsChargeStates.Full;

        public PosPower() : base("POSPowerSimulator") { }

        /// <summary>UnifiedPOS lets every application enable the POSPower; the claim is for the methods and settings.</summary>
        protected override bool Sharable { get { return true; } }

        protected override bool ReadsInput { get { return true; } }

        public bool CapBatteryCapacityRemaining { get { VerifyOpen(); return true; } }

        public bool CapFanAlarm { get { VerifyOpen(); return true; } }

        public bool CapHeatAlarm { get { VerifyOpen(); return true; } }

        public bool CapQuickCharge { get { VerifyOpen(); return false; } }

        public bool CapRestartPos { get { VerifyOpen(); return true; } }

        public bool CapShutdownPos { get { VerifyOpen(); return true; } }

        public bool CapStandbyPos { get { VerifyOpen(); return true; } }

        public bool CapSuspendPos { get { VerifyOpen(); return true; } }

        public UpsChargeStates CapUpsChargeState
        {
            get { VerifyOpen(); return UpsChargeStates.Full | UpsChargeStates.Warning | UpsChargeStates.Low | UpsChargeStates.Critical; }
        }

        public bool CapVariableBatteryCriticallyLowThreshold { get { VerifyOpen(); return true; } }

        public bool CapVariableBatteryLowThreshold { get { VerifyOpen(); return true; } }

        public bool QuickChargeMode { get { VerifyOpen(); return false; } }

        public int QuickChargeTime { get { VerifyOpen(); return 0; } }

        public int PowerFailDelayTime { get { VerifyOpen(); return 0; } }

        public int BatteryCapacityRemaining { get { VerifyOpen(); return batteryCapacityRemaining; } }

        public PowerSource PowerSource { get { VerifyOpen(); return powerSource; } }

        public UpsChargeStates UpsChargeState { get { VerifyOpen(); return upsChargeState; } }

        public int EnforcedShutdownDelayTime
        {
            get { VerifyOpen(); return enforcedShutdownDelayTime; }
            set { VerifyClaimed(); enforcedShutdownDelayTime = value; }
        }

        public int BatteryCriticallyLowThreshold
        {
            get { VerifyOpen(); return batteryCriticallyLowThreshold; }
            set { VerifyClaimed(); batteryCriticallyLowThreshold = value; }
        }

        public int BatteryLowThreshold
        {
            get { VerifyOpen(); return batteryLowThreshold; }
            set { VerifyClaimed(); batteryLowThreshold = value; }
        }

        public void ShutdownPos()
        {
            VerifyClaimed();
            VerifyEnabled();
            WriteOutput("ShutdownPOS");
        }

        public void RestartPos()
        {
            VerifyClaimed();
            VerifyEnabled();
            WriteOutput("RestartPOS");
        }

        public void StandbyPos(SystemStateChangeReason reason)
        {
            VerifyClaimed();
            VerifyEnabled();
            WriteOutput("StandbyPOS " + reason);
        }

        public void SuspendPos(SystemStateChangeReason reason)
        {
            VerifyClaimed();
            VerifyEnabled();
            WriteOutput("SuspendPOS " + reason);
        }

        protected override void OnInput(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int percent, status;
            PowerSource source;
            UpsChargeStates ups;
            if (words.Length == 2 && words[0].Equals("battery", StringComparison.OrdinalIgnoreCase) && int.TryParse(words[1], out percent))
            {
                batteryCapacityRemaining = percent;
                QueueEvent(new StatusUpdateEventArgs(percent <= batteryCriticallyLowThreshold ? 21 : percent <= batteryLowThreshold ? 20 : 22));
            }
            else if (words.Length == 2 && words[0].Equals("source", StringComparison.OrdinalIgnoreCase) && Enum.TryParse(words[1], true, out source))
            {
                powerSource = source;
                QueueEvent(new StatusUpdateEventArgs(28));
            }
            else if (Events.TryGetValue(string.Join(" ", words), out status))
            {
                if (words[0].Equals("ups", StringComparison.OrdinalIgnoreCase) && Enum.TryParse(words[1], true, out ups)) upsChargeState = ups;
                QueueEvent(new StatusUpdateEventArgs(status));
            }
        }
    }
}
