/*
 * Holds two static lookup tables that translate enum values between the Microsoft.PointOfService
 * types and the UnifiedPOS ElectronicValueRW V1_3 types, in both directions, matching members by
 * name. Keys and values are typed as Enum, so every value is boxed and a lookup returns an Enum
 * that the caller must cast to the concrete target type. Boxed enums compare equal only when both
 * their type and value match, so same-named members of different enum types stay separate keys in
 * one dictionary. Both tables are built once, by the static initializer, before the class is first
 * used, and are shared by all instances.
 */
using System;
using System.Collections.Generic;
using Microsoft.PointOfService;
using UnifiedPOS.ElectronicValueRW.V1_3;
using UnifiedPOS.ElectronicValueRWEvents.V1_3;
using TorteRo.Common;

namespace TorteRo.ElectronicValueRW
{
    //------------------Conversion table Start-----------------
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, IDisposable
    {
        /// <summary>
        /// Pairs each Microsoft.PointOfService member with the same-named member of the
        /// ElectronicValueRW V1_3 enum, and adds the reverse pair, so one dictionary serves both
        /// directions. For example, looking up Microsoft.PointOfService.PowerState.Online gives the
        /// V1_3 PowerState.Online, and looking that value up gives the Microsoft value back. A key
        /// that appears twice makes the collection initializer throw an ArgumentException when the
        /// type is initialized, so any new entry needs a key not already present. A value with no
        /// entry, such as a member added to either enum later, has no mapping until a pair is added
        /// here.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>{
            //enum PowerReporting
            {Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.Advanced},
            {Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.None},
            {Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.Standard},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard},
            //enum PowerNotification
            {Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification.Disabled},
            {Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification.Enabled},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled},
            //enum PowerState
            {Microsoft.PointOfService.PowerState.Off, UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Off},
            {Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Offline},
            {Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.ElectronicValueRW.V1_3.PowerState.OffOffline},
            {Microsoft.PointOfService.PowerState.Online, UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Online},
            {Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Unknown},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online},
            {UnifiedPOS.ElectronicValueRW.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown},
            //enum ControlState
            {Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Busy},
            {Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Closed},
            {Microsoft.PointOfService.ControlState.Error, UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Error},
            {Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Idle},
            {UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy},
            {UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed},
            {UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error},
            {UnifiedPOS.ElectronicValueRW.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle},
            //enum HealthCheckLevel
            {Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.External},
            {Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.Internal},
            {Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.Interactive},
            {UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External},
            {UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal},
            {UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive},
            //enum CompareFirmwareResult
            {Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Different},
            {Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Same},
            {Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Unknown},
            {Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Older},
            {Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Newer},
            {UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different},
            {UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same},
            {UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown},
            {UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older},
            {UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer},
            //enum ErrorCode
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            //enum DetectionState
            {Microsoft.PointOfService.DetectionState.Clear, UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Clear},
            {Microsoft.PointOfService.DetectionState.Detected, UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Detected},
            {Microsoft.PointOfService.DetectionState.InProgress, UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.InProgress},
            {Microsoft.PointOfService.DetectionState.Unknown, UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Unknown},
            {UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Clear, Microsoft.PointOfService.DetectionState.Clear},
            {UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Detected, Microsoft.PointOfService.DetectionState.Detected},
            {UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.InProgress, Microsoft.PointOfService.DetectionState.InProgress},
            {UnifiedPOS.ElectronicValueRW.V1_3.DetectionState.Unknown, Microsoft.PointOfService.DetectionState.Unknown},
            //enum LogState
            {Microsoft.PointOfService.LogState.Full, UnifiedPOS.ElectronicValueRW.V1_3.LogState.Full},
            {Microsoft.PointOfService.LogState.NearFull, UnifiedPOS.ElectronicValueRW.V1_3.LogState.NearFull},
            {Microsoft.PointOfService.LogState.Ok, UnifiedPOS.ElectronicValueRW.V1_3.LogState.Ok},
            {UnifiedPOS.ElectronicValueRW.V1_3.LogState.Full, Microsoft.PointOfService.LogState.Full},
            {UnifiedPOS.ElectronicValueRW.V1_3.LogState.NearFull, Microsoft.PointOfService.LogState.NearFull},
            {UnifiedPOS.ElectronicValueRW.V1_3.LogState.Ok, Microsoft.PointOfService.LogState.Ok},
            //enum TransactionLogType
            {Microsoft.PointOfService.TransactionLogType.Partial, UnifiedPOS.ElectronicValueRW.V1_3.TransactionLogType.Partial},
            {Microsoft.PointOfService.TransactionLogType.Full, UnifiedPOS.ElectronicValueRW.V1_3.TransactionLogType.Full},
            {UnifiedPOS.ElectronicValueRW.V1_3.TransactionLogType.Partial, Microsoft.PointOfService.TransactionLogType.Partial},
            {UnifiedPOS.ElectronicValueRW.V1_3.TransactionLogType.Full, Microsoft.PointOfService.TransactionLogType.Full},
            //enum BeginDetectionType
            {Microsoft.PointOfService.BeginDetectionType.Any, UnifiedPOS.ElectronicValueRW.V1_3.BeginDetectionType.Any},
            {Microsoft.PointOfService.BeginDetectionType.Specific, UnifiedPOS.ElectronicValueRW.V1_3.BeginDetectionType.Specific},
            {UnifiedPOS.ElectronicValueRW.V1_3.BeginDetectionType.Any, Microsoft.PointOfService.BeginDetectionType.Any},
            {UnifiedPOS.ElectronicValueRW.V1_3.BeginDetectionType.Specific, Microsoft.PointOfService.BeginDetectionType.Specific},
            //enum TransactionControl
            {Microsoft.PointOfService.TransactionControl.Normal, UnifiedPOS.ElectronicValueRW.V1_3.TransactionControl.Normal},
            {Microsoft.PointOfService.TransactionControl.Transaction, UnifiedPOS.ElectronicValueRW.V1_3.TransactionControl.Transaction},
            {UnifiedPOS.ElectronicValueRW.V1_3.TransactionControl.Normal, Microsoft.PointOfService.TransactionControl.Normal},
            {UnifiedPOS.ElectronicValueRW.V1_3.TransactionControl.Transaction, Microsoft.PointOfService.TransactionControl.Transaction},
        };

        /// <summary>
        /// Kept apart from Convert because Microsoft.PointOfService.ErrorCode keys must map to the
        /// ElectronicValueRWEvents V1_3 ErrorCode here, while in Convert they map to the
        /// ElectronicValueRW V1_3 ErrorCode, and one dictionary cannot hold both targets for the
        /// same key. The last group maps ElectronicValueRW V1_3 ErrorResponse values to Microsoft
        /// values in one direction only. Their reverse keys, the Microsoft ErrorResponse members,
        /// already map to the events type above, so adding those pairs would repeat keys and fail
        /// when the type is initialized.
        /// </summary>
        private static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum> {
            //enum ErrorCode
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            //enum ErrorLocus
            {Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.Input},
            {Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.InputData},
            {Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.Output},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output},
            //enum ErrorResponse
            {Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.Clear},
            {Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.ContinueInput},
            {Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.Retry},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {UnifiedPOS.ElectronicValueRWEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            //enum ErrorResponse
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {UnifiedPOS.ElectronicValueRW.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
        };
        //------------------Conversion table End-----------------
    }
}
