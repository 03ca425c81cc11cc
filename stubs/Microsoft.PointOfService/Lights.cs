// Stand-in for Microsoft POS for .NET's Lights (Microsoft.PointOfService.Lights) as a simulated
// device, "LightsSimulator": it drives no lamp, it appends each SwitchOn/SwitchOff it is told to
// simulator/Lights.out. Values of LightColors and LightAlarms follow the UnifiedPOS constants.
using System;

namespace Microsoft.PointOfService
{
    [Flags]
    public enum LightColors { Primary = 1, Custom1 = 2, Custom2 = 4, Custom3 = 8, Custom4 = 16, Custom5 = 32 }

    [Flags]
    public enum LightAlarms { None = 1, Slow = 16, Medium = 32, Fast = 64, Custom1 = 65536, Custom2 = 131072 }

    public class Lights : PosCommon
    {
        public Lights() : base("LightsSimulator") { }

        public LightAlarms CapAlarm { get { VerifyOpen(); return LightAlarms.None | LightAlarms.Slow | LightAlarms.Fast; } }

        public bool CapBlink { get { VerifyOpen(); return true; } }

        public LightColors CapColor { get { VerifyOpen(); return LightColors.Primary | LightColors.Custom1 | LightColors.Custom2; } }

        public int MaxLights { get { VerifyOpen(); return 5; } }

        public void SwitchOn(int lightNumber, int blinkOnCycle, int blinkOffCycle, LightColors color, LightAlarms alarm)
        {
            VerifyLight(lightNumber);
            if (blinkOnCycle < 0 || blinkOffCycle < 0) throw new PosControlException("A blink cycle is negative.", ErrorCode.Illegal);
            if (!IsOneOf((int)color, (int)CapColor)) throw new PosControlException("Color not supported: " + (int)color, ErrorCode.Illegal);
            if (!IsOneOf((int)alarm, (int)CapAlarm)) throw new PosControlException("Alarm not supported: " + (int)alarm, ErrorCode.Illegal);
            WriteOutput(string.Format("SwitchOn {0} BlinkOnCycle={1} BlinkOffCycle={2} Color={3} Alarm={4}",
                lightNumber, blinkOnCycle, blinkOffCycle, color, alarm));
        }

        public void SwitchOff(int lightNumber)
        {
            VerifyLight(lightNumber);
            WriteOutput("SwitchOff " + lightNumber);
        }

        private void VerifyLight(int lightNumber)
        {
            VerifyEnabled();
            if (lightNumber < 1 || lightNumber > MaxLights) throw new PosControlException("No light " + lightNumber, ErrorCode.Illegal);
        }

        /// <summary>True when value is exactly one of the bits of capabilities.</summary>
        private static bool IsOneOf(int value, int capabilities)
        {
            return value != 0 && (value & (value - 1)) == 0 && (value & capabilities) != 0;
        }
    }
}
