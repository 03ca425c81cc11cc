/*
 * Forwards every PINPad method and property of the UPOS-style interface to a device object that
 * ConcretizationDevice resolves from the Device of CurrentSessionContext. Most public members
 * first call a state guard: CheckEnabled for PIN pad work and some capabilities, CheckOpened for
 * common properties, CheckClaimed for DeviceEnabled and CheckReleased for the PowerNotify setter.
 * Enum values cross between the two type systems by a lookup in the Convert indexer followed by a
 * cast. Strings and track bytes are passed through ea or eb together with the session's IsLegacySO
 * and CodePageConversion flags. The override region hooks open, claim, disable and dispose into
 * the same session and device.
 */
using System;
using System.Collections.Generic;
using Microsoft.PointOfService;
using System.Globalization;
using System.Reflection;
using UnifiedPOS.PINPad.V1_3;
using TorteRo.Common;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore
                       : ServiceProviderBehavior, PINPad, IDisposable
    {

        #region update point for each UPOS device

        #region Method

        /// <summary>
        /// Reads the session context once, so the device and any flags used later in the call all
        /// come from the same session.
        /// </summary>
        public void BeginEftTransaction(int TransactionHost)
        {
            CheckEnabled();
            // The int host code is mapped through the Convert indexer and cast to the device-side
            // PinPadSystem; the raw TransactionHost is still passed as well, so the device
            // receives both forms.
            PinPadSystem posForNetPinPadSystem = (PinPadSystem)Convert[TransactionHost];
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .BeginEftTransaction(posForNetPinPadSystem,
                                         TransactionHost);
            }
        }

        /// <summary>
        /// The MAC is computed on a transformed copy: InMsg goes through ea using the session's
        /// legacy and code page flags before the device sees it, and the device result goes through
        /// eb before it is returned.
        /// </summary>
        public string ComputeMac(string InMsg)
        {
            CheckEnabled();
            // This null is always replaced by the result of eb, so the caller gets whatever eb
            // returns for the device output.
            string value = null;
            ISessionContext sessionContext = CurrentSessionContext;
            {
                string InMsg2 = ea(sessionContext.IsLegacySO,
                                   sessionContext.CodePageConversion, InMsg);
                value = ConcretizationDevice(sessionContext.Device)
                    .ComputeMac(InMsg2);
                value = eb(sessionContext.IsLegacySO,
                           sessionContext.CodePageConversion, value);
            }

            return value;
        }

        /// <summary>
        /// Plain forward to the device after the enabled guard; nothing is cached here, so any
        /// input the device clears is cleared only there.
        /// </summary>
        public void ClearInput()
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .ClearInput();
            }
        }

        /// <summary>
        /// Like ClearInput, this is a direct forward with no local state to reset.
        /// </summary>
        public void ClearInputProperties()
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .ClearInputProperties();
            }
        }

        /// <summary>
        /// Only enables PIN entry on the device; reading PinEntryEnabled afterwards asks the device
        /// again rather than a local flag.
        /// </summary>
        public void EnablePinEntry()
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .EnablePinEntry();
            }
        }

        /// <summary>
        /// The completion code is looked up in Convert and cast to the device-side
        /// EftTransactionCompletion; a value the indexer cannot map never reaches the device.
        /// </summary>
        public void EndEftTransaction(EFTTransactionCompletion CompletionCode)
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .EndEftTransaction((EftTransactionCompletion)
                                       Convert[CompletionCode]);
            }
        }

        /// <summary>
        /// Unlike ComputeMac, KeyNum and Key go to the device unchanged, with no ea step applied to
        /// the key string.
        /// </summary>
        public void UpdateKey(int KeyNum, string Key)
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .UpdateKey(KeyNum, Key);
            }
        }

        /// <summary>
        /// Message is passed as-is, without the ea step that ComputeMac applies to its input.
        /// </summary>
        public void VerifyMac(string Message)
        {
            CheckEnabled();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                    .VerifyMac(Message);
            }
        }

        #endregion
        #region Property

        /// <summary>
        /// Amount is a straight decimal passthrough in both directions; no rounding or range check
        /// happens in this class.
        /// </summary>
        public decimal Amount
        {
            get
            {
                CheckEnabled();
                decimal value = 0;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .Amount;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Amount = value;
                }
            }
        }

        /// <summary>
        /// Builds a fresh LanguageList on every read from the device's CultureInfo array, adding
        /// each culture's Name (for example an en-US culture adds "en-US"); an empty array yields
        /// an empty list.
        /// </summary>
        public LanguageList AvailableLanguages
        {
            get
            {
                CheckEnabled();
                LanguageList value = new LanguageList();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    CultureInfo[] list = ConcretizationDevice(sessionContext.Device)
                        .AvailableLanguagesList;
                    foreach (CultureInfo lang in list)
                    {
                        value.Add(lang.Name);
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Each PinPadMessage from the device is stored as its underlying int, so the numbers the
        /// caller sees are the device enum's numeric values, not a Convert mapping.
        /// </summary>
        public PINPadMessageList AvailablePrompts
        {
            get
            {
                CheckEnabled();
                PINPadMessageList value = new PINPadMessageList();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    PinPadMessage[] list = ConcretizationDevice(sessionContext.Device)
                        .AvailablePromptsList;
                    foreach (PinPadMessage pm in list)
                    {
                        value.Add((int)pm);
                    }
                }

                return value;
            }

        }

        /// <summary>
        /// The encrypted PIN string is returned exactly as the device holds it, with no eb step.
        /// </summary>
        public string EncryptedPin
        {
            get
            {
                CheckEnabled();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .EncryptedPin;
                }

                return value;
            }
        }

        #region .

        /// <summary>
        /// MaximumPINLength maps onto the device's MaximumPinLength; no range check and no
        /// comparison with the minimum is made here.
        /// </summary>
        public int MaximumPINLength
        {
            get
            {
                CheckEnabled();
                int value = 0;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .MaximumPinLength;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .MaximumPinLength = value;
                }
            }
        }

        /// <summary>
        /// MerchantID maps to the device's MerchantId string in both directions without conversion.
        /// </summary>
        public string MerchantID
        {
            get
            {
                CheckEnabled();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .MerchantId;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .MerchantId = value;
                }
            }
        }

        /// <summary>
        /// As with the maximum, the value goes straight to the device; this class does not check
        /// that it stays at or below MaximumPINLength.
        /// </summary>
        public int MinimumPINLength
        {
            get
            {
                CheckEnabled();
                int value = 0;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .MinimumPinLength;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .MinimumPinLength = value;
                }
            }
        }

        /// <summary>
        /// Read-only view of the device flag that EnablePinEntry sets.
        /// </summary>
        public bool PinEntryEnabled
        {
            get
            {
                CheckEnabled();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .PinEntryEnabled;
                }

                return value;
            }
        }

        /// <summary>
        /// Prompt is cast directly between int and PinPadMessage instead of going through Convert.
        /// A C# enum cast does not check the range, so an int with no matching member is passed to
        /// the device unchanged.
        /// </summary>
        public int Prompt
        {
            get
            {
                CheckEnabled();
                int value = 0;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (int)ConcretizationDevice(sessionContext.Device)
                        .Prompt;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Prompt = (PinPadMessage)value;
                }
            }
        }

        /// <summary>
        /// Prompt language crosses the interface as a culture name string: the getter returns
        /// PromptLanguage.Name, and the setter builds a new CultureInfo from the string.
        /// </summary>
        public string PromptLanguage
        {
            get
            {
                CheckEnabled();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .PromptLanguage.Name;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    // new CultureInfo throws ArgumentNullException for a null name and can throw
                    // CultureNotFoundException for an unknown one, so a bad name fails here before
                    // the device is touched.
                    ConcretizationDevice(sessionContext.Device)
                        .PromptLanguage = new CultureInfo(value);
                }
            }
        }

        /// <summary>
        /// TerminalID maps to the device's TerminalId string unchanged in both directions.
        /// </summary>
        public string TerminalID
        {
            get
            {
                CheckEnabled();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                        .TerminalId;
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .TerminalId = value;
                }
            }
        }

        /// <summary>
        /// The getter passes the device's raw track bytes through the byte-array form of ea with
        /// the session flags. The setter hands the caller's bytes to the device unchanged, so a
        /// write followed by a read can return different bytes.
        /// </summary>
        public byte[] Track1Data
        {
            get
            {
                CheckEnabled();
                byte[] value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    byte[] data = ConcretizationDevice(sessionContext.Device)
                        .Track1Data;
                    value = ea(sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    data);
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Track1Data = value;
                }
            }
        }

        /// <summary>
        /// Same read-through-ea and write-unchanged pattern as Track1Data, applied to track 2.
        /// </summary>
        public byte[] Track2Data
        {
            get
            {
                CheckEnabled();
                byte[] value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    byte[] data = ConcretizationDevice(sessionContext.Device)
                        .Track2Data;
                    value = ea(sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    data);
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Track2Data = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as Track1Data, applied to track 3.
        /// </summary>
        public byte[] Track3Data
        {
            get
            {
                CheckEnabled();
                byte[] value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    byte[] data = ConcretizationDevice(sessionContext.Device)
                        .Track3Data;
                    value = ea(sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    data);
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                     ConcretizationDevice(sessionContext.Device)
                        .Track3Data = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as Track1Data, applied to track 4.
        /// </summary>
        public byte[] Track4Data
        {
            get
            {
                CheckEnabled();
                byte[] value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    byte[] data = ConcretizationDevice(sessionContext.Device)
                        .Track4Data;
                    value = ea(sessionContext.IsLegacySO,
                                    sessionContext.CodePageConversion,
                                    data);
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .Track4Data = value;
                }
            }
        }

        /// <summary>
        /// Transaction type is translated in both directions through Convert; the initial Balance
        /// value is only a placeholder that the device lookup always overwrites.
        /// </summary>
        public EFTTransactionType TransactionType
        {
            get
            {
                CheckEnabled();
                EFTTransactionType value = EFTTransactionType.Balance;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (EFTTransactionType)
                       Convert[ConcretizationDevice(sessionContext.Device)
                                .TransactionType];
                }

                return value;
            }
            set
            {
                CheckEnabled();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                        .TransactionType = (EftTransactionType)
                                           Convert[value];
                }
            }
        }

        #endregion

        #endregion


        /// <summary>
        /// Capability read under CheckEnabled, not CheckOpened like the later capability
        /// properties; the device value is mapped through Convert, and the Any placeholder is
        /// always overwritten.
        /// </summary>
        public PowerReporting CapPowerReporting
        {
            get
            {
                CheckEnabled();
                PowerReporting value = PowerReporting.Any;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (PowerReporting)
                        Convert[ConcretizationDevice(sessionContext.Device)
                                .CapPowerReporting];
                }

                return value;
            }
        }

        /// <summary>
        /// Device flag returned unchanged, guarded by CheckEnabled.
        /// </summary>
        public bool CapStatisticsReporting
        {
            get
            {
                CheckEnabled();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                                .CapStatisticsReporting;
                }

                return value;
            }
        }
        /// <summary>
        /// Device flag returned unchanged, also under CheckEnabled.
        /// </summary>
        public bool CapUpdateStatistics
        {
            get
            {
                CheckEnabled();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                                .CapUpdateStatistics;
                }

                return value;
            }
        }

        /// <summary>
        /// The empty-string starting value is always overwritten by the device's text, so the
        /// caller never sees it.
        /// </summary>
        public string CheckHealthText
        {
            get
            {
                CheckEnabled();
                string value = "";
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .CheckHealthText;

                }

                return value;
            }
        }

        /// <summary>
        /// Claimed needs only CheckOpened, so it can be read before a claim exists.
        /// </summary>
        public bool Claimed
        {
            get
            {
                CheckOpened();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                                .Claimed;
                }
                return value;
            }
        }

        /// <summary>
        /// Reading and writing enable state require CheckClaimed rather than CheckEnabled, since
        /// enabling is what the other members' guard relies on.
        /// </summary>
        public bool DeviceEnabled
        {
            get
            {
                CheckClaimed();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .DeviceEnabled;
                }
                return value;
            }
            set
            {
                CheckClaimed();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                                .DeviceEnabled = value;
                }
                // Runs only after the device setter returns, so if the device rejects the change,
                // CallDeviceEnabled is never called with the new value.
                CallDeviceEnabled(value);
            }
        }

        /// <summary>
        /// FreezeEvents reads and writes the device flag under CheckOpened only.
        /// </summary>
        public bool FreezeEvents
        {
            get
            {
                CheckOpened();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                                    .FreezeEvents;
                }
                return value;
            }
            set
            {
                CheckOpened();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    ConcretizationDevice(sessionContext.Device)
                                .FreezeEvents = value;
                }
            }
        }

        /// <summary>
        /// Both directions go through Convert. The getter needs only CheckOpened, but the setter
        /// runs CheckReleased instead, so reads and writes are guarded differently.
        /// </summary>
        public PowerNotification PowerNotify
        {
            get
            {
                CheckOpened();
                PowerNotification value = PowerNotification.Enabled;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (PowerNotification)Convert[
                            ConcretizationDevice(sessionContext.Device)
                            .PowerNotify];
                }
                return value;
            }
            set
            {
                CheckReleased();
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    // The cast names Microsoft.PointOfService.PowerNotification in full, so the
                    // device-side enum is the target type of the converted value.
                    ConcretizationDevice(sessionContext.Device)
                            .PowerNotify = (Microsoft.PointOfService.
                                            PowerNotification)Convert[value];
                }
            }
        }

        /// <summary>
        /// The device power state is mapped through Convert; the Online starting value is always
        /// replaced.
        /// </summary>
        public PowerState PowerState
        {
            get
            {
                CheckOpened();
                PowerState value = PowerState.Online;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (PowerState)
                            Convert[ConcretizationDevice(sessionContext.Device)
                                    .PowerState];
                }
                return value;
            }
        }

        /// <summary>
        /// The device control state is translated through Convert; the Closed starting value is
        /// only a placeholder.
        /// </summary>
        public ControlState State
        {
            get
            {
                CheckOpened();
                ControlState value = ControlState.Closed;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = (ControlState)
                          Convert[ConcretizationDevice(sessionContext.Device)
                                  .State];
                }
                return value;
            }
        }


        /// <summary>
        /// Firmware capability flag read from the device under CheckOpened.
        /// </summary>
        public bool CapCompareFirmwareVersion 
        {
            get
            {
                CheckOpened();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .CapCompareFirmwareVersion;
                }
                return value;
            }
        }

        /// <summary>
        /// Firmware update capability read from the device without conversion.
        /// </summary>
        public bool CapUpdateFirmware
        {
            get
            {
                CheckOpened();
                bool value = false;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .CapUpdateFirmware;
                }
                return value;
            }
        }
        /// <summary>
        /// Description string taken directly from the device object.
        /// </summary>
        public string ServiceObjectDescription
        {
            get
            {
                CheckOpened();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .ServiceObjectDescription;
                }
                return value;
            }
        }
        /// <summary>
        /// Returns the device's System.Version object itself, not a formatted string.
        /// </summary>
        public Version ServiceObjectVersion
        {
            get
            {
                CheckOpened();
                Version value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .ServiceObjectVersion;
                }
                return value;
            }
        }
        /// <summary>
        /// Device description returned as the device reports it.
        /// </summary>
        public string DeviceDescription
        {
            get
            {
                CheckOpened();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .DeviceDescription;
                }
                return value;
            }
        }

        /// <summary>
        /// Device name returned as the device reports it.
        /// </summary>
        public string DeviceName
        {
            get
            {
                CheckOpened();
                string value = null;
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    value = ConcretizationDevice(sessionContext.Device)
                            .DeviceName;
                }
                return value;
            }
        }

        /// <summary>
        /// The health-check level is mapped through Convert and cast explicitly to the
        /// Microsoft.PointOfService HealthCheckLevel before the device runs the check.
        /// </summary>
        public void CheckHealth(HealthCheckLevel Level)
        {
            CheckOpened();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                ConcretizationDevice(sessionContext.Device)
                        .CheckHealth((Microsoft.PointOfService.HealthCheckLevel)
                                     Convert[Level]);
            }
        }

        /// <summary>
        /// Always throws PosControlException with ErrorCode.NoExist, before any state check;
        /// Command, Data and Object are never read.
        /// </summary>
        public void DirectIO(int Command, int[] Data, string[] Object)
        {
            throw new PosControlException("Not surported DirectIO.",
                                          ErrorCode.NoExist);
        }
        /// <summary>
        /// Checks each requested name with Type.GetProperty on the runtime type of the device,
        /// which matches public properties by exact, case-sensitive name. Names that pass are
        /// stored in the session's EventRequestProperties. Example: {"Amount","Foo"} adds "Amount",
        /// then finds no "Foo", clears the list to null and throws ArgumentException.
        /// </summary>
        public void SetPropertyNumberList(PropertyNameList list)
        {
            CheckOpened();
            ISessionContext sessionContext = CurrentSessionContext;
            {
                Type devType = ConcretizationDevice(sessionContext.Device)
                               .GetType();
                // A new empty list replaces any earlier selection before validation starts, so the
                // earlier selection is lost even if this call throws. An empty input leaves an
                // empty list rather than null.
                sessionContext.EventRequestProperties =
                    new List<string>() as IList<string>;
                PropertyInfo propInfo;
                foreach (string prop in list)
                {
                    propInfo = devType.GetProperty(prop);
                    if (propInfo == null)
                    {
                        sessionContext.EventRequestProperties = null;
                        throw new ArgumentException(
                            "Device does not have the specified property:" +
                            prop);
                    }

                    // Names are added in input order with no duplicate check, so a repeated name
                    // appears twice.
                    sessionContext.EventRequestProperties.Add(prop);
                }
            }
        }

        // internal

        internal void DisposeDevice(ISessionContext sessionContext)
        {
            // The claim is disposed through DeviceInformation first; DisableDevice then sets the
            // device's DeviceEnabled to false for the same session.
            DeviceInformation.DisposeClaim(sessionContext);
            DisableDevice(sessionContext);
        }
        #endregion


        #region overide area


        /// <summary>
        /// base.PosCommon is cast with as; if it is not this PosCommon type, posCommon is null and
        /// the Open call throws NullReferenceException.
        /// </summary>
        protected override void OpenOverride()
        {
            PosCommon posCommon = base.PosCommon as PosCommon;

            posCommon.Open();
        }

        /// <summary>
        /// claimTime and the object type are not used. The base ClaimedConsumerId is set from id
        /// only when the device already reports Claimed; otherwise it is left as it was.
        /// </summary>
        protected override void ClaimOverride(int claimTime,
            ServiceObjectType serviceSpecificObjectType)
        {
            ISessionContext sessionContext = CurrentSessionContext;
            {
                if (ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    base.ClaimedConsumerId = id;
                }
            }
        }

        /// <summary>
        /// Writes DeviceEnabled on the device directly, bypassing CheckClaimed and the
        /// CallDeviceEnabled step of the public setter.
        /// </summary>
        protected override void DisableDevice(ISessionContext sessionContext)
        {
            ConcretizationDevice(sessionContext.Device).DeviceEnabled = false;
        }

        /// <summary>
        /// Hands callers the device object itself with no state guard, so calls made through it
        /// skip the guards and conversions in this class.
        /// </summary>
        public Microsoft.PointOfService.PosCommon getUnderlyingDeviceObject()
        {
            ISessionContext sessionContext = CurrentSessionContext;
            {
                return ConcretizationDevice(sessionContext.Device);
            }
        }

        /// <summary>
        /// Device cleanup happens only when disposing is true; when disposing is false, nothing is
        /// released here.
        /// </summary>
        protected override void DisposeOverride(bool disposing)
        {
            if (disposing)
            {
                ISessionContext sessionContext = CurrentSessionContext;
                {
                    DisposeDevice(sessionContext);
                }
            }
        }

        /// <summary>
        /// Empty body: requestId is ignored and cancelling has no effect on the device.
        /// </summary>
        protected override void CancelOverride(int requestId)
        {
        }

        #endregion
    }
}
