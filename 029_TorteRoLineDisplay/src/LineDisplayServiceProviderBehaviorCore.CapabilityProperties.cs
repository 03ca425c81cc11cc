/*
 * Exposes the line display's capability properties and blink rate through the UnifiedPOS V1_3
 * LineDisplay interface, reading each one from the device object of the current session. Every
 * getter starts a local at a default, passes Functionality a delegate that reads the property from
 * ConcretizationDevice(sessionContext.Device), and returns the local. Enum-typed values go through
 * the static Convert table, which pairs each member of the unqualified enums in scope with the
 * same-named UnifiedPOS member in both directions. Boolean and integer values pass straight
 * through. The getters share only sessionContext and the static tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.PointOfService;
using UnifiedPOS = UnifiedPOS.LineDisplay.V1_3;
using TorteRo.Common;

namespace TorteRo.LineDisplay
{
    public partial class LineDisplayServiceProviderBehaviorCore :
        ServiceProviderBehavior, UnifiedPOS.LineDisplay, IDisposable
    {
        /// <summary>
        /// Keys are boxed enums, and a boxed enum equals only a value of the same enum type, so
        /// PowerReporting.None and UnifiedPOS.PowerReporting.None are separate keys even when their
        /// numbers match; this lets one table serve both directions. The indexer throws
        /// KeyNotFoundException for a member with no entry, so a member added to either enum needs
        /// its pair here in each direction. The initializer calls Add, so listing the same key
        /// twice throws when the type is initialized.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert
            = new Dictionary<Enum, Enum>()
            {
{ PowerReporting.Advanced, UnifiedPOS.PowerReporting.Advanced },
{ PowerReporting.None, UnifiedPOS.PowerReporting.None },
{ PowerReporting.Standard, UnifiedPOS.PowerReporting.Standard },
{ UnifiedPOS.PowerReporting.Advanced, PowerReporting.Advanced },
{ UnifiedPOS.PowerReporting.None, PowerReporting.None },
{ UnifiedPOS.PowerReporting.Standard, PowerReporting.Standard },
{ PowerNotification.Disabled, UnifiedPOS.PowerNotification.Disabled },
{ PowerNotification.Enabled, UnifiedPOS.PowerNotification.Enabled },
{ UnifiedPOS.PowerNotification.Disabled, PowerNotification.Disabled },
{ UnifiedPOS.PowerNotification.Enabled, PowerNotification.Enabled },
{ PowerState.Off, UnifiedPOS.PowerState.Off },
{ PowerState.Offline, UnifiedPOS.PowerState.Offline },
{ PowerState.OffOffline, UnifiedPOS.PowerState.OffOffline },
{ PowerState.Online, UnifiedPOS.PowerState.Online },
{ PowerState.Unknown, UnifiedPOS.PowerState.Unknown },
{ UnifiedPOS.PowerState.Off, PowerState.Off },
{ UnifiedPOS.PowerState.Offline, PowerState.Offline },
{ UnifiedPOS.PowerState.OffOffline, PowerState.OffOffline },
{ UnifiedPOS.PowerState.Online, PowerState.Online },
{ UnifiedPOS.PowerState.Unknown, PowerState.Unknown },
{ ControlState.Busy, UnifiedPOS.ControlState.Busy },
{ ControlState.Closed, UnifiedPOS.ControlState.Closed },
{ ControlState.Error, UnifiedPOS.ControlState.Error },
{ ControlState.Idle, UnifiedPOS.ControlState.Idle },
{ UnifiedPOS.ControlState.Busy, ControlState.Busy },
{ UnifiedPOS.ControlState.Closed, ControlState.Closed },
{ UnifiedPOS.ControlState.Error, ControlState.Error },
{ UnifiedPOS.ControlState.Idle, ControlState.Idle },
{ HealthCheckLevel.External, UnifiedPOS.HealthCheckLevel.External },
{ HealthCheckLevel.Interactive, UnifiedPOS.HealthCheckLevel.Interactive },
{ HealthCheckLevel.Internal, UnifiedPOS.HealthCheckLevel.Internal },
{ UnifiedPOS.HealthCheckLevel.External, HealthCheckLevel.External },
{ UnifiedPOS.HealthCheckLevel.Interactive, HealthCheckLevel.Interactive },
{ UnifiedPOS.HealthCheckLevel.Internal, HealthCheckLevel.Internal },
{ CompareFirmwareResult.Different, UnifiedPOS.CompareFirmwareResult.Different },
{ CompareFirmwareResult.Newer, UnifiedPOS.CompareFirmwareResult.Newer },
{ CompareFirmwareResult.Older, UnifiedPOS.CompareFirmwareResult.Older },
{ CompareFirmwareResult.Same, UnifiedPOS.CompareFirmwareResult.Same },
{ CompareFirmwareResult.Unknown, UnifiedPOS.CompareFirmwareResult.Unknown },
{ UnifiedPOS.CompareFirmwareResult.Different, CompareFirmwareResult.Different },
{ UnifiedPOS.CompareFirmwareResult.Newer, CompareFirmwareResult.Newer },
{ UnifiedPOS.CompareFirmwareResult.Older, CompareFirmwareResult.Older },
{ UnifiedPOS.CompareFirmwareResult.Same, CompareFirmwareResult.Same },
{ UnifiedPOS.CompareFirmwareResult.Unknown, CompareFirmwareResult.Unknown },
{ ErrorCode.Busy, UnifiedPOS.ErrorCode.Busy },
{ ErrorCode.Claimed, UnifiedPOS.ErrorCode.Claimed },
{ ErrorCode.Closed, UnifiedPOS.ErrorCode.Closed },
{ ErrorCode.Deprecated, UnifiedPOS.ErrorCode.Deprecated },
{ ErrorCode.Disabled, UnifiedPOS.ErrorCode.Disabled },
{ ErrorCode.Exists, UnifiedPOS.ErrorCode.Exists },
{ ErrorCode.Extended, UnifiedPOS.ErrorCode.Extended },
{ ErrorCode.Failure, UnifiedPOS.ErrorCode.Failure },
{ ErrorCode.Illegal, UnifiedPOS.ErrorCode.Illegal },
{ ErrorCode.NoExist, UnifiedPOS.ErrorCode.NoExist },
{ ErrorCode.NoHardware, UnifiedPOS.ErrorCode.NoHardware },
{ ErrorCode.NoService, UnifiedPOS.ErrorCode.NoService },
{ ErrorCode.NotClaimed, UnifiedPOS.ErrorCode.NotClaimed },
{ ErrorCode.Offline, UnifiedPOS.ErrorCode.Offline },
{ ErrorCode.Timeout, UnifiedPOS.ErrorCode.Timeout },
{ UnifiedPOS.ErrorCode.Busy, ErrorCode.Busy },
{ UnifiedPOS.ErrorCode.Claimed, ErrorCode.Claimed },
{ UnifiedPOS.ErrorCode.Closed, ErrorCode.Closed },
{ UnifiedPOS.ErrorCode.Deprecated, ErrorCode.Deprecated },
{ UnifiedPOS.ErrorCode.Disabled, ErrorCode.Disabled },
{ UnifiedPOS.ErrorCode.Exists, ErrorCode.Exists },
{ UnifiedPOS.ErrorCode.Extended, ErrorCode.Extended },
{ UnifiedPOS.ErrorCode.Failure, ErrorCode.Failure },
{ UnifiedPOS.ErrorCode.Illegal, ErrorCode.Illegal },
{ UnifiedPOS.ErrorCode.NoExist, ErrorCode.NoExist },
{ UnifiedPOS.ErrorCode.NoHardware, ErrorCode.NoHardware },
{ UnifiedPOS.ErrorCode.NoService, ErrorCode.NoService },
{ UnifiedPOS.ErrorCode.NotClaimed, ErrorCode.NotClaimed },
{ UnifiedPOS.ErrorCode.Offline, ErrorCode.Offline },
{ UnifiedPOS.ErrorCode.Timeout, ErrorCode.Timeout },
{ DisplayBlink.All, UnifiedPOS.DisplayBlink.All },
{ DisplayBlink.Each, UnifiedPOS.DisplayBlink.Each },
{ DisplayBlink.None, UnifiedPOS.DisplayBlink.None },
{ UnifiedPOS.DisplayBlink.All, DisplayBlink.All },
{ UnifiedPOS.DisplayBlink.Each, DisplayBlink.Each },
{ UnifiedPOS.DisplayBlink.None, DisplayBlink.None },
{ CharacterSetCapability.Alpha, UnifiedPOS.CharacterSetCapability.Alpha },
{ CharacterSetCapability.Ascii, UnifiedPOS.CharacterSetCapability.Ascii },
{ CharacterSetCapability.Kana, UnifiedPOS.CharacterSetCapability.Kana },
{ CharacterSetCapability.Kanji, UnifiedPOS.CharacterSetCapability.Kanji },
{ CharacterSetCapability.Numeric, UnifiedPOS.CharacterSetCapability.Numeric },
{ CharacterSetCapability.Unicode, UnifiedPOS.CharacterSetCapability.Unicode },
{ UnifiedPOS.CharacterSetCapability.Alpha, CharacterSetCapability.Alpha },
{ UnifiedPOS.CharacterSetCapability.Ascii, CharacterSetCapability.Ascii },
{ UnifiedPOS.CharacterSetCapability.Kana, CharacterSetCapability.Kana },
{ UnifiedPOS.CharacterSetCapability.Kanji, CharacterSetCapability.Kanji },
{ UnifiedPOS.CharacterSetCapability.Numeric, CharacterSetCapability.Numeric },
{ UnifiedPOS.CharacterSetCapability.Unicode, CharacterSetCapability.Unicode },
{ DisplayReadBack.None, UnifiedPOS.DisplayReadBack.None },
{ DisplayReadBack.Single, UnifiedPOS.DisplayReadBack.Single },
{ UnifiedPOS.DisplayReadBack.None, DisplayReadBack.None },
{ UnifiedPOS.DisplayReadBack.Single, DisplayReadBack.Single },
{ DisplayReverse.All, UnifiedPOS.DisplayReverse.All },
{ DisplayReverse.Each, UnifiedPOS.DisplayReverse.Each },
{ DisplayReverse.None, UnifiedPOS.DisplayReverse.None },
{ UnifiedPOS.DisplayReverse.All, DisplayReverse.All },
{ UnifiedPOS.DisplayReverse.Each, DisplayReverse.Each },
{ UnifiedPOS.DisplayReverse.None, DisplayReverse.None },
{ DisplayMarqueeFormat.Walk, UnifiedPOS.DisplayMarqueeFormat.Walk },
{ DisplayMarqueeFormat.Place, UnifiedPOS.DisplayMarqueeFormat.Place },
{ UnifiedPOS.DisplayMarqueeFormat.Walk, DisplayMarqueeFormat.Walk },
{ UnifiedPOS.DisplayMarqueeFormat.Place, DisplayMarqueeFormat.Place },
{ DisplayMarqueeType.Down, UnifiedPOS.DisplayMarqueeType.Down },
{ DisplayMarqueeType.Init, UnifiedPOS.DisplayMarqueeType.Init },
{ DisplayMarqueeType.Left, UnifiedPOS.DisplayMarqueeType.Left },
{ DisplayMarqueeType.None, UnifiedPOS.DisplayMarqueeType.None },
{ DisplayMarqueeType.Right, UnifiedPOS.DisplayMarqueeType.Right },
{ DisplayMarqueeType.Up, UnifiedPOS.DisplayMarqueeType.Up },
{ UnifiedPOS.DisplayMarqueeType.Down, DisplayMarqueeType.Down },
{ UnifiedPOS.DisplayMarqueeType.Init, DisplayMarqueeType.Init },
{ UnifiedPOS.DisplayMarqueeType.Left, DisplayMarqueeType.Left },
{ UnifiedPOS.DisplayMarqueeType.None, DisplayMarqueeType.None },
{ UnifiedPOS.DisplayMarqueeType.Right, DisplayMarqueeType.Right },
{ UnifiedPOS.DisplayMarqueeType.Up, DisplayMarqueeType.Up },
{ DisplayTextMode.Blink, UnifiedPOS.DisplayTextMode.Blink },
{ DisplayTextMode.BlinkReverse, UnifiedPOS.DisplayTextMode.BlinkReverse },
{ DisplayTextMode.Normal, UnifiedPOS.DisplayTextMode.Normal },
{ DisplayTextMode.Reverse, UnifiedPOS.DisplayTextMode.Reverse },
{ UnifiedPOS.DisplayTextMode.Blink, DisplayTextMode.Blink },
{ UnifiedPOS.DisplayTextMode.BlinkReverse, DisplayTextMode.BlinkReverse },
{ UnifiedPOS.DisplayTextMode.Normal, DisplayTextMode.Normal },
{ UnifiedPOS.DisplayTextMode.Reverse, DisplayTextMode.Reverse },
{ DisplayScrollText.Down, UnifiedPOS.DisplayScrollText.Down },
{ DisplayScrollText.Left, UnifiedPOS.DisplayScrollText.Left },
{ DisplayScrollText.Right, UnifiedPOS.DisplayScrollText.Right },
{ DisplayScrollText.Up, UnifiedPOS.DisplayScrollText.Up },
{ UnifiedPOS.DisplayScrollText.Down, DisplayScrollText.Down },
{ UnifiedPOS.DisplayScrollText.Left, DisplayScrollText.Left },
{ UnifiedPOS.DisplayScrollText.Right, DisplayScrollText.Right },
{ UnifiedPOS.DisplayScrollText.Up, DisplayScrollText.Up },
{ DisplaySetDescriptor.Off, UnifiedPOS.DisplaySetDescriptor.Off },
{ DisplaySetDescriptor.On, UnifiedPOS.DisplaySetDescriptor.On },
{ DisplaySetDescriptor.Blink, UnifiedPOS.DisplaySetDescriptor.Blink },
{ UnifiedPOS.DisplaySetDescriptor.Off, DisplaySetDescriptor.Off },
{ UnifiedPOS.DisplaySetDescriptor.On, DisplaySetDescriptor.On },
{ UnifiedPOS.DisplaySetDescriptor.Blink, DisplaySetDescriptor.Blink }
            };
		/// <summary>
		/// Declared with the same boxed Enum-to-Enum shape as Convert, and it starts with no
		/// entries.
		/// </summary>
		private static Dictionary<Enum, Enum> EventConvert
			= new Dictionary<Enum, Enum>();
        /// <summary>
        /// Reports the device's blink support as a UnifiedPOS.DisplayBlink; the table has entries
        /// for All, Each and None.
        /// </summary>
        public UnifiedPOS.DisplayBlink CapBlink
        {
            get
            {
                // None is what the getter returns if Functionality does not run the delegate.
                UnifiedPOS.DisplayBlink value
                    = UnifiedPOS.DisplayBlink.None;
                // The anonymous delegate captures value, so its assignment is what reaches the
                // return below. The device is read only when Functionality invokes the delegate.
                this.Functionality(delegate ()
                {
                    // The lookup yields the boxed UnifiedPOS member and the cast unboxes it; for
                    // example, a device value of DisplayBlink.Each comes back as
                    // UnifiedPOS.DisplayBlink.Each. The unboxing cast needs the entry's value to
                    // be exactly UnifiedPOS.DisplayBlink, or it throws InvalidCastException.
                    value = (UnifiedPOS.DisplayBlink)Convert[
                        this.ConcretizationDevice(sessionContext.Device).CapBlink];
                });
                return value;
            }
        }
        /// <summary>
        /// Boolean capabilities need no table: the device flag is copied as it is, and false stands
        /// if the delegate never runs.
        /// </summary>
        public bool CapBitmap
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapBitmap; });
                return value;
            }
        }
        /// <summary>
        /// Same pattern as CapBitmap: a straight copy of the device flag.
        /// </summary>
        public bool CapBlinkRate
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapBlinkRate; });
                return value;
            }
        }
        /// <summary>
        /// Same pattern as CapBitmap: a straight copy of the device flag.
        /// </summary>
        public bool CapBrightness
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapBrightness; });
                return value;
            }
        }
        /// <summary>
        /// Enum-valued like CapBlink, so the device value is translated through Convert before it
        /// is returned.
        /// </summary>
        public UnifiedPOS.CharacterSetCapability CapCharacterSet
        {
            get
            {
                // The fallback here is Numeric rather than a None member, and callers see it
                // whenever the delegate does not assign value.
                UnifiedPOS.CharacterSetCapability value
                    = UnifiedPOS.CharacterSetCapability.Numeric;
                this.Functionality(delegate ()
                {
                    // For example, a device value of CharacterSetCapability.Unicode is looked up
                    // and returned as UnifiedPOS.CharacterSetCapability.Unicode. Only Alpha,
                    // Ascii, Kana, Kanji, Numeric and Unicode have entries.
                    value = (UnifiedPOS.CharacterSetCapability)Convert[
                        this.ConcretizationDevice(sessionContext.Device).CapCharacterSet];
                });
                return value;
            }
        }
        /// <summary>
        /// Unlike the other enum-like capabilities, this one is exposed as a plain int.
        /// </summary>
        public int CapCursorType
        {
            get
            {
                int value = 0;
                // Cast to int instead of looked up in Convert, so the device value's number passes
                // through unchanged and the table is not involved.
                this.Functionality(delegate ()
                { value = (int)this.ConcretizationDevice(sessionContext.Device).CapCursorType; });
                return value;
            }
        }
        public bool CapCustomGlyph
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapCustomGlyph; });
                return value;
            }
        }
        /// <summary>
        /// Straight copy of the device flag; no translation.
        /// </summary>
        public bool CapDescriptors
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapDescriptors; });
                return value;
            }
        }
        /// <summary>
        /// The horizontal marquee flag is copied directly from the device.
        /// </summary>
        public bool CapHMarquee
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapHMarquee; });
                return value;
            }
        }
        public bool CapICharWait
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapICharWait; });
                return value;
            }
        }
        /// <summary>
        /// Straight copy of the device flag, false if the delegate does not assign it.
        /// </summary>
        public bool CapMapCharacterSet
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapMapCharacterSet; });
                return value;
            }
        }
        /// <summary>
        /// Translated through Convert like CapBlink, but the table has entries only for
        /// DisplayReadBack.None and Single.
        /// </summary>
        public UnifiedPOS.DisplayReadBack CapReadBack
        {
            get
            {
                UnifiedPOS.DisplayReadBack value = UnifiedPOS.DisplayReadBack.None;
                this.Functionality(delegate ()
                {
                    // A device member other than None or Single has no key in Convert, so the
                    // indexer throws KeyNotFoundException here.
                    value = (UnifiedPOS.DisplayReadBack)Convert[
                        this.ConcretizationDevice(sessionContext.Device).CapReadBack];
                });
                return value;
            }
        }
        /// <summary>
        /// Translated through Convert; the table covers DisplayReverse.All, Each and None in each
        /// direction.
        /// </summary>
        public UnifiedPOS.DisplayReverse CapReverse
        {
            get
            {
                UnifiedPOS.DisplayReverse value = UnifiedPOS.DisplayReverse.None;
                this.Functionality(delegate ()
                {
                    // Same lookup-then-unbox step as CapBlink. For example, a device value of
                    // DisplayReverse.All becomes UnifiedPOS.DisplayReverse.All.
                    value = (UnifiedPOS.DisplayReverse)Convert[
                        this.ConcretizationDevice(sessionContext.Device).CapReverse];
                });
                return value;
            }
        }
        /// <summary>
        /// Straight copy of the device flag.
        /// </summary>
        public bool CapScreenMode
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapScreenMode; });
                return value;
            }
        }
        /// <summary>
        /// The vertical marquee flag is copied directly from the device, like CapHMarquee.
        /// </summary>
        public bool CapVMarquee
        {
            get
            {
                bool value = false;
                this.Functionality(delegate ()
                { value = this.ConcretizationDevice(sessionContext.Device).CapVMarquee; });
                return value;
            }
        }
        /// <summary>
        /// The one non-capability property here. It is an integer read directly from the device,
        /// with 0 as the fallback.
        /// </summary>
        public int BlinkRate
        {
            get
            {
                int value = 0;
                // A lambda instead of an anonymous delegate, but it captures value in the same
                // way, so the assignment inside is what the getter returns.
                this.Functionality(() =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).BlinkRate;
                });
                return value;
            }
        }
    }
}
