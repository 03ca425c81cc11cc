#pragma warning disable 1591 // disable warning CS1591 (Missing XML comment for publicly visible type or member)

using System;
using System.Collections.Generic;
using TorteRo.Common;
using TorteRo.Biometrics;
using System.ServiceModel;

namespace TorteRo.Biometrics
{
    public partial class BiometricsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Biometrics.V1_3.Biometrics, IDisposable
    {
        /// <summary>
        /// Lookup table for the UnifiedPOS.Biometrics.V1_3 contract types, with every pair entered
        /// in both directions. A boxed enum equals another key only when both the type and the
        /// value match, so same-named members of the two types are separate keys. For example,
        /// Convert[Microsoft.PointOfService.PowerState.Online] gives
        /// UnifiedPOS.Biometrics.V1_3.PowerState.Online, and looking that result up gives the
        /// original back. The default(...) pairs map the zero value of each BirPurpose type to the
        /// zero value of the other. The initializer calls Add for each entry, so a repeated key
        /// throws while the class is being initialized. Types not listed here have no entries.
        /// </summary>
        static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>
        {
            {Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.Biometrics.V1_3.PowerReporting.None},
            {Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.Biometrics.V1_3.PowerReporting.Standard},
            {Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.Biometrics.V1_3.PowerReporting.Advanced},
            {UnifiedPOS.Biometrics.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None},
            {UnifiedPOS.Biometrics.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard},
            {UnifiedPOS.Biometrics.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced},
            {Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.Biometrics.V1_3.PowerNotification.Disabled},
            {Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.Biometrics.V1_3.PowerNotification.Enabled},
            {UnifiedPOS.Biometrics.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled},
            {UnifiedPOS.Biometrics.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled},
            {Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.Biometrics.V1_3.PowerState.Offline},
            {Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.Biometrics.V1_3.PowerState.OffOffline},
            {Microsoft.PointOfService.PowerState.Off, UnifiedPOS.Biometrics.V1_3.PowerState.Off},
            {Microsoft.PointOfService.PowerState.Online, UnifiedPOS.Biometrics.V1_3.PowerState.Online},
            {Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.Biometrics.V1_3.PowerState.Unknown},
            {UnifiedPOS.Biometrics.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline},
            {UnifiedPOS.Biometrics.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline},
            {UnifiedPOS.Biometrics.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off},
            {UnifiedPOS.Biometrics.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online},
            {UnifiedPOS.Biometrics.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown},
            {Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.Biometrics.V1_3.ControlState.Closed},
            {Microsoft.PointOfService.ControlState.Error, UnifiedPOS.Biometrics.V1_3.ControlState.Error},
            {Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.Biometrics.V1_3.ControlState.Idle},
            {Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.Biometrics.V1_3.ControlState.Busy},
            {UnifiedPOS.Biometrics.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed},
            {UnifiedPOS.Biometrics.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error},
            {UnifiedPOS.Biometrics.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle},
            {UnifiedPOS.Biometrics.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy},
            {Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.Internal},
            {Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.External},
            {Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.Interactive},
            {UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal},
            {UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External},
            {UnifiedPOS.Biometrics.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive},
            {Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Different},
            {Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Newer},
            {Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Older},
            {Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Same},
            {Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Unknown},
            {UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different},
            {UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer},
            {UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older},
            {UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same},
            {UnifiedPOS.Biometrics.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown},
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.Biometrics.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.Biometrics.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.Biometrics.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.Biometrics.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.Biometrics.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.Biometrics.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.Biometrics.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.Biometrics.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.Biometrics.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.Biometrics.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.Biometrics.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.Biometrics.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.Biometrics.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.Biometrics.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {UnifiedPOS.Biometrics.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            {Microsoft.PointOfService.SensorColor.Color16, UnifiedPOS.Biometrics.V1_3.SensorColor.Color16},
            {Microsoft.PointOfService.SensorColor.Color256, UnifiedPOS.Biometrics.V1_3.SensorColor.Color256},
            {Microsoft.PointOfService.SensorColor.FullColor, UnifiedPOS.Biometrics.V1_3.SensorColor.FullColor},
            {Microsoft.PointOfService.SensorColor.Grayscale, UnifiedPOS.Biometrics.V1_3.SensorColor.Grayscale},
            {Microsoft.PointOfService.SensorColor.Monochrome, UnifiedPOS.Biometrics.V1_3.SensorColor.Monochrome},
            {UnifiedPOS.Biometrics.V1_3.SensorColor.Color16, Microsoft.PointOfService.SensorColor.Color16},
            {UnifiedPOS.Biometrics.V1_3.SensorColor.Color256, Microsoft.PointOfService.SensorColor.Color256},
            {UnifiedPOS.Biometrics.V1_3.SensorColor.FullColor, Microsoft.PointOfService.SensorColor.FullColor},
            {UnifiedPOS.Biometrics.V1_3.SensorColor.Grayscale, Microsoft.PointOfService.SensorColor.Grayscale},
            {UnifiedPOS.Biometrics.V1_3.SensorColor.Monochrome, Microsoft.PointOfService.SensorColor.Monochrome},
            {Microsoft.PointOfService.SensorOrientation.Inverted, UnifiedPOS.Biometrics.V1_3.SensorOrientation.Inverted},
            {Microsoft.PointOfService.SensorOrientation.Left, UnifiedPOS.Biometrics.V1_3.SensorOrientation.Left},
            {Microsoft.PointOfService.SensorOrientation.Normal, UnifiedPOS.Biometrics.V1_3.SensorOrientation.Normal},
            {Microsoft.PointOfService.SensorOrientation.Right, UnifiedPOS.Biometrics.V1_3.SensorOrientation.Right},
            {UnifiedPOS.Biometrics.V1_3.SensorOrientation.Inverted, Microsoft.PointOfService.SensorOrientation.Inverted},
            {UnifiedPOS.Biometrics.V1_3.SensorOrientation.Left, Microsoft.PointOfService.SensorOrientation.Left},
            {UnifiedPOS.Biometrics.V1_3.SensorOrientation.Normal, Microsoft.PointOfService.SensorOrientation.Normal},
            {UnifiedPOS.Biometrics.V1_3.SensorOrientation.Right, Microsoft.PointOfService.SensorOrientation.Right},
            {Microsoft.PointOfService.SensorType.FacialFeatures, UnifiedPOS.Biometrics.V1_3.SensorType.FacialFeatures},
            {Microsoft.PointOfService.SensorType.Fingerprint, UnifiedPOS.Biometrics.V1_3.SensorType.Fingerprint},
            {Microsoft.PointOfService.SensorType.Gait, UnifiedPOS.Biometrics.V1_3.SensorType.Gait},
            {Microsoft.PointOfService.SensorType.HandGeometry, UnifiedPOS.Biometrics.V1_3.SensorType.HandGeometry},
            {Microsoft.PointOfService.SensorType.Iris, UnifiedPOS.Biometrics.V1_3.SensorType.Iris},
            {Microsoft.PointOfService.SensorType.KeystrokeDynamics, UnifiedPOS.Biometrics.V1_3.SensorType.KeystrokeDynamics},
            {Microsoft.PointOfService.SensorType.LipMovement, UnifiedPOS.Biometrics.V1_3.SensorType.LipMovement},
            {Microsoft.PointOfService.SensorType.Password, UnifiedPOS.Biometrics.V1_3.SensorType.Password},
            {Microsoft.PointOfService.SensorType.Retina, UnifiedPOS.Biometrics.V1_3.SensorType.Retina},
            {Microsoft.PointOfService.SensorType.SignatureDynamics, UnifiedPOS.Biometrics.V1_3.SensorType.SignatureDynamics},
            {Microsoft.PointOfService.SensorType.ThermalFaceImage, UnifiedPOS.Biometrics.V1_3.SensorType.ThermalFaceImage},
            {Microsoft.PointOfService.SensorType.ThermalHandImage, UnifiedPOS.Biometrics.V1_3.SensorType.ThermalHandImage},
            {Microsoft.PointOfService.SensorType.Voice, UnifiedPOS.Biometrics.V1_3.SensorType.Voice},
            {UnifiedPOS.Biometrics.V1_3.SensorType.FacialFeatures, Microsoft.PointOfService.SensorType.FacialFeatures},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Fingerprint, Microsoft.PointOfService.SensorType.Fingerprint},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Gait, Microsoft.PointOfService.SensorType.Gait},
            {UnifiedPOS.Biometrics.V1_3.SensorType.HandGeometry, Microsoft.PointOfService.SensorType.HandGeometry},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Iris, Microsoft.PointOfService.SensorType.Iris},
            {UnifiedPOS.Biometrics.V1_3.SensorType.KeystrokeDynamics, Microsoft.PointOfService.SensorType.KeystrokeDynamics},
            {UnifiedPOS.Biometrics.V1_3.SensorType.LipMovement, Microsoft.PointOfService.SensorType.LipMovement},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Password, Microsoft.PointOfService.SensorType.Password},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Retina, Microsoft.PointOfService.SensorType.Retina},
            {UnifiedPOS.Biometrics.V1_3.SensorType.SignatureDynamics, Microsoft.PointOfService.SensorType.SignatureDynamics},
            {UnifiedPOS.Biometrics.V1_3.SensorType.ThermalFaceImage, Microsoft.PointOfService.SensorType.ThermalFaceImage},
            {UnifiedPOS.Biometrics.V1_3.SensorType.ThermalHandImage, Microsoft.PointOfService.SensorType.ThermalHandImage},
            {UnifiedPOS.Biometrics.V1_3.SensorType.Voice, Microsoft.PointOfService.SensorType.Voice},
            {Microsoft.PointOfService.BirPurpose.Audit, UnifiedPOS.Biometrics.V1_3.BIRPurpose.Audit},
            {Microsoft.PointOfService.BirPurpose.Enroll, UnifiedPOS.Biometrics.V1_3.BIRPurpose.Enroll},
            {Microsoft.PointOfService.BirPurpose.EnrollForIdentificationOnly, UnifiedPOS.Biometrics.V1_3.BIRPurpose.EnrollForIdentificationOnly},
            {Microsoft.PointOfService.BirPurpose.EnrollForVerificationOnly, UnifiedPOS.Biometrics.V1_3.BIRPurpose.EnrollForVerificationOnly},
            {Microsoft.PointOfService.BirPurpose.Identify, UnifiedPOS.Biometrics.V1_3.BIRPurpose.Identify},
            {default(Microsoft.PointOfService.BirPurpose), default(UnifiedPOS.Biometrics.V1_3.BIRPurpose)},
            {Microsoft.PointOfService.BirPurpose.Verify, UnifiedPOS.Biometrics.V1_3.BIRPurpose.Verify},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.Audit, Microsoft.PointOfService.BirPurpose.Audit},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.Enroll, Microsoft.PointOfService.BirPurpose.Enroll},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.EnrollForIdentificationOnly, Microsoft.PointOfService.BirPurpose.EnrollForIdentificationOnly},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.EnrollForVerificationOnly, Microsoft.PointOfService.BirPurpose.EnrollForVerificationOnly},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.Identify, Microsoft.PointOfService.BirPurpose.Identify},
            {default(UnifiedPOS.Biometrics.V1_3.BIRPurpose), default(Microsoft.PointOfService.BirPurpose)},
            {UnifiedPOS.Biometrics.V1_3.BIRPurpose.Verify, Microsoft.PointOfService.BirPurpose.Verify},
        };

        /// <summary>
        /// Second table for the UnifiedPOS.BiometricsEvents.V1_3 types: ErrorCode, ErrorLocus and
        /// ErrorResponse. It has to be separate because Microsoft.PointOfService.ErrorCode values
        /// are already keys in Convert, where they map to the Biometrics ErrorCode, and one key
        /// cannot have two targets. The three UnifiedPOS.Biometrics.V1_3.ErrorResponse entries at
        /// the end go only toward Microsoft.PointOfService. Looking up a
        /// Microsoft.PointOfService.ErrorResponse therefore gives the BiometricsEvents type, not
        /// the Biometrics one. The table is protected, so derived classes can read it as well.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>
        {
            {Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout},
            {Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.Input},
            {Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.InputData},
            {Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.Output},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output},
            {Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.ContinueInput},
            {Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.Clear},
            {Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.Retry},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.BiometricsEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
            {UnifiedPOS.Biometrics.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput},
            {UnifiedPOS.Biometrics.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear},
            {UnifiedPOS.Biometrics.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry},
        };
    }
}
