using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Microsoft.PointOfService;
using TorteRo;
using TorteRo.Common;

namespace TorteRo.PINPad
{
    /// <summary>
    ///  PINPad Service Provider Behavior Core Class
    /// </summary>
    public partial class PINPadServiceProviderBehaviorCore  : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad, IDisposable
    {
        #region Private field  
        /// <summary>
        /// Convert the two ways of a Microsoft.PointOfService.* enumeration type value and a UnifiedPOS.*enumeration type value.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {
            {PowerReporting.Advanced , UnifiedPOS.PINPad.V1_3.PowerReporting.Advanced },
            {PowerReporting.None , UnifiedPOS.PINPad.V1_3.PowerReporting.None },
            {PowerReporting.Standard , UnifiedPOS.PINPad.V1_3.PowerReporting.Standard },
            {UnifiedPOS.PINPad.V1_3.PowerReporting.Advanced , PowerReporting.Advanced },
            {UnifiedPOS.PINPad.V1_3.PowerReporting.None , PowerReporting.None },
            {UnifiedPOS.PINPad.V1_3.PowerReporting.Standard , PowerReporting.Standard },
            {PowerNotification.Disabled , UnifiedPOS.PINPad.V1_3.PowerNotification.Disabled },
            {PowerNotification.Enabled , UnifiedPOS.PINPad.V1_3.PowerNotification.Enabled },
            {UnifiedPOS.PINPad.V1_3.PowerNotification.Disabled , PowerNotification.Disabled },
            {UnifiedPOS.PINPad.V1_3.PowerNotification.Enabled , PowerNotification.Enabled },
            {PowerState.Off , UnifiedPOS.PINPad.V1_3.PowerState.Off },
            {PowerState.Offline , UnifiedPOS.PINPad.V1_3.PowerState.Offline },
            {PowerState.OffOffline , UnifiedPOS.PINPad.V1_3.PowerState.OffOffline },
            {PowerState.Online , UnifiedPOS.PINPad.V1_3.PowerState.Online },
            {PowerState.Unknown , UnifiedPOS.PINPad.V1_3.PowerState.Unknown },
            {UnifiedPOS.PINPad.V1_3.PowerState.Off , PowerState.Off },
            {UnifiedPOS.PINPad.V1_3.PowerState.Offline , PowerState.Offline },
            {UnifiedPOS.PINPad.V1_3.PowerState.OffOffline , PowerState.OffOffline },
            {UnifiedPOS.PINPad.V1_3.PowerState.Online , PowerState.Online },
            {UnifiedPOS.PINPad.V1_3.PowerState.Unknown , PowerState.Unknown },
            {ControlState.Busy , UnifiedPOS.PINPad.V1_3.ControlState.Busy },
            {ControlState.Closed , UnifiedPOS.PINPad.V1_3.ControlState.Closed },
            {ControlState.Error , UnifiedPOS.PINPad.V1_3.ControlState.Error },
            {ControlState.Idle , UnifiedPOS.PINPad.V1_3.ControlState.Idle },
            {UnifiedPOS.PINPad.V1_3.ControlState.Busy , ControlState.Busy },
            {UnifiedPOS.PINPad.V1_3.ControlState.Closed , ControlState.Closed },
            {UnifiedPOS.PINPad.V1_3.ControlState.Error , ControlState.Error },
            {UnifiedPOS.PINPad.V1_3.ControlState.Idle , ControlState.Idle },
            {HealthCheckLevel.External ,  UnifiedPOS.PINPad.V1_3.HealthCheckLevel.External },
            {HealthCheckLevel.Interactive ,  UnifiedPOS.PINPad.V1_3.HealthCheckLevel.Interactive },
            {HealthCheckLevel.Internal ,  UnifiedPOS.PINPad.V1_3.HealthCheckLevel.Internal },
            {UnifiedPOS.PINPad.V1_3.HealthCheckLevel.External , HealthCheckLevel.External },
            {UnifiedPOS.PINPad.V1_3.HealthCheckLevel.Interactive , HealthCheckLevel.Interactive  },
            {UnifiedPOS.PINPad.V1_3.HealthCheckLevel.Internal , HealthCheckLevel.Internal},
            {CompareFirmwareResult.Different , UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Different },
            {CompareFirmwareResult.Newer , UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Newer },
            {CompareFirmwareResult.Older , UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Older },
            {CompareFirmwareResult.Same , UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Same },
            {CompareFirmwareResult.Unknown , UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Unknown },
            {UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Different , CompareFirmwareResult.Different },
            {UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Newer , CompareFirmwareResult.Newer },
            {UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Older , CompareFirmwareResult.Older },
            {UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Same , CompareFirmwareResult.Same },
            {UnifiedPOS.PINPad.V1_3.CompareFirmwareResult.Unknown , CompareFirmwareResult.Unknown },
            {ErrorCode.Busy , UnifiedPOS.PINPad.V1_3.ErrorCode.Busy },
            {ErrorCode.Claimed , UnifiedPOS.PINPad.V1_3.ErrorCode.Claimed },
            {ErrorCode.Closed , UnifiedPOS.PINPad.V1_3.ErrorCode.Closed },
            {ErrorCode.Deprecated , UnifiedPOS.PINPad.V1_3.ErrorCode.Deprecated },
            {ErrorCode.Disabled , UnifiedPOS.PINPad.V1_3.ErrorCode.Disabled },
            {ErrorCode.Exists , UnifiedPOS.PINPad.V1_3.ErrorCode.Exists },
            {ErrorCode.Extended , UnifiedPOS.PINPad.V1_3.ErrorCode.Extended },
            {ErrorCode.Failure , UnifiedPOS.PINPad.V1_3.ErrorCode.Failure },
            {ErrorCode.Illegal , UnifiedPOS.PINPad.V1_3.ErrorCode.Illegal },
            {ErrorCode.NoExist , UnifiedPOS.PINPad.V1_3.ErrorCode.NoExist },
            {ErrorCode.NoHardware , UnifiedPOS.PINPad.V1_3.ErrorCode.NoHardware },
            {ErrorCode.NoService , UnifiedPOS.PINPad.V1_3.ErrorCode.NoService },
            {ErrorCode.NotClaimed , UnifiedPOS.PINPad.V1_3.ErrorCode.NotClaimed },
            {ErrorCode.Offline , UnifiedPOS.PINPad.V1_3.ErrorCode.Offline },
            {ErrorCode.Timeout , UnifiedPOS.PINPad.V1_3.ErrorCode.Timeout },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Busy , ErrorCode.Busy },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Claimed , ErrorCode.Claimed },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Closed , ErrorCode.Closed },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Deprecated , ErrorCode.Deprecated },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Disabled , ErrorCode.Disabled },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Exists , ErrorCode.Exists },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Extended , ErrorCode.Extended },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Failure , ErrorCode.Failure },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Illegal , ErrorCode.Illegal },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.NoExist , ErrorCode.NoExist },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.NoHardware , ErrorCode.NoHardware },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.NoService , ErrorCode.NoService },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.NotClaimed , ErrorCode.NotClaimed },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Offline , ErrorCode.Offline },
            {UnifiedPOS.PINPad.V1_3.ErrorCode.Timeout , ErrorCode.Timeout },
            {PinPadDisplay.None , UnifiedPOS.PINPad.V1_3.PINPadDisplay.None },
            {PinPadDisplay.PinRestricted , UnifiedPOS.PINPad.V1_3.PINPadDisplay.PINRestricted },
            {PinPadDisplay.RestrictedList , UnifiedPOS.PINPad.V1_3.PINPadDisplay.RestrictedList },
            {PinPadDisplay.RestrictedOrder , UnifiedPOS.PINPad.V1_3.PINPadDisplay.RestrictedOrder },
            {PinPadDisplay.Unrestricted , UnifiedPOS.PINPad.V1_3.PINPadDisplay.Unrestricted },
            {UnifiedPOS.PINPad.V1_3.PINPadDisplay.None , PinPadDisplay.None },
            {UnifiedPOS.PINPad.V1_3.PINPadDisplay.PINRestricted , PinPadDisplay.PinRestricted },
            {UnifiedPOS.PINPad.V1_3.PINPadDisplay.RestrictedList , PinPadDisplay.RestrictedList },
            {UnifiedPOS.PINPad.V1_3.PINPadDisplay.RestrictedOrder , PinPadDisplay.RestrictedOrder },
            {UnifiedPOS.PINPad.V1_3.PINPadDisplay.Unrestricted , PinPadDisplay.Unrestricted },
            {PinPadLanguage.None , UnifiedPOS.PINPad.V1_3.PINPadLanguage.None },
            {PinPadLanguage.One , UnifiedPOS.PINPad.V1_3.PINPadLanguage.One },
            {PinPadLanguage.PinRestricted , UnifiedPOS.PINPad.V1_3.PINPadLanguage.PINRestricted },
            {PinPadLanguage.Unrestricted , UnifiedPOS.PINPad.V1_3.PINPadLanguage.Unrestricted },
            {UnifiedPOS.PINPad.V1_3.PINPadLanguage.None , PinPadLanguage.None },
            {UnifiedPOS.PINPad.V1_3.PINPadLanguage.One , PinPadLanguage.One },
            {UnifiedPOS.PINPad.V1_3.PINPadLanguage.PINRestricted , PinPadLanguage.PinRestricted },
            {UnifiedPOS.PINPad.V1_3.PINPadLanguage.Unrestricted , PinPadLanguage.Unrestricted },
            {EftTransactionType.Admin , UnifiedPOS.PINPad.V1_3.EFTTransactionType.Admin },
            {EftTransactionType.Credit , UnifiedPOS.PINPad.V1_3.EFTTransactionType.Credit },
            {EftTransactionType.Debit , UnifiedPOS.PINPad.V1_3.EFTTransactionType.Debit },
            {EftTransactionType.Inquiry , UnifiedPOS.PINPad.V1_3.EFTTransactionType.Inquiry },
            {EftTransactionType.Reconcile , UnifiedPOS.PINPad.V1_3.EFTTransactionType.Reconcile },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionType.Admin , EftTransactionType.Admin },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionType.Credit , EftTransactionType.Credit },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionType.Debit , EftTransactionType.Debit },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionType.Inquiry , EftTransactionType.Inquiry },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionType.Reconcile , EftTransactionType.Reconcile },
            {EftTransactionCompletion.Abnormal , UnifiedPOS.PINPad.V1_3.EFTTransactionCompletion.Abnormal },
            {EftTransactionCompletion.Normal , UnifiedPOS.PINPad.V1_3.EFTTransactionCompletion.Normal },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionCompletion.Abnormal , EftTransactionCompletion.Abnormal },
            {UnifiedPOS.PINPad.V1_3.EFTTransactionCompletion.Normal , EftTransactionCompletion.Normal }
         };

        /// <summary>
        /// Convert the two ways of a Microsoft.PointOfService.* enumeration type value and a UnifiedPOS.*enumeration type value at the time of an event.
        /// </summary>
        private static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
        {
            {ErrorCode.Busy , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Busy },
            {ErrorCode.Claimed , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Claimed },
            {ErrorCode.Closed , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Closed },
            {ErrorCode.Deprecated , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Deprecated },
            {ErrorCode.Disabled , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Disabled },
            {ErrorCode.Exists , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Exists },
            {ErrorCode.Extended , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Extended },
            {ErrorCode.Failure , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Failure },
            {ErrorCode.Illegal , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Illegal },
            {ErrorCode.NoExist , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoExist },
            {ErrorCode.NoHardware , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoHardware },
            {ErrorCode.NoService , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoService },
            {ErrorCode.NotClaimed , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NotClaimed },
            {ErrorCode.Offline , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Offline },
            {ErrorCode.Timeout , UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Timeout },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Busy , ErrorCode.Busy },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Claimed , ErrorCode.Claimed },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Closed , ErrorCode.Closed },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Deprecated , ErrorCode.Deprecated },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Disabled , ErrorCode.Disabled },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Exists , ErrorCode.Exists },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Extended , ErrorCode.Extended },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Failure , ErrorCode.Failure },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Illegal , ErrorCode.Illegal },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoExist , ErrorCode.NoExist },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoHardware , ErrorCode.NoHardware },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NoService , ErrorCode.NoService },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.NotClaimed , ErrorCode.NotClaimed },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Offline , ErrorCode.Offline },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorCode.Timeout , ErrorCode.Timeout },
            {ErrorLocus.Input , UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.Input },
            {ErrorLocus.InputData , UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.InputData },
            {ErrorLocus.Output , UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.Output},
            {UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.Input , ErrorLocus.Input },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.InputData , ErrorLocus.InputData },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorLocus.Output , ErrorLocus.Output},
            {ErrorResponse.Clear , UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.Clear },
            {ErrorResponse.ContinueInput , UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.ContinueInput },
            {ErrorResponse.Retry , UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.Retry},
            {UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.Clear , ErrorResponse.Clear },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.ContinueInput , ErrorResponse.ContinueInput },
            {UnifiedPOS.PINPadEvents.V1_3.ErrorResponse.Retry , ErrorResponse.Retry},
            {UnifiedPOS.PINPad.V1_3.ErrorResponse.Clear , ErrorResponse.Clear },
            {UnifiedPOS.PINPad.V1_3.ErrorResponse.ContinueInput , ErrorResponse.ContinueInput },
            {UnifiedPOS.PINPad.V1_3.ErrorResponse.Retry , ErrorResponse.Retry }
        };

        /// <summary>
        /// A dictionary on Microsoft.PointOfService side of a string value of the PIN pad system type. 
        /// </summary>
        private static Dictionary<string, Enum> PINPadSystemConvert = new Dictionary<string, Enum>()
        {
            {"APACS40", PinPadSystem.Apacs40},
            {"AS2805", PinPadSystem.AS2805 },
            {"DUKPT" , PinPadSystem.Dukpt },
            {"HGEPOS" , PinPadSystem.HGEPOS },
            {"JDEBIT2" , PinPadSystem.JDEBIT2 },
            {"MASTERSESSION" , PinPadSystem.MasterSession }
        };
#endregion Private field

    }
}
