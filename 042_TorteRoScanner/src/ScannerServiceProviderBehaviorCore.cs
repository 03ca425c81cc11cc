/*
 * Exposes a UnifiedPOS scanner, driven through the Microsoft.PointOfService library, as a WCF
 * service in which every call names a consumer session. Most operations look up that session's
 * context and run the device access on the session's device worker thread. Library
 * PosControlException errors are turned into UposException faults through the boxed-enum table
 * Convert. A session is set up by OpenSession and OpenDevice, used through claim, enable and
 * property calls, and ended by CloseDevice and CloseSession. OpenSession decides how device events
 * reach the client: pushed over a callback channel when an event endpoint address is given, or
 * otherwise parked one at a time for PollForUPOSEvent and answered through SetEventResponse.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using UnifiedPOS.Scanner.V1_3;
using TorteRo.Common;

namespace TorteRo.Scanner
{
    public partial class ScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Scanner.V1_3.Scanner, IDisposable
    {
        /// <summary>
        /// Set by the public constructor and returned by GetDeviceControlDescription without any
        /// access to the device, so it stays available even while no device is open.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned as it is by GetDeviceControlVersion; like the description, it comes from the
        /// constructor rather than from the opened device.
        /// </summary>
        private UnifiedPOS.Scanner.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// Returned by GetWSPOSVersion, which needs neither a session nor a device.
        /// </summary>
        private UnifiedPOS.Scanner.V1_3.UposVersion _wsposVersion;

        //enum conversion tables
        protected static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.Scanner.V1_3.PowerReporting.Advanced },
            { Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.Scanner.V1_3.PowerReporting.None },
            { Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.Scanner.V1_3.PowerReporting.Standard },
            { UnifiedPOS.Scanner.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
            { UnifiedPOS.Scanner.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
            { UnifiedPOS.Scanner.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },
            { Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.Scanner.V1_3.PowerNotification.Disabled },
            { Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.Scanner.V1_3.PowerNotification.Enabled },
            { UnifiedPOS.Scanner.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
            { UnifiedPOS.Scanner.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },
            { Microsoft.PointOfService.PowerState.Off, UnifiedPOS.Scanner.V1_3.PowerState.Off },
            { Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.Scanner.V1_3.PowerState.Offline },
            { Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.Scanner.V1_3.PowerState.OffOffline },
            { Microsoft.PointOfService.PowerState.Online, UnifiedPOS.Scanner.V1_3.PowerState.Online },
            { Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.Scanner.V1_3.PowerState.Unknown },
            { UnifiedPOS.Scanner.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
            { UnifiedPOS.Scanner.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
            { UnifiedPOS.Scanner.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
            { UnifiedPOS.Scanner.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
            { UnifiedPOS.Scanner.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },
            { Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.Scanner.V1_3.ControlState.Busy },
            { Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.Scanner.V1_3.ControlState.Closed },
            { Microsoft.PointOfService.ControlState.Error, UnifiedPOS.Scanner.V1_3.ControlState.Error },
            { Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.Scanner.V1_3.ControlState.Idle },
            { UnifiedPOS.Scanner.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
            { UnifiedPOS.Scanner.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
            { UnifiedPOS.Scanner.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
            { UnifiedPOS.Scanner.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },
            { Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.Scanner.V1_3.HealthCheckLevel.External },
            { Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.Scanner.V1_3.HealthCheckLevel.Interactive },
            { Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.Scanner.V1_3.HealthCheckLevel.Internal },
            { UnifiedPOS.Scanner.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
            { UnifiedPOS.Scanner.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
            { UnifiedPOS.Scanner.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },
            { Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Different },
            { Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Newer },
            { Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Older },
            { Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Same },
            { Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Unknown },
            { UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
            { UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
            { UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
            { UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
            { UnifiedPOS.Scanner.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.Scanner.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.Scanner.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.Scanner.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.Scanner.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.Scanner.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.Scanner.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.Scanner.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.Scanner.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.Scanner.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.Scanner.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.Scanner.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.Scanner.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.Scanner.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.Scanner.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.Scanner.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.Scanner.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout }
        };

        /// <summary>
        /// A separate table for the event contract, whose enums are distinct types from the service
        /// contract's. As in Convert, keys are boxed enums, so values of different enum types never
        /// collide even when their numbers are equal. Each pair is listed in both directions. The
        /// last three entries map the service contract's ErrorResponse values to the library's, for
        /// the poll-mode error path, where the client answers with the service contract type.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
            { Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Busy },
            { Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Claimed },
            { Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Closed },
            { Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Deprecated },
            { Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Disabled },
            { Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Exists },
            { Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Extended },
            { Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Failure },
            { Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Illegal },
            { Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoExist },
            { Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoHardware },
            { Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoService },
            { Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NotClaimed },
            { Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Offline },
            { Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Timeout },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
            { Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.Input },
            { Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.InputData },
            { Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.Output },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output },
            { Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.Clear },
            { Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.ContinueInput },
            { Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.Retry },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.ScannerEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
            { UnifiedPOS.Scanner.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
            { UnifiedPOS.Scanner.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
            { UnifiedPOS.Scanner.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry }
        };

        /// <summary>
        /// The private parameterless constructor means the class can only be built with the
        /// descriptive values and the timeout check period that the public constructor needs.
        /// </summary>
        private ScannerServiceProviderBehaviorCore()
        {
        }

        /// <summary>
        /// providerSessionTimeoutCheckPeriod is handed to the base class unchanged. The other three
        /// values are kept in fields and returned by getters that never read the device.
        /// </summary>
        public ScannerServiceProviderBehaviorCore(string deviceControlDescription,
                                                  UnifiedPOS.Scanner.V1_3.UposVersion deviceControlVersion, UnifiedPOS.Scanner.V1_3.UposVersion wsposVersion,
                                                  int providerSessionTimeoutCheckPeriod)
            : base(providerSessionTimeoutCheckPeriod)
        {
            this._deviceControlDescription = deviceControlDescription;
            this._deviceControlVersion = deviceControlVersion;
            this._wsposVersion = wsposVersion;
        }

        //property access methods
        public virtual int GetDataCount(string ConsumerID)
        {
            // Template for the device accessors below: look up the session, run the device access
            // on the session's worker thread, map library errors to a UnifiedPOS fault, and log
            // and rethrow everything else.
            try
            {
                int result = 0;
                // GetSessionContext turns ConsumerID into its session. Whatever it throws for a
                // bad ID is not a PosControlException, so it leaves through the second catch,
                // which logs it and rethrows it unchanged.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // All device reads and writes go through the session's DeviceThread. The local is
                // read right after this call returns, so the code depends on ExecuteOnWorkerThread
                // having run the delegate by then. An exception from inside the delegate ends up
                // in the catches below.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DataCount;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Library error codes become the UnifiedPOS fault through Convert, with
                // ErrorCodeExtended and the message carried over unchanged. One table can hold
                // both directions because its keys are boxed enums of different types. A code
                // missing from the table would make this lookup throw KeyNotFoundException instead
                // of producing the fault.
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // The bare throw keeps the original stack trace. Only PosControlException is
                // translated, so any other failure reaches the client in its own form.
                throw;
            }
        }

        /// <summary>
        /// Same path as GetDataCount: session lookup, a read on the device worker thread, and
        /// library errors mapped to a fault.
        /// </summary>
        public virtual bool GetDataEventEnabled(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DataEventEnabled;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Besides this setter, the data event handlers also set DataEventEnabled back to true when
        /// the client's response to a data-contained event asks for it.
        /// </summary>
        public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads AutoDisable from the open device. With no device open, ConcretizationDevice raises
        /// the Closed error, and the client receives it as a Closed fault.
        /// </summary>
        public virtual bool GetAutoDisable(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).AutoDisable;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The boolean is written as received. Any refusal from the device surfaces as a
        /// PosControlException and is mapped like every other library error.
        /// </summary>
        public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Same read pattern. The value comes from the device object on each call and is not cached
        /// in the session.
        /// </summary>
        public virtual bool GetDecodeData(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DecodeData;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes DecodeData on the worker thread, so it cannot run at the same moment as other
        /// device calls made through the same DeviceThread.
        /// </summary>
        public virtual void SetDecodeData(string ConsumerID, bool DecodeData)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DecodeData = DecodeData;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the last scan data after converting it to the wire byte form.
        /// </summary>
        public virtual byte[] GetScanData(string ConsumerID)
        {
            try
            {
                byte[] result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    byte[] deviceBytes = ConcretizationDevice(sessionContext.Device).ScanData;
                    // The raw device bytes go through the base conversion together with the
                    // session's legacy-object flag and its CodePageConversion setting, which
                    // OpenSession copies from the endpoint's ConfigDeviceBehavior. The converted
                    // array is returned, not the device's own.
                    result = ConvertDeviceBytesToWSPOSBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceBytes);
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same conversion and flags as GetScanData, so both byte arrays reach the client
        /// in the same form.
        /// </summary>
        public virtual byte[] GetScanDataLabel(string ConsumerID)
        {
            try
            {
                byte[] result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    byte[] deviceBytes = ConcretizationDevice(sessionContext.Device).ScanDataLabel;
                    result = ConvertDeviceBytesToWSPOSBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceBytes);
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual int GetScanDataType(string ConsumerID)
        {
            try
            {
                int result = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The library enum is cast straight to int, so its numeric value goes to the
                    // client without a table lookup, unlike the power and state enums.
                    result = (int)ConcretizationDevice(sessionContext.Device).ScanDataType;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Maps the device's capability enum into the service contract's enum.
        /// </summary>
        public virtual UnifiedPOS.Scanner.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                UnifiedPOS.Scanner.V1_3.PowerReporting result = UnifiedPOS.Scanner.V1_3.PowerReporting.None;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The boxed library value is the key. The cast back works because the table's
                    // value for a library PowerReporting key is the UnifiedPOS PowerReporting of
                    // the same name. The table has three such values in each direction.
                    result = (UnifiedPOS.Scanner.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Plain capability read, following the same path and error mapping as GetDataCount.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Plain capability read; it needs an open device like every other accessor that goes
        /// through ConcretizationDevice.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CheckHealthText as it is, typically read after a CheckHealth call
        /// on the same session.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads Claimed for this session's device object only. GetEncryptedClaimedConsumerID reads
        /// the same property across all sessions to find whichever one holds the claim.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceEnabled from the device object of this session.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Writes DeviceEnabled on the worker thread. Errors such as NotClaimed come back from the
        /// library and are mapped through Convert.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the device's current FreezeEvents value, which may reflect a temporary freeze
        /// while Release or DisposeDevice runs on the same worker thread.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Release and DisposeDevice also set FreezeEvents on the device. Release puts back the
        /// value it found, so a value set here survives a Release, while DisposeDevice leaves
        /// events frozen on a device it then closes.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                UnifiedPOS.Scanner.V1_3.PowerNotification result = UnifiedPOS.Scanner.V1_3.PowerNotification.Disabled;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device value is looked up in Convert. The table holds Disabled and
                    // Enabled in each direction.
                    result = (UnifiedPOS.Scanner.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.Scanner.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The UnifiedPOS value is the key here, the reverse direction of
                    // GetPowerNotify. Both directions sit in the same table.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.Scanner.V1_3.PowerState result = UnifiedPOS.Scanner.V1_3.PowerState.Unknown;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The table holds five PowerState values in each direction. A device value
                    // outside these would throw KeyNotFoundException, which is not a
                    // PosControlException and so is rethrown unmapped.
                    result = (UnifiedPOS.Scanner.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.Scanner.V1_3.ControlState result = UnifiedPOS.Scanner.V1_3.ControlState.Closed;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The table holds four ControlState values in each direction: Busy, Closed,
                    // Error and Idle.
                    result = (UnifiedPOS.Scanner.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Capability read with the standard session, worker-thread and fault path.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Capability read. UpdateFirmware below runs regardless of this value; the device decides
        /// whether the update is allowed.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool result = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            // Only needs a valid session, not a device, so it answers before OpenDevice and after
            // CloseDevice. There is no try block, so this method neither logs nor maps a lookup
            // failure.
            GetSessionContext(ConsumerID); //session validation
            return this._deviceControlDescription;
        }

        public virtual UnifiedPOS.Scanner.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // Same as the description getter: the value comes from the constructor, and only the
            // session is checked.
            GetSessionContext(ConsumerID); //session validation
            return this._deviceControlVersion;
        }

        /// <summary>
        /// Unlike the control description, this value comes from the open device's
        /// ServiceObjectDescription, so it fails with the Closed fault when no device is open.
        /// </summary>
        public virtual string GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                System.Version value = new System.Version(0, 0, 0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                // Only Major, Minor and Build are copied into the contract version. Any Revision
                // part of the System.Version is dropped.
                return new UnifiedPOS.Scanner.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceDescription from the opened device object.
        /// </summary>
        public virtual string GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads DeviceName from the opened device object. This is the name reported by the device,
        /// which need not equal the configured sessionContext.DeviceName used to open it.
        /// </summary>
        public virtual string GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string result = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    result = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Chooses which device properties are sent with each data event. While the list is set,
        /// data events go out as DataContainedEvent in both callback and poll mode.
        /// </summary>
        public void SetEventRequestProperties(string ConsumerID, PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list switches requested properties off without touching the device, so it
                // works with no device open. Later data events then go out as the plain DataEvent.
                if (list == null)
                {
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                        Type type = device.GetType();
                        // A fresh list replaces the old one before any name is checked. An empty
                        // PropertyNameList therefore leaves an empty but non-null list, so data
                        // events still go out as DataContainedEvent, with no parameters.
                        sessionContext.EventRequestProperties = new List<string>();
                        foreach (string propertyName in list)
                        {
                            // Names are checked by reflection on the device object's runtime type,
                            // which finds public properties by exact, case-sensitive name. The
                            // event handlers and PollForUPOSEvent later read values with the same
                            // GetProperty call, so only names that resolve here are stored.
                            PropertyInfo pi = type.GetProperty(propertyName);
                            if (pi == null)
                            {
                                //Failed
                                sessionContext.EventRequestProperties = null;
                                // One unknown name discards all names, including those already
                                // added, so the session falls back to plain DataEvent.
                                // ArgumentException is not a PosControlException, so the client
                                // receives it unmapped.
                                throw new ArgumentException("Device does not have the specified property:" + propertyName);
                            }
                            else
                            {
                                sessionContext.EventRequestProperties.Add(propertyName);
                            }
                        }
                    });
                }
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Takes no ConsumerID and scans every session for the one whose device reports Claimed. It
        /// returns that session's ID in encrypted form, or null.
        /// </summary>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The ID collection is fetched once. A restart after an InvalidOperationException
                // walks this same collection again, not a fresh copy.
                ICollection<string> ids = GetAllSessionIDs();
                string claimedConsumerID = null;
                while (true)
                {
                    bool recalculate = false;
                    foreach (string id in ids)
                    {
                        try
                        {
                            // Ends the walk once a claimer has been found. Because the check sits
                            // at the top of the next iteration, the session that set the ID is the
                            // last one touched.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                            ISessionContext sessionContext = GetSessionContext(id);
                            // Each session's Claimed is read on that session's own worker thread.
                            // A session with no open device raises the Closed PosControlException
                            // in ConcretizationDevice and is skipped by the catch below.
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                            //this exception is not a problem because it skips the session that was not found
                        }
                        catch (InvalidOperationException)
                        {
                            //this exception is not a problem because it is re-calculated
                            recalculate = true;
                            // Leaves the foreach with recalculate set, which sends the while loop
                            // round for another pass. The while ends only after a pass without an
                            // InvalidOperationException. Example: one exception in the first pass
                            // and none in the second gives two passes.
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                            //this exception is not a problem because it skips the session that causes exceptions in the device
                        }
                    }
                    if (!recalculate)
                    {
                        break;
                    }
                }
                // Only the first claimed session found is reported, through EncryptConsumerID
                // rather than as plain text. With no claimer, null is returned rather than a
                // fault.
                if (claimedConsumerID != null)
                {
                    return this.EncryptConsumerID(claimedConsumerID);
                }
                else
                {
                    return null;
                }
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        //general utility methods
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            // Creates and registers a session without opening a device. OpenDevice must follow
            // before any device property or method can be used.
            try
            {
                UnifiedPOS.ScannerEvents.V1_3.ScannerEvent consumerEventPort = null;
                // A null EndpointAddress selects poll mode: ConsumerEventPort stays null, and
                // events reach the client only through PollForUPOSEvent and SetEventResponse. With
                // an address, events are pushed through the channel built below, and those two
                // methods refuse with Illegal.
                if (EndpointAddress != null)
                {
                    // The ChannelFactory takes the endpoint configuration named ScannerEventPort
                    // from the WCF configuration, with only the address replaced by the client's.
                    // If that configuration entry is missing, this fails before any session is
                    // created.
                    ChannelFactory<UnifiedPOS.ScannerEvents.V1_3.ScannerEvent> consumerEvent = new ChannelFactory<UnifiedPOS.ScannerEvents.V1_3.ScannerEvent>("ScannerEventPort", new EndpointAddress(EndpointAddress));
                    consumerEventPort = consumerEvent.CreateChannel();
                }

                //create session
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);
                // The session context raises these five events with itself as sender. Each handler
                // below casts sender back to ISessionContext to reach the session's port, device
                // and waits.
                sessionContext.ServiceDirectIOEvent += new EventHandler<Microsoft.PointOfService.DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
                sessionContext.ServiceDataEvent += new EventHandler<Microsoft.PointOfService.DataEventArgs>(this.SessionContext_ServiceDataEvent);
                sessionContext.ServiceErrorEvent += new EventHandler<Microsoft.PointOfService.DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
                sessionContext.ServiceOutputCompleteEvent += new EventHandler<Microsoft.PointOfService.OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
                sessionContext.ServiceStatusUpdateEvent += new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);

                //look up config device behavior and apply parameters
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    // Only an endpoint whose address equals the address this call arrived on
                    // contributes settings. If several match, the last one wins; with none, the
                    // session keeps whatever CreateSessionContext set.
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior configBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        if (configBehavior != null)
                        {
                            sessionContext.DeviceName = configBehavior.deviceName;
                            sessionContext.ProviderSessionTimeout = configBehavior.providerSessionTimeout;
                            // Configured seconds become milliseconds only when positive. For
                            // example 30 becomes 30000, while 0 or a negative value such as -1
                            // passes through unchanged, keeping its own meaning in the waits that
                            // use these timeouts.
                            sessionContext.EventPollingTimeout = ((configBehavior.eventPollingTimeout > 0)? configBehavior.eventPollingTimeout * 1000 : configBehavior.eventPollingTimeout);
                            sessionContext.EventResponseTimeout = ((configBehavior.eventResponseTimeout > 0)? configBehavior.eventResponseTimeout * 1000 : configBehavior.eventResponseTimeout);
                            sessionContext.CodePageConversion = configBehavior.codePageConversion;                            
                        }
                    }
                }

                // The session is registered last, so if anything above throws, nothing is stored
                // under ConsumerID.
                AddSession(ConsumerID, sessionContext);
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The device name comes from the endpoint configuration read in OpenSession.
                    // The following lines read sessionContext.Device, so this call must leave a
                    // device there; otherwise ConcretizationDevice raises the Closed error.
                    base.OpenDeviceInSessionContext(sessionContext, "Scanner", sessionContext.DeviceName);
                    ConcretizationDevice(sessionContext.Device).Open();
                    // Handlers are attached only after Open succeeds, so a failed Open leaves no
                    // subscriptions. These are the session's four handlers, the same ones
                    // DisposeDevice detaches.
                    ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
                    ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Closes and detaches the device on the worker thread. The session itself
                    // stays registered, so later calls fail with the Closed fault rather than a
                    // session fault.
                    this.DisposeDevice(sessionContext);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The session is removed only after its resources are closed. If closing throws,
                // RemoveSessionContext is skipped and the session stays registered.
                this.CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Clears queued input on the device. The fault mapping is the same as for the
                    // property accessors.
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The data event handlers also call ClearInputProperties themselves when a
                    // data-contained event response asks for it.
                    ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void CheckHealth(string ConsumerID, UnifiedPOS.Scanner.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The level goes through Convert, which holds the three HealthCheckLevel
                    // values in each direction. The result text is then available through
                    // GetCheckHealthText.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The timeout is passed to the library as received, with no conversion or
                    // range check.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Obj must be a string or null. Any other type fails this cast with
                    // InvalidCastException, which is rethrown unmapped.
                    String deviceArg = (string)Obj;
                    // The argument is turned from the wire form into the device string before the
                    // call, and the reply's Object is turned back in the return, with the same
                    // session flags used both ways.
                    String deviceString = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceArg);
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, deviceString);
                });
                // value.Object is cast to string as well, so the device must return a string or
                // null in Object.
                return new UnifiedPOS.Scanner.V1_3.DirectIOData() { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Events are frozen and WaitForEventHandlerReturned is called before Release,
                    // the same order DisposeDevice uses before Close.
                    bool prev = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    WaitForEventHandlerReturned(sessionContext);
                    try
                    {
                        ConcretizationDevice(sessionContext.Device).Release();
                        // DeleteAsyncTemporaryFiles runs only when Release returns without
                        // throwing.
                        DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        // The caller's earlier FreezeEvents setting is restored, also when the device
                        // refuses the Release, so Release does not leave events frozen as a side effect.
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = prev;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.Scanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                    List<string> nameList = new List<string>();
                    // StatisticsBuffer is cast to List<Statistic>, so it must be that type at
                    // runtime. A null buffer becomes a null list and fails in the foreach with
                    // NullReferenceException.
                    foreach (UnifiedPOS.Scanner.V1_3.Statistic statisticName in (List<UnifiedPOS.Scanner.V1_3.Statistic>)StatisticsBuffer)
                    {
                        nameList.Add(statisticName.Name);
                    }
                    // The name count picks the library overload: no names uses the parameterless
                    // reset of everything, two or more go as an array, and a single name is
                    // examined further.
                    switch (nameList.Count)
                    {
                        case 0:
                            device.ResetStatistics();
                            break;
                        case 1:
                            String name1 = nameList[0];
                            switch (name1)
                            {
                                // A single blank name selects the All category, M_ the
                                // Manufacturer category and U_ the Upos category; any other single
                                // name resets only that statistic. For example, a list holding
                                // only M_ calls ResetStatistics(Manufacturer), while M_ together
                                // with a second name goes to the array overload as a literal name.
                                case "":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    device.ResetStatistic(name1);
                                    break;
                            }
                            break;
                        default:
                            device.ResetStatistics(nameList.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.Scanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // Returns the library's statistics string, chosen by the same count and name rules
                // as ResetStatistics.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                    List<string> nameList = new List<string>();
                    // The same cast as in ResetStatistics: the buffer must be a List<Statistic> at
                    // runtime, and null fails in the loop.
                    foreach (UnifiedPOS.Scanner.V1_3.Statistic statisticName in (List<UnifiedPOS.Scanner.V1_3.Statistic>)StatisticsBuffer)
                    {
                        nameList.Add(statisticName.Name);
                    }
                    switch (nameList.Count)
                    {
                        case 0:
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            String name1 = nameList[0];
                            switch (name1)
                            {
                                case "":
                                    // Category selection matches ResetStatistics: a single blank
                                    // name means All, M_ means Manufacturer, U_ means Upos, and
                                    // any other single name retrieves one statistic.
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    res = device.RetrieveStatistic(name1);
                                    break;
                            }
                            break;
                        default:
                            res = device.RetrieveStatistics(nameList.ToArray());
                            break;
                    }
                });
                // res is the library's statistics string as it is, with no conversion. It stays
                // null only if the switch did not assign it, which the shown branches always do
                // when no exception is thrown.
                return res;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.Scanner.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                    List<Microsoft.PointOfService.Statistic> nameValueList = new List<Microsoft.PointOfService.Statistic>();
                    foreach (UnifiedPOS.Scanner.V1_3.Statistic statisticName in (List<UnifiedPOS.Scanner.V1_3.Statistic>)StatisticsBuffer)
                    {
                        // Each entry becomes a library Statistic built from its name and value.
                        nameValueList.Add(new Microsoft.PointOfService.Statistic(statisticName.Name, statisticName.Value));
                    }
                    switch (nameValueList.Count)
                    {
                        case 0:
                            // Unlike reset and retrieve, an empty list still goes to the array
                            // overload, as an empty array.
                            device.UpdateStatistics(nameValueList.ToArray());
                            break;
                        case 1:
                            Microsoft.PointOfService.Statistic namevalue = nameValueList[0];
                            String name1 = namevalue.Name;
                            switch (name1)
                            {
                                // A single category name sets every statistic in that category to
                                // the one value; any other single name updates only that
                                // statistic.
                                case "":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, namevalue.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, namevalue.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, namevalue.Value);
                                    break;
                                default:
                                    device.UpdateStatistic(namevalue.Name, namevalue.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries are passed together as name-value pairs.
                            // Category names among them are not expanded here.
                            device.UpdateStatistics(nameValueList.ToArray());
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                CompareFirmwareResult result = CompareFirmwareResult.Unknown;
                // The helper receives the caller's FirmwareFileName and runs the delegate with a
                // local temp file name. This call passes true and UpdateFirmware passes false as
                // the second argument.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tempFileName)
                {
                    // The session is looked up inside the callback, so a bad ConsumerID is
                    // detected only after the helper has handled the file name.
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The temp name is added to the session's list before the device call, so
                        // it is recorded even when the comparison throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        // The table holds five CompareFirmwareResult values in each direction; the
                        // device result is mapped back to the service contract type.
                        result = (UnifiedPOS.Scanner.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                    });
                });
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException < UnifiedPOS.Scanner.V1_3.UposException > (new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Same shape as CompareFirmwareVersion, except the helper flag is false and there
                // is no result to map.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string tempFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // Recorded before UpdateFirmware, so a failed update still leaves the file
                        // name in the session's list.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                    });

                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        //WSPOS protocol version method
        public virtual UnifiedPOS.Scanner.V1_3.UposVersion GetWSPOSVersion()
        {
            // No ConsumerID and no session check; any caller gets the value stored by the
            // constructor.
            return this._wsposVersion;
        }

        //DeviceBehavior API override methods
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            // Runs on the thread that raised the device event. In callback mode the remote call
            // runs on a new thread that is joined at once, so this thread blocks until delivery
            // ends. In poll mode this thread parks the event in the session and waits up to
            // EventResponseTimeout for SetEventResponse.
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                // Set before any delivery and cleared in finally, so the flag stays true through
                // the whole remote call or poll-mode wait, whichever path runs.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call

                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // With requested properties, the client gets DataContainedEvent
                                // carrying the current value of each named property, read by
                                // reflection at event time. Without them, the plain DataEvent
                                // carries only the IDs, time stamp and status.
                                if (sessionContext.EventRequestProperties != null)
                                {
                                    Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                                    Type type = device.GetType();
                                    UnifiedPOS.ScannerEvents.V1_3.ParameterList propertyList = new UnifiedPOS.ScannerEvents.V1_3.ParameterList();
                                    foreach (string propertyName in sessionContext.EventRequestProperties)
                                    {
                                        object value = type.GetProperty(propertyName).GetValue(device, null);
                                        propertyList.Add(propertyName, value);
                                    }
                                    // The device's ToString() is sent as the event source, the
                                    // same value PollForUPOSEvent puts into Source.
                                    UnifiedPOS.ScannerEvents.V1_3.DataContainedEventData response = ep.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, propertyList);
                                    // The reply can ask for ClearInputProperties and for
                                    // DataEventEnabled to be turned back on. Only this
                                    // DataContainedEvent branch acts on a reply; the plain
                                    // DataEvent branch does not.
                                    if (response.CallClearInputProperties)
                                    {
                                        device.ClearInputProperties();
                                    }
                                    if (response.SetDataEventEnabled)
                                    {
                                        device.DataEventEnabled = true;
                                    }
                                }
                                else
                                {
                                    ep.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only TimeoutException and EndpointNotFoundException are retried,
                                // once a second and with no retry limit. The loop ends only when the
                                // call succeeds, when the session is marked closed, or when some
                                // other exception type breaks out. Any other exception drops the
                                // event silently.
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    // A closed session is the only way out of the retry loop for a
                                    // client that never answers. Without this check the worker
                                    // thread, and with it the device event thread joined on it,
                                    // would retry forever.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    // A new thread carries each event's remote call. Join makes the call
                    // synchronous for the device event thread.
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    // Poll mode hands the event over through the session. DeviceEventArgs holds
                    // it, DeviceEventHappened wakes a waiting PollForUPOSEvent, and
                    // SetEventResponse signals SetEventResponseCalled once the client answers with
                    // the matching EventID.
                    sessionContext.DeviceEventHappened.Signal();
                    // On timeout nothing from the client is applied and the handler returns, so
                    // the device carries on without the client's answer.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // CallClearInputProperties and SetDataEventEnabled are stored only by a
                        // DataContainedEventResponse, and they are acted on only while requested
                        // properties are set, matching the callback branch.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            if (sessionContext.CallClearInputProperties)
                            {
                                ConcretizationDevice(sessionContext.Device).ClearInputProperties();
                            }
                            if (sessionContext.SetDataEventEnabled)
                            {
                                ConcretizationDevice(sessionContext.Device).DataEventEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Both catches only log, so no exception from the try block leaves the handler and
                // reaches the code that raised the device event.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                // sender is cast again because sessionContext is scoped to the try block.
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                // DirectIO events need an answer from the client, so this flag stays set until the
                // client's Data and Object have been written back or the attempt has ended.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                String deviceArg = (string)e.Object;
                                // The device's object string goes to the client in wire form, and
                                // the client's reply comes back in device form, the reverse order
                                // from the DirectIO method.
                                String deviceString = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceArg);
                                UnifiedPOS.ScannerEvents.V1_3.DirectIOData response = ep.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, deviceString);
                                // The reply's Data and Object are written back into the event
                                // arguments, which is how the client's answer reaches whoever
                                // raised the event.
                                e.Data = response.Data;
                                e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    // As in the data handler, a closed session ends the retries.
                                    // Data and Object then keep the values the device supplied.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The stored response is the DirectIOData that SetEventResponse saved
                        // after matching the event ID. On timeout, Data and Object keep the
                        // device's own values.
                        UnifiedPOS.Scanner.V1_3.DirectIOData data = sessionContext.DeviceEventResponse as UnifiedPOS.Scanner.V1_3.DirectIOData;
                        e.Data = data.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)data.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // Error code, locus and suggested response go out through
                                // EventConvert into the event contract's own enum types, and the
                                // client's chosen response comes back through the same table.
                                UnifiedPOS.ScannerEvents.V1_3.ErrorResponse response = ep.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.ScannerEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.ScannerEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ScannerEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                                e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        // A closed session with no reachable client answers Clear,
                                        // the same choice poll mode makes on timeout.
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    // For any other exception the loop ends, and e.ErrorResponse
                                    // keeps whatever value the device supplied.
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The value stored by SetEventResponse is unboxed and looked up in
                        // EventConvert; the table's last three entries map the service contract's
                        // ErrorResponse values to the library's.
                        ErrorResponse response = (ErrorResponse)sessionContext.DeviceEventResponse;
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
                    }
                    else
                    {
                        //set default no response behavior
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    // Poll mode still hands this event to PollForUPOSEvent and waits up to
                    // EventResponseTimeout. No answer from the client is read back afterwards.
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                                // Status is forwarded exactly as the device reported it; the
                                // handler uses no reply.
                                ep.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    // Like output-complete, a status update in poll mode waits for a matching
                    // StatusUpdateEventResponse or the timeout, and then returns without using any
                    // answer.
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceTransitionEvent(object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            try
            {
                ThreadStart startDelegate = null;
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    //bi-direction call
                    if (startDelegate == null) startDelegate = delegate()
                    {
                        UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool comFailure = false;
                        do
                        {
                            comFailure = false;
                            try
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex is TimeoutException || ex is EndpointNotFoundException)
                                {
                                    //for batching notify(iOS clients), or some problem avoidance for WCF
                                    comFailure = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (comFailure);
                    };
                    Thread thread = new Thread(startDelegate);
                    thread.Start();
                    thread.Join(); //for getting UPOSEventHandlingOnGoing flag
                }
                else
                {
                    //single-direction call
                    sessionContext.DeviceEventArgs = e;
                    // The arguments are stored as they are, and the handler then waits for a
                    // response or the timeout like the other poll-mode handlers.
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        public virtual UnifiedPOS.Scanner.V1_3.ScannerEvent PollForUPOSEvent(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // Callback-mode sessions are refused with Illegal; polling is only for sessions
                // opened without an event endpoint.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                        new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));
                }
                // A poll arriving while another is still waiting signals
                // OtherPollForUPOSEventCalled. That makes the earlier poll's wait return 1 and end
                // with null. This call then waits, up to EventPollingTimeout, for that poll to
                // signal PreviousPollForUPOSEventEnded from its finally block. The lock keeps two
                // new polls from doing this hand-over at once.
                lock (sessionContext)
                {
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
                    }
                }
                // Set outside the lock, after any hand-over wait has finished or timed out.
                sessionContext.IsPollingNow = true;
                IEventWait[] events = new IEventWait[2] { sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled };
                //index of the signaled event: 0 = device event, 1 = other PollForUPOSEvent call
                int result = sessionContext.DeviceEventHappened.WaitForAny(events, sessionContext.EventPollingTimeout);
                try
                {
                    // Any result other than 0, whether a newer poll or a timeout, gives the client
                    // null rather than a fault. The stored event stays in DeviceEventArgs.
                    if (result != 0)
                    {
                        base.LogWriteLineMessage(MethodInfo.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        return null;
                    }
                    else
                    {
                        // The runtime type of the stored arguments decides which single member of
                        // the returned ScannerEvent is filled.
                        if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                        {
                            Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                            UnifiedPOS.Scanner.V1_3.ScannerEvent ret = new UnifiedPOS.Scanner.V1_3.ScannerEvent();
                            ret.DirectIOEvent = new UnifiedPOS.Scanner.V1_3.DirectIOEvent();
                            ret.DirectIOEvent.Source = sessionContext.Device.ToString();
                            ret.DirectIOEvent.EventID = e.EventId;
                            ret.DirectIOEvent.TimeStamp = e.TimeStamp;
                            ret.DirectIOEvent.EventNumber = e.EventNumber;
                            ret.DirectIOEvent.Data = e.Data;
                            // The DirectIO object goes out in wire form, the same conversion the
                            // callback branch uses.
                            ret.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                        {
                            Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                            UnifiedPOS.Scanner.V1_3.ScannerEvent ret = new UnifiedPOS.Scanner.V1_3.ScannerEvent();
                            // Requested property values are read when the client polls, not when
                            // the event was raised; a null list gives the plain DataEvent.
                            if (sessionContext.EventRequestProperties == null)
                            {
                                ret.DataEvent = new UnifiedPOS.Scanner.V1_3.DataEvent();
                                ret.DataEvent.Source = sessionContext.Device.ToString();
                                ret.DataEvent.EventID = e.EventId;
                                ret.DataEvent.TimeStamp = e.TimeStamp;
                                ret.DataEvent.Status = e.Status;
                            }
                            else
                            {
                                Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
                                Type type = device.GetType();
                                UnifiedPOS.Scanner.V1_3.ParameterList parameters = new UnifiedPOS.Scanner.V1_3.ParameterList();
                                foreach (string propertyName in sessionContext.EventRequestProperties)
                                {
                                    object value = type.GetProperty(propertyName).GetValue(device, null);
                                    parameters.Add(propertyName, value);
                                }
                                ret.DataContainedEvent = new UnifiedPOS.Scanner.V1_3.DataContainedEvent();
                                ret.DataContainedEvent.Source = sessionContext.Device.ToString();
                                ret.DataContainedEvent.EventID = e.EventId;
                                ret.DataContainedEvent.TimeStamp = e.TimeStamp;
                                ret.DataContainedEvent.Status = e.Status;
                                ret.DataContainedEvent.Parameters = parameters;
                            }
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                        {
                            Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                            UnifiedPOS.Scanner.V1_3.ScannerEvent ret = new UnifiedPOS.Scanner.V1_3.ScannerEvent();
                            ret.ErrorEvent = new UnifiedPOS.Scanner.V1_3.ErrorEvent();
                            ret.ErrorEvent.Source = sessionContext.Device.ToString();
                            ret.ErrorEvent.EventID = e.EventId;
                            ret.ErrorEvent.TimeStamp = e.TimeStamp;
                            // Code, locus and response are mapped through EventConvert, the table
                            // the callback error path uses.
                            ret.ErrorEvent.ErrorCode = (UnifiedPOS.Scanner.V1_3.ErrorCode)EventConvert[e.ErrorCode];
                            ret.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
                            ret.ErrorEvent.ErrorLocus = (UnifiedPOS.Scanner.V1_3.ErrorLocus)EventConvert[e.ErrorLocus];
                            ret.ErrorEvent.ErrorResponse = (UnifiedPOS.Scanner.V1_3.ErrorResponse)EventConvert[e.ErrorResponse];
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                        {
                            Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                            UnifiedPOS.Scanner.V1_3.ScannerEvent ret = new UnifiedPOS.Scanner.V1_3.ScannerEvent();
                            return ret;
                        }
                        else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                        {
                            Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                            UnifiedPOS.Scanner.V1_3.ScannerEvent ret = new UnifiedPOS.Scanner.V1_3.ScannerEvent();
                            ret.StatusUpdateEvent = new UnifiedPOS.Scanner.V1_3.StatusUpdateEvent();
                            ret.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                            ret.StatusUpdateEvent.EventID = e.EventId;
                            ret.StatusUpdateEvent.TimeStamp = e.TimeStamp;
                            ret.StatusUpdateEvent.Status = e.Status;
                            return ret;
                        }
                        else
                        {
                            // Stored arguments of any other type, including the transition event
                            // arguments that the transition handler can park, end in a Failure
                            // fault.
                            throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                                new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Failure }, "Invalid Device Event type.", new FaultCode("Server"));
                        }
                    }
                }
                finally
                {
                    // Runs on every exit path. PreviousPollForUPOSEventEnded is signaled only when
                    // this poll was displaced by a newer one, which is the case that newer poll is
                    // waiting for.
                    sessionContext.IsPollingNow = false;
                    if (result == 1)
                    {
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the device accessors, no PosControlException mapping happens here.
                // Exceptions, including failures of reflective property reads, are logged and
                // rethrown as they are.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.Scanner.V1_3.ScannerEventResponse Response)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Callback-mode sessions are refused, as in PollForUPOSEvent, since their answers
                // come back on the callback channel.
                if (sessionContext.ConsumerEventPort != null)
                {
                    throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                        new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "bi-direction mode.", new FaultCode("Server"));

                }
                // Only one response kind is acted on, checked in this order. Each must match both
                // the type of the event now stored and its EventID, so an answer to an earlier
                // event is refused with Illegal. Example: with a stored DataEventArgs whose
                // EventId is 7, a DataEventResponse with EventID 7 is accepted and one with
                // EventID 6 faults.
                if (Response.DirectIOEventResponse != null)
                {
                    Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.DirectIOEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Saved for the DirectIO handler, which copies its Data and Obj back into the
                    // event arguments.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.DataEventResponse != null)
                {
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // A plain data response stores nothing; passing the checks is enough to
                    // release the waiting handler.
                    if (Response.DataEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else if (Response.DataContainedEventResponse != null)
                {
                    Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.DataContainedEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // These flags stay on the session and are read by the data handler only while
                    // requested properties are set.
                    sessionContext.CallClearInputProperties = Response.DataContainedEventResponse.CallClearInputProperties;
                    sessionContext.SetDataEventEnabled = Response.DataContainedEventResponse.SetDataEventEnabled;
                }
                else if (Response.ErrorEventResponse != null)
                {
                    Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    if (Response.ErrorEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                    // Saved for the error handler, which maps it through EventConvert to the
                    // library's ErrorResponse.
                    sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (e == null)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid Operation.", new FaultCode("Server"));
                    }
                    // A status update response stores nothing; the ID check is what lets it
                    // release the waiting handler.
                    if (Response.StatusUpdateEventResponse.EventID != e.EventId)
                    {
                        throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                            new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventID.", new FaultCode("Server"));
                    }
                }
                else
                {
                    throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                        new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid EventResponse argument.", new FaultCode("Server"));
                }
                // Reached only after a valid response. It releases the event handler waiting on
                // SetEventResponseCalled.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public override void Dispose()
        {
            // Nothing is added to the base class's cleanup.
            base.Dispose();
        }

        //special utility methods
        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // IsValidSessionID must accept the ID first. Then throwWhenExistId picks the check:
            // true demands that the ID is not in use, and false demands that it is active.
            // Example: an active ID with true faults as Duplicated sessionID, while an unknown ID
            // with false faults as Not Active sessionID.
            if (!this.IsValidSessionID(consumerID))
            {
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                    new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Invalid sessionID.", new FaultCode("Server"));
            }
            if (throwWhenExistId)
            {
                if (this.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                        new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Duplicated sessionID.", new FaultCode("Server"));
                }
            }
            else
            {
                if (!this.IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(
                        new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = ErrorCode.Illegal }, "Not Active sessionID.", new FaultCode("Server"));
                }
            }
        }

        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is disposed first, and then the session and this class's handler methods
            // are handed to CloseSessionBase.
            this.DisposeDevice(sessionContext);
            base.CloseSessionBase(sessionContext, null,
                this.SessionContext_ServiceDirectIOEvent,
                this.SessionContext_ServiceErrorEvent,
                this.SessionContext_ServiceOutputCompleteEvent,
                this.SessionContext_ServiceStatusUpdateEvent, null);
        }

        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            if (sessionContext.Device == null)
            {
                return; //double protection, but is not enough when multithreading access
            }
            Microsoft.PointOfService.Scanner device = ConcretizationDevice(sessionContext.Device);
            // A device that is already Closed is returned from early: its handlers are not
            // detached here and Device is not cleared.
            if (device.State == Microsoft.PointOfService.ControlState.Closed)
            {
                return;
            }
            device.FreezeEvents = true; //prevent clearning events queue yet using device handler
            this.WaitForEventHandlerReturned(sessionContext);
            // The device is closed before its four handlers are detached.
            device.Close();

            device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
            device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
            device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
            device.DataEvent -= sessionContext.DeviceDataEventHandler;

            // Clearing Device makes later calls on the session fail with the Closed error from
            // ConcretizationDevice until OpenDevice runs again.
            sessionContext.Device = null;
            base.DeleteAsyncTemporaryFiles(sessionContext); //must delete tempfiles after device disposed

        }

        //concretization methods
        protected virtual Microsoft.PointOfService.Scanner ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            // A session without an open device maps to a UnifiedPOS Closed fault. This is the
            // error a client sees when it calls before OpenDevice or after CloseDevice. It is
            // thrown as the library's Closed error, which the worker thread passes on as it is and
            // the callers map to the fault.
            if (device == null)
            {
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // The stored PosDevice is cast with as, so a device that is not a Scanner yields null
            // here rather than an InvalidCastException.
            return device as Microsoft.PointOfService.Scanner;
        }

        protected virtual UnifiedPOS.ScannerEvents.V1_3.ScannerEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Callback-mode sessions hold the channel as object; in poll mode the port is null and
            // passes through as null.
            return deviceEvent as UnifiedPOS.ScannerEvents.V1_3.ScannerEvent;
        }

        //binary conversion method
        public int GetBinaryConversion(string consumerID)
        {
            // Not virtual. Non-legacy sessions report 0 without reading the device; legacy
            // sessions read BinaryConversion through ILegacyControlObject and return the enum's
            // numeric value.
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    if (sessionContext.IsLegacySO)
                    {
                        value = (int)(sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // On a session whose device is not a legacy object, the call does nothing and
                    // reports no error. Otherwise the int is cast to the library enum with no
                    // range check.
                    if (sessionContext.IsLegacySO)
                    {
                        (sessionContext.Device as Microsoft.PointOfService.ILegacyControlObject).BinaryConversion =
                            (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.Scanner.V1_3.UposException>(new UnifiedPOS.Scanner.V1_3.UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        #region Implementation of Scanner

        string UnifiedPOS.Scanner.V1_3.Scanner.GenerateConsumerID()
        {
            // Explicit interface implementation: the contract's GenerateConsumerID goes to the
            // base class's generator unchanged.
            return base.GenerateConsumerID();
        }

        #endregion

        #region Resolve ambiguities

        private byte[] ConvertDeviceBytesToWSPOSBytes(bool isLegacySO, bool codePageConversion, byte[] b)
        {
            // Each wrapper in this region forwards unchanged to the base method with the same
            // parameters, so unqualified calls in this class, including those inside delegates,
            // bind to these private methods.
            return base.ConvertDeviceBytesToWSPOSBytes(isLegacySO, codePageConversion, b);
        }

        private string ConvertARTSBinaryToString(bool isLegacySO, bool codePageConversion, string s)
        {
            return base.ConvertARTSBinaryToString(isLegacySO, codePageConversion, s);
        }

        private void WaitForEventHandlerReturned(ISessionContext e)
        {
            // Called after events are frozen, by Release and DisposeDevice, before the device is
            // released or closed.
            base.WaitForEventHandlerReturned(e);
        }

        private void DeleteAsyncTemporaryFiles(ISessionContext e)
        {
            // Called only after the device has been released or closed, the order DisposeDevice's
            // own comment requires.
            base.DeleteAsyncTemporaryFiles(e);
        }

        private void LogWriteLineMessage(MethodBase target, string message)
        {
            // Used by the event handlers' retry loops to log each network timeout and whether it
            // will be retried.
            base.LogWriteLineMessage(target, message);
        }

        private string ConvertStringToARTSBinary(bool isLegacySO, bool codePageConversion, string s)
        {
            // The reverse of ConvertARTSBinaryToString. It turns a device string into wire form
            // for DirectIO replies and events.
            return base.ConvertStringToARTSBinary(isLegacySO, codePageConversion, s);
        }

        #endregion
    }
}
