/*
 * Translates values between the Microsoft.PointOfService enums used by the device and the
 * UnifiedPOS CheckScanner V1_3 contract enums through two static lookup tables, and serves the
 * BinaryConversion property of the check scanner contract. Each property call looks up the
 * caller's session by consumer ID and runs the device access as a delegate through that session's
 * device thread, writing the result into a captured local. A PosControlException raised on that
 * path is logged and rethrown as a FaultException carrying a UposException whose error code comes
 * from the Convert table; any other exception is logged and rethrown unchanged. The remaining
 * private members pass their arguments unchanged to the base ServiceProviderBehavior
 * implementation.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Microsoft.PointOfService;
using UnifiedPOS.CheckScanner.V1_3;
using TorteRo.Common;

namespace TorteRo.CheckScanner
{
    public partial class CheckScannerServiceProviderBehaviorCore
        : ServiceProviderBehavior, global::UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
    {
        /// <summary>
        /// Two-way lookup table between the Microsoft.PointOfService enums and the
        /// UnifiedPOS.CheckScanner.V1_3 enums of the same name. Keys are boxed Enum values, and
        /// boxed enum equality compares the enum type as well as the number, so Microsoft
        /// ErrorCode.Busy and UnifiedPOS ErrorCode.Busy are separate keys and both directions can
        /// live in one dictionary. The result is a boxed Enum that the caller must cast to the
        /// target type, for example
        /// (UnifiedPOS.CheckScanner.V1_3.ErrorCode)Convert[Microsoft.PointOfService.ErrorCode.Timeout]
        /// gives UnifiedPOS ErrorCode.Timeout. Adding a key that is already present makes the
        /// collection initializer throw ArgumentException while the class's static fields are
        /// initialized.
        /// </summary>
        static private Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>() {
                    { Microsoft.PointOfService.PowerReporting.Advanced , UnifiedPOS.CheckScanner.V1_3.PowerReporting.Advanced },
                    { Microsoft.PointOfService.PowerReporting.None , UnifiedPOS.CheckScanner.V1_3.PowerReporting.None },
                    { Microsoft.PointOfService.PowerReporting.Standard , UnifiedPOS.CheckScanner.V1_3.PowerReporting.Standard },
                    { UnifiedPOS.CheckScanner.V1_3.PowerReporting.Advanced , Microsoft.PointOfService.PowerReporting.Advanced },
                    { UnifiedPOS.CheckScanner.V1_3.PowerReporting.None , Microsoft.PointOfService.PowerReporting.None },
                    { UnifiedPOS.CheckScanner.V1_3.PowerReporting.Standard , Microsoft.PointOfService.PowerReporting.Standard },
                    { Microsoft.PointOfService.PowerNotification.Disabled , UnifiedPOS.CheckScanner.V1_3.PowerNotification.Disabled },
                    { Microsoft.PointOfService.PowerNotification.Enabled , UnifiedPOS.CheckScanner.V1_3.PowerNotification.Enabled },
                    { UnifiedPOS.CheckScanner.V1_3.PowerNotification.Disabled , Microsoft.PointOfService.PowerNotification.Disabled },
                    { UnifiedPOS.CheckScanner.V1_3.PowerNotification.Enabled , Microsoft.PointOfService.PowerNotification.Enabled },
                    { Microsoft.PointOfService.PowerState.Off , UnifiedPOS.CheckScanner.V1_3.PowerState.Off },
                    { Microsoft.PointOfService.PowerState.Offline , UnifiedPOS.CheckScanner.V1_3.PowerState.Offline },
                    { Microsoft.PointOfService.PowerState.OffOffline , UnifiedPOS.CheckScanner.V1_3.PowerState.OffOffline },
                    { Microsoft.PointOfService.PowerState.Online , UnifiedPOS.CheckScanner.V1_3.PowerState.Online },
                    { Microsoft.PointOfService.PowerState.Unknown , UnifiedPOS.CheckScanner.V1_3.PowerState.Unknown },
                    { UnifiedPOS.CheckScanner.V1_3.PowerState.Off , Microsoft.PointOfService.PowerState.Off },
                    { UnifiedPOS.CheckScanner.V1_3.PowerState.Offline , Microsoft.PointOfService.PowerState.Offline },
                    { UnifiedPOS.CheckScanner.V1_3.PowerState.OffOffline , Microsoft.PointOfService.PowerState.OffOffline },
                    { UnifiedPOS.CheckScanner.V1_3.PowerState.Online , Microsoft.PointOfService.PowerState.Online },
                    { UnifiedPOS.CheckScanner.V1_3.PowerState.Unknown , Microsoft.PointOfService.PowerState.Unknown },
                    { Microsoft.PointOfService.ControlState.Busy , global::UnifiedPOS.CheckScanner.V1_3.ControlState.Busy },
                    { Microsoft.PointOfService.ControlState.Closed , global::UnifiedPOS.CheckScanner.V1_3.ControlState.Closed },
                    { Microsoft.PointOfService.ControlState.Error , global::UnifiedPOS.CheckScanner.V1_3.ControlState.Error },
                    { Microsoft.PointOfService.ControlState.Idle , global::UnifiedPOS.CheckScanner.V1_3.ControlState.Idle },
                    { UnifiedPOS.CheckScanner.V1_3.ControlState.Busy , Microsoft.PointOfService.ControlState.Busy },
                    { UnifiedPOS.CheckScanner.V1_3.ControlState.Closed , Microsoft.PointOfService.ControlState.Closed },
                    { UnifiedPOS.CheckScanner.V1_3.ControlState.Error , Microsoft.PointOfService.ControlState.Error },
                    { UnifiedPOS.CheckScanner.V1_3.ControlState.Idle , Microsoft.PointOfService.ControlState.Idle },
                    { Microsoft.PointOfService.HealthCheckLevel.External , UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.External },
                    { Microsoft.PointOfService.HealthCheckLevel.Interactive , UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.Interactive },
                    { Microsoft.PointOfService.HealthCheckLevel.Internal , UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.Internal },
                    { UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.External , Microsoft.PointOfService.HealthCheckLevel.External },
                    { UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.Interactive , Microsoft.PointOfService.HealthCheckLevel.Interactive },
                    { UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel.Internal , Microsoft.PointOfService.HealthCheckLevel.Internal },
                    { Microsoft.PointOfService.CompareFirmwareResult.Different , UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Different },
                    { Microsoft.PointOfService.CompareFirmwareResult.Newer , UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Newer },
                    { Microsoft.PointOfService.CompareFirmwareResult.Older , UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Older },
                    { Microsoft.PointOfService.CompareFirmwareResult.Same , UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Same },
                    { Microsoft.PointOfService.CompareFirmwareResult.Unknown , UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Unknown },
                    { UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Different , Microsoft.PointOfService.CompareFirmwareResult.Different },
                    { UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Newer , Microsoft.PointOfService.CompareFirmwareResult.Newer },
                    { UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Older , Microsoft.PointOfService.CompareFirmwareResult.Older },
                    { UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Same , Microsoft.PointOfService.CompareFirmwareResult.Same },
                    { UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult.Unknown , Microsoft.PointOfService.CompareFirmwareResult.Unknown },
                    { Microsoft.PointOfService.ErrorCode.Busy , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Busy },
                    { Microsoft.PointOfService.ErrorCode.Claimed , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Claimed },
                    { Microsoft.PointOfService.ErrorCode.Closed , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Closed },
                    { Microsoft.PointOfService.ErrorCode.Deprecated , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Deprecated },
                    { Microsoft.PointOfService.ErrorCode.Disabled , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Disabled },
                    { Microsoft.PointOfService.ErrorCode.Exists , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Exists },
                    { Microsoft.PointOfService.ErrorCode.Extended , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Extended },
                    { Microsoft.PointOfService.ErrorCode.Failure , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Failure },
                    { Microsoft.PointOfService.ErrorCode.Illegal , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Illegal },
                    { Microsoft.PointOfService.ErrorCode.NoExist , UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoExist },
                    { Microsoft.PointOfService.ErrorCode.NoHardware , UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoHardware },
                    { Microsoft.PointOfService.ErrorCode.NoService , UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoService },
                    { Microsoft.PointOfService.ErrorCode.NotClaimed , UnifiedPOS.CheckScanner.V1_3.ErrorCode.NotClaimed },
                    { Microsoft.PointOfService.ErrorCode.Offline , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Offline },
                    { Microsoft.PointOfService.ErrorCode.Timeout , UnifiedPOS.CheckScanner.V1_3.ErrorCode.Timeout },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Busy , Microsoft.PointOfService.ErrorCode.Busy },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Claimed , Microsoft.PointOfService.ErrorCode.Claimed },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Closed , Microsoft.PointOfService.ErrorCode.Closed },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Deprecated , Microsoft.PointOfService.ErrorCode.Deprecated },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Disabled , Microsoft.PointOfService.ErrorCode.Disabled },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Exists , Microsoft.PointOfService.ErrorCode.Exists },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Extended , Microsoft.PointOfService.ErrorCode.Extended },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Failure , Microsoft.PointOfService.ErrorCode.Failure },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Illegal , Microsoft.PointOfService.ErrorCode.Illegal },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoExist , Microsoft.PointOfService.ErrorCode.NoExist },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoHardware , Microsoft.PointOfService.ErrorCode.NoHardware },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.NoService , Microsoft.PointOfService.ErrorCode.NoService },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.NotClaimed , Microsoft.PointOfService.ErrorCode.NotClaimed },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Offline , Microsoft.PointOfService.ErrorCode.Offline },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorCode.Timeout , Microsoft.PointOfService.ErrorCode.Timeout },
                    { Microsoft.PointOfService.CheckImageClear.All , UnifiedPOS.CheckScanner.V1_3.CheckImageClear.All },
                    { Microsoft.PointOfService.CheckImageClear.ByFileId , UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByFileId },
                    { Microsoft.PointOfService.CheckImageClear.ByFileIndex , UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByFileIndex },
                    { Microsoft.PointOfService.CheckImageClear.ByImageTagData , UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByImageTagData },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageClear.All , Microsoft.PointOfService.CheckImageClear.All },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByFileId , Microsoft.PointOfService.CheckImageClear.ByFileId },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByFileIndex , Microsoft.PointOfService.CheckImageClear.ByFileIndex },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageClear.ByImageTagData , Microsoft.PointOfService.CheckImageClear.ByImageTagData },
                    { Microsoft.PointOfService.CheckImageLocate.FileId , UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.FileId },
                    { Microsoft.PointOfService.CheckImageLocate.FileIndex , UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.FileIndex },
                    { Microsoft.PointOfService.CheckImageLocate.ImageTagData , UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.ImageTagData },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.FileId , Microsoft.PointOfService.CheckImageLocate.FileId },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.FileIndex , Microsoft.PointOfService.CheckImageLocate.FileIndex },
                    { UnifiedPOS.CheckScanner.V1_3.CheckImageLocate.ImageTagData , Microsoft.PointOfService.CheckImageLocate.ImageTagData },
                    { Microsoft.PointOfService.ImageMemoryStatus.Empty , UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Empty },
                    { Microsoft.PointOfService.ImageMemoryStatus.Full , UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Full },
                    { Microsoft.PointOfService.ImageMemoryStatus.Ok , UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Ok },
                    { UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Empty , Microsoft.PointOfService.ImageMemoryStatus.Empty },
                    { UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Full , Microsoft.PointOfService.ImageMemoryStatus.Full },
                    { UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus.Ok , Microsoft.PointOfService.ImageMemoryStatus.Ok },
                    { Microsoft.PointOfService.MapMode.Dots , UnifiedPOS.CheckScanner.V1_3.MapMode.Dots },
                    { Microsoft.PointOfService.MapMode.English , UnifiedPOS.CheckScanner.V1_3.MapMode.English },
                    { Microsoft.PointOfService.MapMode.Metric , UnifiedPOS.CheckScanner.V1_3.MapMode.Metric },
                    { Microsoft.PointOfService.MapMode.Twips , UnifiedPOS.CheckScanner.V1_3.MapMode.Twips },
                    { UnifiedPOS.CheckScanner.V1_3.MapMode.Dots , Microsoft.PointOfService.MapMode.Dots },
                    { UnifiedPOS.CheckScanner.V1_3.MapMode.English , Microsoft.PointOfService.MapMode.English },
                    { UnifiedPOS.CheckScanner.V1_3.MapMode.Metric , Microsoft.PointOfService.MapMode.Metric },
                    { UnifiedPOS.CheckScanner.V1_3.MapMode.Twips , Microsoft.PointOfService.MapMode.Twips },
        };
        /// <summary>
        /// Lookup table for the CheckScannerEvents V1_3 enums, kept separate from Convert because
        /// the Microsoft ErrorCode keys appear in both tables with different targets. Convert maps
        /// Microsoft ErrorCode.Failure to the CheckScanner contract's ErrorCode, while this table
        /// maps the same key to the CheckScannerEvents contract's ErrorCode, so the caller picks
        /// the table that matches the target contract. The last three entries accept the
        /// CheckScanner V1_3 ErrorResponse values as well, but only in the direction toward
        /// Microsoft.PointOfService. The Microsoft ErrorResponse keys here lead only to the events
        /// namespace.
        /// </summary>
        static private Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>() {
                    { Microsoft.PointOfService.ErrorCode.Busy , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Busy },
                    { Microsoft.PointOfService.ErrorCode.Claimed , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Claimed },
                    { Microsoft.PointOfService.ErrorCode.Closed , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Closed },
                    { Microsoft.PointOfService.ErrorCode.Deprecated , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Deprecated },
                    { Microsoft.PointOfService.ErrorCode.Disabled , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Disabled },
                    { Microsoft.PointOfService.ErrorCode.Exists , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Exists },
                    { Microsoft.PointOfService.ErrorCode.Extended , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Extended },
                    { Microsoft.PointOfService.ErrorCode.Failure , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Failure },
                    { Microsoft.PointOfService.ErrorCode.Illegal , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Illegal },
                    { Microsoft.PointOfService.ErrorCode.NoExist , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoExist },
                    { Microsoft.PointOfService.ErrorCode.NoHardware , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoHardware },
                    { Microsoft.PointOfService.ErrorCode.NoService , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoService },
                    { Microsoft.PointOfService.ErrorCode.NotClaimed , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NotClaimed },
                    { Microsoft.PointOfService.ErrorCode.Offline , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Offline },
                    { Microsoft.PointOfService.ErrorCode.Timeout , UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Timeout },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Busy , Microsoft.PointOfService.ErrorCode.Busy },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Claimed , Microsoft.PointOfService.ErrorCode.Claimed },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Closed , Microsoft.PointOfService.ErrorCode.Closed },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Deprecated , Microsoft.PointOfService.ErrorCode.Deprecated },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Disabled , Microsoft.PointOfService.ErrorCode.Disabled },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Exists , Microsoft.PointOfService.ErrorCode.Exists },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Extended , Microsoft.PointOfService.ErrorCode.Extended },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Failure , Microsoft.PointOfService.ErrorCode.Failure },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Illegal , Microsoft.PointOfService.ErrorCode.Illegal },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoExist , Microsoft.PointOfService.ErrorCode.NoExist },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoHardware , Microsoft.PointOfService.ErrorCode.NoHardware },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NoService , Microsoft.PointOfService.ErrorCode.NoService },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.NotClaimed , Microsoft.PointOfService.ErrorCode.NotClaimed },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Offline , Microsoft.PointOfService.ErrorCode.Offline },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorCode.Timeout , Microsoft.PointOfService.ErrorCode.Timeout },
                    { Microsoft.PointOfService.ErrorLocus.Input , UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.Input },
                    { Microsoft.PointOfService.ErrorLocus.InputData , UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.InputData },
                    { Microsoft.PointOfService.ErrorLocus.Output , UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.Output },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.Input , Microsoft.PointOfService.ErrorLocus.Input },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.InputData , Microsoft.PointOfService.ErrorLocus.InputData },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorLocus.Output , Microsoft.PointOfService.ErrorLocus.Output },
                    { Microsoft.PointOfService.ErrorResponse.Clear , UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.Clear },
                    { Microsoft.PointOfService.ErrorResponse.ContinueInput , UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.ContinueInput },
                    { Microsoft.PointOfService.ErrorResponse.Retry , UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.Retry },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.Clear , Microsoft.PointOfService.ErrorResponse.Clear },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.ContinueInput , Microsoft.PointOfService.ErrorResponse.ContinueInput },
                    { UnifiedPOS.CheckScannerEvents.V1_3.ErrorResponse.Retry , Microsoft.PointOfService.ErrorResponse.Retry },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorResponse.Clear , Microsoft.PointOfService.ErrorResponse.Clear },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorResponse.ContinueInput , Microsoft.PointOfService.ErrorResponse.ContinueInput },
                    { UnifiedPOS.CheckScanner.V1_3.ErrorResponse.Retry , Microsoft.PointOfService.ErrorResponse.Retry },
        };
        /// <summary>
        /// Contract getter for BinaryConversion. It returns 0 when the session's device is not a
        /// legacy service object, otherwise the device's current setting as a plain int.
        /// </summary>
        public int GetBinaryConversion(string consumerID)
        {
            // Only the session lookup and the worker-thread call are inside the try, so exceptions
            // from both are logged and translated in the same way.
            try
            {
                // Captured by the delegate below. The 0 start value is what the caller receives
                // whenever the delegate does not assign it.
                int value = 0;
                // The consumer ID selects the session whose device and device thread serve this
                // call; each client works through its own session context.
                ISessionContext sessionContext = base.GetSessionContext(consumerID);
                // The device property is read inside a delegate handed to the session's device
                // thread rather than directly on the calling thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The contract carries BinaryConversion as an int, so this cast returns the
                    // enum's underlying number unchanged. The number is not translated through
                    // Convert. BinaryConversion exists only on legacy service objects; for any
                    // other device the getter reports 0 and the setter does nothing.
                    if (sessionContext.IsLegacySO)
                        value = (int) ((Microsoft.PointOfService.ILegacyControlObject) sessionContext.Device).BinaryConversion;
                }
                );
                // Read after ExecuteOnWorkerThread returns, so the value reported is whatever the
                // delegate stored in the captured local.
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Logs the failure under this method's name before the exception is replaced,
                // because the fault built next carries only the error codes and the message.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Rebuilds the device error for the contract. The Microsoft ErrorCode is
                // translated through Convert, for example ErrorCode.Offline becomes UnifiedPOS
                // ErrorCode.Offline. ErrorCodeExtended is copied as the same number, and the
                // exception message becomes the fault reason. Only the fifteen ErrorCode values
                // listed in Convert can be translated; any other value makes the dictionary
                // indexer throw KeyNotFoundException instead of this fault.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // The general catch has to follow the PosControlException catch, since C# rejects
                // a specific catch placed after a catch of its base type.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see the underlying error rather than a fault.
                throw;
            }
        }
        /// <summary>
        /// Contract setter for BinaryConversion. On a session whose device is not a legacy service
        /// object the call returns without changing anything and without raising an error.
        /// </summary>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            // Same error handling as the getter: device errors become contract faults and anything
            // else is logged and rethrown.
            try
            {
                // The session is looked up by consumer ID before the worker-thread call, so an
                // unknown ID fails here without touching any device.
                ISessionContext sessionContext = base.GetSessionContext(consumerID);
                // The write is handed to the session's device thread in the same way as the read
                // in the getter.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The int is cast straight to Microsoft.PointOfService.BinaryConversion. An
                    // enum cast accepts any number, so an out-of-range value reaches the device
                    // unchecked and is not looked up in Convert.
                    if (sessionContext.IsLegacySO)
                        ((Microsoft.PointOfService.ILegacyControlObject) sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion) binaryConversion;
                }
                );
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                // Logged under this method's name before translation, mirroring the getter.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Same translation as in the getter: the ErrorCode goes through Convert,
                // ErrorCodeExtended is passed through as-is, and the message becomes the fault
                // reason. An error code missing from Convert raises KeyNotFoundException from the
                // indexer.
                throw new FaultException<UnifiedPOS.CheckScanner.V1_3.UposException>(new UnifiedPOS.CheckScanner.V1_3.UposException() { ErrorCode = (UnifiedPOS.CheckScanner.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Any exception that is not a PosControlException is logged here and leaves the
                // method unchanged.
                base.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Rethrows with the original stack trace preserved.
                throw;
            }
        }
        //###################################################################################################
        string global::UnifiedPOS.CheckScanner.V1_3.CheckScanner.GenerateConsumerID()
        {
            // Explicit implementation of the contract's GenerateConsumerID, so it is reachable
            // only through the contract interface. It returns whatever the base class generates,
            // and that ID is what callers later pass to the property methods to find their
            // session.
            return base.GenerateConsumerID();
        }
        /// <summary>
        /// Private forwarder that hands all three arguments unchanged to the base implementation
        /// and returns its string.
        /// </summary>
        string ConvertARTSBinaryToString(bool isLegacySO, bool codePageConversion, string bin)
        {
            // The flags isLegacySO and codePageConversion are passed on as given; this method adds
            // no conversion of its own.
            return base.ConvertARTSBinaryToString(isLegacySO, codePageConversion, bin);
        }
        void WaitForEventHandlerReturned(ISessionContext sessionContext)
        {
            // Forwards the session context unchanged to the base method of the same name and
            // returns when that call returns.
            base.WaitForEventHandlerReturned(sessionContext);
        }
        void DeleteAsyncTemporaryFiles(ISessionContext sessionContext)
        {
            // Passes the session context to the base implementation, so the temporary files
            // handled are those the base class tracks for that session.
            base.DeleteAsyncTemporaryFiles(sessionContext);
        }
        void LogWriteLineMessage(System.Reflection.MethodBase rmb, string message)
        {
            // Hands the method reference and the message to the base logger, the same logging path
            // that the catch blocks above reach through the exception variant.
            base.LogWriteLineMessage(rmb, message);
        }
        string ConvertStringToARTSBinary(bool isLegacySO, bool codePageConversion, string str)
        {
            // Counterpart of ConvertARTSBinaryToString; it forwards the same two flags and the
            // input string unchanged to the base implementation.
            return base.ConvertStringToARTSBinary(isLegacySO, codePageConversion, str);
        }
    }
}
