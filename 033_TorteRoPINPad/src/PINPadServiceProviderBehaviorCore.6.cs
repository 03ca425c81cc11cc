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

	#region PINPad member
        #region Device common properties
        /// <summary>
        ///  The DataCount property is the number of data events that the Service Object has queued in its input queue.
        /// </summary>
        /// <returns>
        /// The number of data events that have been queued.
        /// </returns>
        public int GetDataCount()
        {
            // The session is picked outside the delegate and captured by it, so the device read
            // inside the delegate belongs to the same session that _ProcessRequest is given. Every
            // accessor in this class follows this shape.
            ISessionContext sessionContext = this._SelectDevice(); 
            // Zero is what the caller gets back if the delegate never assigns value before
            // _ProcessRequest returns.
            int value = 0; 
            // The delegate writes into the captured local and the return below reads it
            // afterwards. The returned number is only the device's count if _ProcessRequest has
            // run the delegate by the time it returns.
            this._ProcessRequest(sessionContext, () => 
            {
                // The count is read from the device on every call; this class keeps no copy of it.
                value = this.ConcretizationDevice(sessionContext.Device).DataCount; 
            });
            return value; 
        }

        /// <summary>
        /// DataEventEnabled property enables and disables the delivery of DataEvents.
        /// </summary>
        /// <returns>
        /// The state of delivery of DataEvents.
        /// </returns>
        public bool GetDataEventEnabled()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // False is returned if the delegate does not assign value.
            bool value = false;
            this._ProcessRequest(sessionContext, () =>
            {
                value = this.ConcretizationDevice(sessionContext.Device).DataEventEnabled;
            });
            return value;
        }

        /// <summary>
        /// DataEventEnabled property enables and disables the delivery of DataEvents.
        /// </summary>
        /// <param name="DataEventEnabled">The state of delivery of DataEvents.</param>
        public void SetDataEventEnabled(bool DataEventEnabled)
        {
            ISessionContext sessionContext = this._SelectDevice();
            this._ProcessRequest(sessionContext, () =>
            {
                // The flag goes to the device exactly as the caller sent it. The device decides
                // what enabling or disabling means for events already queued.
                this.ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
            });
            return;
        }
        #endregion Device common properties
                
        
        #region PINPad capabilty properties and log output

        /// <summary>
        /// CapDisplay property indicates the display functionality of the PIN pad.
        /// </summary>
        /// <returns>
        /// The feature Presence Display Functionality
        /// </returns>
        public UnifiedPOS.PINPad.V1_3.PINPadDisplay GetCapDisplay()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // None is the fallback only if the delegate does not run or does not assign. A real
            // None from the device comes back through the dictionary below.
            UnifiedPOS.PINPad.V1_3.PINPadDisplay value = UnifiedPOS.PINPad.V1_3.PINPadDisplay.None;
            this._ProcessRequest(sessionContext, () =>
            {
                // The dictionary is keyed on boxed enum values. Enum equality compares both the
                // type and the value, so a Microsoft.PointOfService PinPadDisplay key never
                // collides with the UnifiedPOS PINPadDisplay key of the same name, and one table
                // can hold both directions. The indexer throws KeyNotFoundException for any device
                // value that has no entry, such as a combination of flags. The unboxing cast needs
                // the entry's value to be exactly the UnifiedPOS PINPadDisplay type, or it throws
                // InvalidCastException. Entries pair members by name, not by number, for example
                // PinRestricted with PINRestricted.
                value = (UnifiedPOS.PINPad.V1_3.PINPadDisplay)PINPadServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).CapDisplay];
            });
            return value;
        }

        /// <summary>
        /// CapKeyboard property is a Boolean value that specifies if the Service Object certifies that the PIN pad incorporated a PIN entry keyboard, or 0 if it does not.  NoteIf this property is true, the PhysicalDeviceDescription includes a description of the keyboard, including number of keys and layout.
        /// </summary>
        /// <returns>
        /// The feature Presence PIN Pad Keypad
        /// </returns>
        public bool GetCapKeyboard()
        {
            ISessionContext sessionContext = this._SelectDevice();
            bool value = false;
            this._ProcessRequest(sessionContext, () =>
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapKeyboard;
            });
            return value;
        }

        /// <summary>
        /// CapLanguage property indicates the device-level language capability of the PIN pad.
        /// </summary>
        /// <returns>
        /// The feature Presence program language selecting function
        /// </returns>
        public UnifiedPOS.PINPad.V1_3.PINPadLanguage GetCapLanguage()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // None is the fallback only if the delegate does not assign. A device that reports
            // None is mapped through the table like any other value.
            UnifiedPOS.PINPad.V1_3.PINPadLanguage value = UnifiedPOS.PINPad.V1_3.PINPadLanguage.None;
            this._ProcessRequest(sessionContext, () =>
            {
                // The explicit (Enum) cast boxes the value in the same way as the implicit
                // conversion in GetCapDisplay. The same rules apply here: an unlisted value throws
                // on lookup, and the entry must hold the UnifiedPOS PINPadLanguage type for the
                // cast to work.
                value = (UnifiedPOS.PINPad.V1_3.PINPadLanguage)PINPadServiceProviderBehaviorCore.Convert[(Enum)(this.ConcretizationDevice(sessionContext.Device).CapLanguage)];
            });
            return value;
        }

        /// <summary>
        /// CapMACCalculation property is a Boolean value that specifies if the Service Object certifies that the device has the support for MAC calculation (CalculateMAC Method) as per the MACData property, or 0 if it does not.
        /// </summary>
        /// <returns>
        /// The feature Presence MAC calculation function
        /// </returns>
        public bool GetCapMACCalculation()
        {
            ISessionContext sessionContext = this._SelectDevice();
            bool value = false;
            this._ProcessRequest(sessionContext, () =>
            {
                // The library names this property CapMacCalculation and the contract names it
                // CapMACCalculation; only the casing differs, and the value passes through
                // unchanged.
                value = this.ConcretizationDevice(sessionContext.Device).CapMacCalculation;
            });
            return value;
        }

        /// <summary>
        ///  CapTone property is a Boolean value that specifies if the Service Object certifies that the PIN pad supports a tone generator, or 0 if it does not.
        /// </summary>
        /// <returns>
        /// The feature Presence Tone Generator
        /// </returns>
        public bool GetCapTone()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // False is returned if the delegate does not assign value.
            bool value = false;
            this._ProcessRequest(sessionContext, () =>
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapTone;
            });
            return value;
        }

        /// <summary>
        /// AccountNumber property is used either as input by the application to specify the account number, or by the device to indicate the account number entered. The account number is used for display, maintenance, or AccountOnCard purposes, depending on the configuration of the device. If the AccountNumber is passed, it must consist only of the decimal digits ("0"-"9").
        /// </summary>
        /// <returns>
        /// A string.
        /// </returns>
        public string GetAccountNumber()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // Null is the fallback if the delegate does not assign. Callers should be ready for
            // null here as well as for whatever string the device holds.
            string value = null;
            this._ProcessRequest(sessionContext, () =>
            {
                value = this.ConcretizationDevice(sessionContext.Device).AccountNumber;
            });
            return value;
        }

        /// <summary>
        /// AccountNumber property is used either as input by the application to specify the account number, or by the device to indicate the account number entered.
        /// </summary>
        /// <param name="AccountNumber">The account number.</param>
        public void SetAccountNumber(string AccountNumber)
        {
            ISessionContext sessionContext = this._SelectDevice();
            this._ProcessRequest(sessionContext, () =>
            {
                // No digit check is made here. The string is forwarded exactly as given, including
                // null or empty, so how non-digit input is handled depends on the device property.
                this.ConcretizationDevice(sessionContext.Device).AccountNumber = AccountNumber;
            });
            return;
        }

        /// <summary>
        /// When the DEC message PINPadSystem = "JDebit2" was sent to the PIN pad, it returns the additional security information that was returned by the online device.
        /// </summary>
        /// <returns>
        /// The additional security information that was returned by the online device.
        /// </returns>
        public string GetAdditionalSecurityInformation()
        {
            ISessionContext sessionContext = this._SelectDevice();
            string value = null;
            this._ProcessRequest(sessionContext, () =>
            {
                // The text is passed through as the device holds it, with no parsing or trimming.
                // It depends on the PIN pad system in use, so it may be null or empty for other
                // systems.
                value = this.ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
            });
            return value;
        }

        /// <summary>
        /// Amount is a decimal that specifies the transaction amount. This property is used for display purposes only to show account information and is not used for calculations of any fees and discounts.  The PIN pad optionally displays this information.
        /// </summary>
        /// <returns>
        /// The transaction amount.
        /// </returns>
        public decimal GetAmount()
        {
            ISessionContext sessionContext = this._SelectDevice();
            // Zero is the fallback if the delegate does not assign. Because the type is decimal,
            // the amount is not rounded as it would be with a binary floating type.
            decimal value = 0;
            this._ProcessRequest(sessionContext, () =>
            {
                // The amount is copied from the device with no scaling or rounding, so a device
                // value of 12.50 reaches the caller as 12.50.
                value = this.ConcretizationDevice(sessionContext.Device).Amount;
            });
            return value;
        }
        #endregion PINPad capabilty properties and log output
#endregion PINPad member
    }
}
