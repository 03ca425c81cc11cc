using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Microsoft.PointOfService;
using TorteRo.Common;

namespace TorteRo.LineDisplay
{
    using UnifiedPOS = UnifiedPOS.LineDisplay.V1_3;

    /// <summary>
    /// Define Service class.
    /// </summary>
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay, IDisposable
    {
        /// <summary>
        /// Two-way lookup between the Microsoft.PointOfService enums and the UnifiedPOS V1_3 enums:
        /// each value is keyed once in each direction, so the same table converts either way. Keys
        /// are boxed Enum values, and Enum equality also compares the enum type, so two members
        /// with the same number from different enums never collide. A value with no entry makes the
        /// indexer throw KeyNotFoundException, so a member added to either enum needs both of its
        /// pairs added here.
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
        /// This service operation is used to determine how oversized display data
        /// is displayed on the display
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>MarqueeType Marquee type used to display text too long to fit within the display window</returns>
        public virtual UnifiedPOS.DisplayMarqueeType GetMarqueeType(string ConsumerID)
        {
            // Init is only the starting value. The worker-thread delegate overwrites it, and it is
            // returned only if ExecuteOnWorkerThread comes back without having run the delegate.
            UnifiedPOS.DisplayMarqueeType value = UnifiedPOS.DisplayMarqueeType.Init;
            try
            {
                // The session is looked up by ConsumerID first, so an unknown consumer fails here,
                // before any device access is queued.
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The read side uses a plain numeric cast, unlike SetMarqueeType, which maps
                    // by name. The cast assumes both enums give the same number to each member,
                    // and a device value with no matching member still passes through as an
                    // undefined enum value.
                    value = (UnifiedPOS.DisplayMarqueeType)ConcretizationDevice(sessionContext.Device).MarqueeType;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // A non-POS exception is logged and rethrown unchanged with its stack intact, so
                // it is not wrapped into a UposException fault. The general catch must stay after
                // the PosControlException catch, or the more specific catch would never be
                // reached.
                throw;
            }
        }

        /// <summary>
        /// This service operation is used to determine how oversized display data
        /// is displayed on the display
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="MarqueeType">MarqueeType Marquee type to be used</param>
        public virtual void SetMarqueeType(string ConsumerID, UnifiedPOS.DisplayMarqueeType MarqueeType)
        {
            // The try block covers both the session lookup and the worker-thread call, so errors
            // from either are logged the same way.
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The UnifiedPOS enum is mapped to the device enum by member name, not by
                    // number, so each wire value must have a member of the same name in
                    // Microsoft.PointOfService.DisplayMarqueeType. A name with no match makes
                    // Enum.Parse throw ArgumentException, which is not a PosControlException and
                    // so reaches the general catch below.
                    ConcretizationDevice(sessionContext.Device).MarqueeType = (Microsoft.PointOfService.DisplayMarqueeType)Enum.Parse(typeof(Microsoft.PointOfService.DisplayMarqueeType), MarqueeType.ToString());
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // This rethrow also carries the Enum.Parse ArgumentException for an unmapped
                // marquee type back to the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// This service operation is obtains the display unit delay used for the marquee
        /// display type. This unit is in milliseconds
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>MarqueeUnitWait Wait time used for marquee character movement.Unit is millisecond</returns>
        public virtual int GetMarqueeUnitWait(string ConsumerID)
        {
            // Zero is only a placeholder until the delegate assigns the device value on the worker
            // thread.
            int value = 0;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).MarqueeUnitWait;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is sets the display unit delay used for the marquee
        /// display type. This unit is in milliseconds
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="MarqueeUnitWait">Wait time used for marquee character movement.Unit is millisecond</param>
        public virtual void SetMarqueeUnitWait(string ConsumerID, int MarqueeUnitWait)
        {
            // The argument is copied into a local that the lambda captures, and the device
            // property is assigned on the worker thread.
            int requestData = MarqueeUnitWait;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The value is passed to the device as it is, in milliseconds, with no range
                    // check here. Any rejection comes back from the device as a
                    // PosControlException and becomes a fault.
                    ConcretizationDevice(sessionContext.Device).MarqueeUnitWait = requestData;
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get a horizontal maximum value for the required resolution mode
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>MaximumX Maximum column value plus 1 of the current resolution mode</returns>
        public virtual int GetMaximumX(string ConsumerID)
        {
            // Zero is returned only if the delegate never assigns a value. Otherwise this holds
            // the device's maximum column count plus one.
            int value = 0;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Reading MaximumX on the worker thread keeps every device access on the
                    // single thread that owns the device.
                    value = ConcretizationDevice(sessionContext.Device).MaximumX;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get a vertical maximum value for the required resolution mode
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>MaximumY Maximum column value plus 1 of the current resolution mode </returns>
        public virtual int GetMaximumY(string ConsumerID)
        {
            // Zero is only the starting value before the worker-thread read.
            int value = 0;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).MaximumY;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get a rows for the required resolution mode.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>Rows Number of rows on the display</returns>
        public virtual int GetRows(string ConsumerID)
        {
            // Zero stands until the worker thread assigns the device's row count.
            int value = 0;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).Rows;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get the current resolution mode of the device
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>ScreenMode Present resolution mode</returns>
        public virtual int GetScreenMode(string ConsumerID)
        {
            // Zero is only a placeholder. The real screen mode comes from the device on its worker
            // thread.
            int value = 0;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).ScreenMode;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Set the provided resolution mode.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="ScreenMode">Resolution mode to set</param>
        public virtual void SetScreenMode(string ConsumerID, int ScreenMode)
        {
            // The argument is copied into a local that the lambda captures, because the assignment
            // runs on the worker thread.
            int requestData = ScreenMode;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // No check is made here that the mode index is within the screen mode list.
                    // The device decides, and a rejection comes back as a PosControlException
                    // fault.
                    ConcretizationDevice(sessionContext.Device).ScreenMode = requestData;
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get a list of suggested resolution modes by device.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>ScreenModeList Character setting string of available display mode</returns>
        public virtual UnifiedPOS.DisplayScreenModeList GetScreenModeList(string ConsumerID)
        {
            // The list is created before the try block, so the delegate only appends to it.
            // Callers never receive null from this path.
            UnifiedPOS.DisplayScreenModeList value = new UnifiedPOS.DisplayScreenModeList();
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Each device screen mode is copied field by field into a new UnifiedPOS
                    // entry, in device order. An empty device list gives an empty but non-null
                    // list back to the caller.
                    foreach (DisplayScreenMode item in ConcretizationDevice(sessionContext.Device).ScreenModeList)
                    {
                        value.Add(new UnifiedPOS.DisplayScreenMode{
                            Columns = item.Columns,
                            FontName = item.FontName,
                            GraphicHorizontalResolution = item.GraphicHorizontalResolution,
                            GraphicVerticalResolution = item.GraphicVerticalResolution,
                            Rows = item.Rows
                        });
                    }
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtain the admissibility of notice of the power monitored by the device.
        /// If a power monitoring function is not provided, this property is set
        /// UPOS_PN_UNSUPPORTED.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>CapPowerReporting Value of function to report status of AC adapter or whether power reporting supported</returns>
        public virtual UnifiedPOS.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            // default gives the enum's zero member, and it is returned only if the delegate never
            // runs.
            UnifiedPOS.PowerReporting value = default(UnifiedPOS.PowerReporting);
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // This is a numeric cast between the device enum and the UnifiedPOS enum, so
                    // both must give each power-reporting member the same number.
                    value = (UnifiedPOS.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtain the enablement of reports to the statistics of the device.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>CapStatisticsReporting Whether to support the data acquisition function of statistics</returns>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            // False stays in place unless the worker-thread read overwrites it.
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtains whether Statistics function update of a device is possible.
        /// When the value of this property is TRUE, the UpdateStatistics method of
        /// the Statistics property can be used to update device statistics.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>CapUpdateStatistics Whether to support the function to update the statistics of own station</returns>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Character string acquisition of the result of a health examination.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>CheckHealthText Character string expressing a device health examination result</returns>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            // This stays null unless the delegate assigns it, and the device's own CheckHealthText
            // may itself be null or empty.
            string value = null;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtains whether it is in the Device class is in exclusive control during
        /// the open state..
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>Claimed Whether the device has been exclusively controlled</returns>
        public virtual bool GetClaimed(string ConsumerID)
        {
            // The result comes from the device state as seen on its worker thread, not from any
            // state tracked by the session.
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtains whether the device is enabled.
        /// Enabled device indicates that a device can be operated. Unable to use the device which device absence.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>DeviceEnabled Status of whether device is enabled and can be operated</returns>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            // False remains the answer only if the device read never happens.
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Sets the available state of the device.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="DeviceEnabled">Status of whether device is enabled and can be operated</param>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            // The argument is copied into a local that the lambda captures, and the device enable
            // change runs on its worker thread.
            bool requestData = DeviceEnabled;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // Setting DeviceEnabled can fail depending on the device state. That failure
                    // comes back as a PosControlException and becomes a UposException fault.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = requestData;
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtain whether sending of data reference event is permitted.
        /// Even when this property is true, it may not be able to notify
        /// event depending on the function of Service Object or operating status of the equipment.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>FreezeEvents Enable status notifying Control dates and events</returns>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            // False holds until the delegate reads the device value.
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Set whether a device sends data reference event. 
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="FreezeEvents">enable status notifying Control dates and events</param>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            // The argument is copied into a local that the lambda captures, and the device sees
            // the change only on its worker thread.
            bool requestData = FreezeEvents;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = requestData;
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Acquire PowerNotify property values.
        /// Property PowerNotify determines whether a POS system is notified of events
        /// indicating that a UPOS device is shut down from outside.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>PowerNotify Whether to be notified shut-down state of device from POS system</returns>
        public virtual UnifiedPOS.PowerNotification GetPowerNotify(string ConsumerID)
        {
            // default gives the enum's zero member until the device value is read.
            UnifiedPOS.PowerNotification value = default(UnifiedPOS.PowerNotification);
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // This is a numeric cast. Unlike SetPowerNotify, which maps by name, it relies
                    // on both PowerNotification enums sharing member numbers.
                    value = (UnifiedPOS.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Set the value of PowerNotify property.
        /// Property PowerNotify determines whether a POS system is notified of events
        /// indicating that a UPOS device is shut down from outside.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <param name="PowerNotify">Whether to be notified shut-down state of device from POS system</param>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // PowerNotification is mapped by member name rather than by numeric cast, so
                    // the two enums may number their members differently but must share names. A
                    // name with no match throws ArgumentException and is rethrown as it is, not
                    // turned into a UposException fault.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Enum.Parse(typeof(Microsoft.PointOfService.PowerNotification), PowerNotify.ToString());
                });
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtain the current value of a device's power state.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>PowerState Power state of a device in a device class</returns>
        public virtual UnifiedPOS.PowerState GetPowerState(string ConsumerID)
        {
            // default is used only as the starting value before the worker-thread read.
            UnifiedPOS.PowerState value = default(UnifiedPOS.PowerState);
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // This is a numeric cast, so the device PowerState enum and
                    // UnifiedPOS.PowerState must keep the same member numbers.
                    value = (UnifiedPOS.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Get the current state of the device.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>State Device current state</returns>
        public virtual UnifiedPOS.ControlState GetState(string ConsumerID)
        {
            // default is a placeholder that the delegate replaces with the device state.
            UnifiedPOS.ControlState value = default(UnifiedPOS.ControlState);
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // This is a numeric cast from the device ControlState to the UnifiedPOS
                    // ControlState, so the two must line up member for member by number.
                    value = (UnifiedPOS.ControlState)ConcretizationDevice(sessionContext.Device).State;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }

        /// <summary>
        /// This service operation is Obtains whether a device is able to determines the firmware version and the
        /// firmware update propriety.
        /// </summary>
        /// <param name="ConsumerID">Consumer key value</param>
        /// <returns>CapCompareFirmwareVersion Whether to support the function to compare firmware version</returns>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            bool value = false;
            try
            {
                ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
                // Execute check process in the thread which operates the device. Process is executed synchronously.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                // Return processing result.
                return value;
            }
            catch (PosControlException exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                // Exception is converted in SOAP Fault.
                throw new FaultException<UnifiedPOS.UposException> (
                    new UnifiedPOS.UposException() { ErrorCode = (UnifiedPOS.ErrorCode)Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended },
                    exception.Message);
            }
            catch (Exception exception)
            {
                // Log of output when exception is generated.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), exception);
                throw;
            }
        }
    }
}
