/*
 * Declares the WCF service contract of a tone indicator provider as one interface. Each operation
 * carries its own SOAP Action and ReplyAction under the ToneIndicator namespace and declares
 * UposException as a typed fault with a shared fault Action. All but three operations take the
 * caller's ConsumerID first, and property reads and writes appear as separate Get and Set
 * operations. Enum arguments and results are DataContract values that move by member name. No
 * operation is one-way, so even void calls wait for a reply and can return a fault.
 */
namespace UnifiedPOS.ToneIndicator.V1_3 {
    /// <summary>
    /// Service contract of the ToneIndicator provider: the operations its core implements, plus
    /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive of the common base.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/")]
    public interface ToneIndicator {
        /// <summary>
        /// Returns the async flag as a bool; the declared fault means a provider error arrives as a
        /// typed FaultException of UposException rather than a generic fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetAsyncMode(string ConsumerID);
        
        /// <summary>
        /// Writes the value GetAsyncMode reads; the empty reply is still awaited, so a rejected
        /// value comes back as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetAsyncMode(string ConsumerID, bool AsyncMode);
        
        /// <summary>
        /// Bool capability read; none of the Cap reads here has a Set counterpart, and each takes
        /// only ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapPitch", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapPitchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapPitch(string ConsumerID);
        
        /// <summary>
        /// The Action differs from GetCapPitch's only in its last path segment, and WCF dispatches
        /// on the exact string, so a typo leaves the request without a matching operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapVolume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapVolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapVolume(string ConsumerID);
        
        /// <summary>
        /// Bool capability read paired by name with GetMelodyType and SetMelodyType; nothing in the
        /// contract makes those calls depend on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapMelody", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapMelodyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapMelody(string ConsumerID);
        
        /// <summary>
        /// Returns the stored wait as an int; the contract sets no range or unit for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetInterToneWait", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetInterToneWaitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetInterToneWait(string ConsumerID);
        
        /// <summary>
        /// The parameter name InterToneWait becomes the XML element name in the request, so
        /// renaming it changes the message even if the type stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetInterToneWait", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetInterToneWaitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetInterToneWait(string ConsumerID, int InterToneWait);
        
        /// <summary>
        /// Returns a plain int, not an enum, so the contract itself does not list the valid melody
        /// types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetMelodyType", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetMelodyTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetMelodyType(string ConsumerID);
        
        /// <summary>
        /// Writes the int GetMelodyType reads; an unsupported value can only come back through the
        /// declared UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetMelodyType", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetMelodyTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetMelodyType(string ConsumerID, int MelodyType);
        
        /// <summary>
        /// Int melody volume, kept apart from Tone1Volume and Tone2Volume, which each have their
        /// own Get and Set pair.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetMelodyVolume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetMelodyVolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetMelodyVolume(string ConsumerID);
        
        /// <summary>
        /// Counterpart of GetMelodyVolume; the value crosses as a plain int, and the contract adds
        /// no check for negative or oversized input.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetMelodyVolume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetMelodyVolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetMelodyVolume(string ConsumerID, int MelodyVolume);
        
        /// <summary>
        /// Read-only int: unlike most int properties here it has no Set operation, so consumers can
        /// only observe it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetOutputID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetOutputIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetOutputID(string ConsumerID);
        
        /// <summary>
        /// First of the Tone1 reads (Duration, Pitch, Volume), each an int with a matching Set; the
        /// Tone2 group below repeats the same shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1Duration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1DurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone1Duration(string ConsumerID);
        
        /// <summary>
        /// Each Set here is its own request, so changing duration, pitch and volume together takes
        /// three round trips.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1Duration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1DurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone1Duration(string ConsumerID, int Tone1Duration);
        
        /// <summary>
        /// Int pitch for tone 1; GetCapPitch is the contract's bool for pitch support, but nothing
        /// here ties the two together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1Pitch", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1PitchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone1Pitch(string ConsumerID);
        
        /// <summary>
        /// The reply is empty, so a caller who needs the stored value afterwards must follow with
        /// GetTone1Pitch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1Pitch", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1PitchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone1Pitch(string ConsumerID, int Tone1Pitch);
        
        /// <summary>
        /// Int volume for tone 1, separate from GetMelodyVolume; the contract applies no range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1Volume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone1VolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone1Volume(string ConsumerID);
        
        /// <summary>
        /// An out-of-range volume can come back only as the declared fault, since the reply
        /// otherwise has no body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1Volume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone1VolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone1Volume(string ConsumerID, int Tone1Volume);
        
        /// <summary>
        /// The Tone2 operations mirror Tone1 exactly, differing only in the 1 or 2 inside each name
        /// and Action string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2Duration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2DurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone2Duration(string ConsumerID);
        
        /// <summary>
        /// Swapping a Tone1 and Tone2 Action string here would route the duration to the other
        /// tone's handler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2Duration", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2DurationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone2Duration(string ConsumerID, int Tone2Duration);
        
        /// <summary>
        /// Int pitch for tone 2, with the same shape as GetTone1Pitch.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2Pitch", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2PitchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone2Pitch(string ConsumerID);
        
        /// <summary>
        /// The new value travels in a request element named Tone2Pitch, taken from the parameter
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2Pitch", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2PitchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone2Pitch(string ConsumerID, int Tone2Pitch);
        
        /// <summary>
        /// Like every Get here it takes only ConsumerID, so that string is the only per-caller
        /// input the provider receives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2Volume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetTone2VolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetTone2Volume(string ConsumerID);
        
        /// <summary>
        /// Last of the tone property writes; the volume crosses as the element Tone2Volume.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2Volume", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetTone2VolumeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetTone2Volume(string ConsumerID, int Tone2Volume);
        
        /// <summary>
        /// Returns a PowerReporting value instead of a bool; it is the only Cap read here that does
        /// not return bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        /// <summary>
        /// Bool capability read; the three statistics operations below take a StatisticList and are
        /// not gated on this flag by the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// Separate from GetCapStatisticsReporting, so a provider can report one capability true
        /// and the other false.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// Returns a string and takes no level argument, so nothing in the contract links it to one
        /// particular CheckHealth call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// Bool with no setter; the contract offers Claim and Release for changing the claim.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        /// <summary>
        /// Reads the enabled flag that SetDeviceEnabled writes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// A single bool named DeviceEnabled covers both enabling and disabling, so there is no
        /// separate enable or disable call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        /// <summary>
        /// Reads the bool that SetFreezeEvents writes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// As with every Set here, the reply has no body, so success shows only as the absence of a
        /// fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// Returns PowerNotification rather than a bool, so the value crosses as the member name
        /// Disabled or Enabled.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// A name outside PowerNotification fails deserialization before the operation body runs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.PowerNotification PowerNotify);
        
        /// <summary>
        /// Read-only PowerState; default(PowerState) is Off, so an unset consumer-side variable
        /// reads as Off, not Unknown.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// Returns ControlState with no matching Set; default(ControlState) is Busy, the first
        /// member.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// Bool capability read, paired by name with CompareFirmwareVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// Bool capability read, paired by name with UpdateFirmware and reported apart from the
        /// compare flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// Returns a description string; the version for the same layer comes from
        /// GetDeviceControlVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        /// <summary>
        /// Returns a UposVersion rather than a string, as GetDeviceServiceVersion and
        /// GetWSPOSVersion also do.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        /// <summary>
        /// String description of the service layer, paired with GetDeviceServiceVersion.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        /// <summary>
        /// UposVersion of the service layer; unlike GetWSPOSVersion it needs a ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// String read describing the physical device, alongside GetPhysicalDeviceName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        /// <summary>
        /// String read; none of the description or name reads here has a Set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// Takes no ConsumerID, one of the three operations here without one, so the contract lets
        /// a caller invoke it without holding an ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// Besides ConsumerID it takes EndpointAddress as a plain string, not a typed endpoint, so
        /// the contract does not check its form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// Takes only ConsumerID; the interface itself sets no call order between this and
        /// OpenSession.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// Reverse of OpenDevice, also keyed only by ConsumerID; ending the session is the separate
        /// CloseSession call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// Counterpart of OpenSession; it takes no endpoint address, so the ConsumerID alone names
        /// the session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// Takes only ConsumerID and returns nothing, so a failure reaches the consumer only
        /// through the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ClearOutput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ClearOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void ClearOutput(string ConsumerID);
        
        /// <summary>
        /// Takes NumberOfCycles and InterSoundWait as ints; pitch, volume and duration are not
        /// parameters here and are exposed only through the Tone1 and Tone2 Set operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/Sound", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SoundResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void Sound(string ConsumerID, int NumberOfCycles, int InterSoundWait);
        
        /// <summary>
        /// Unlike Sound, it takes no cycle count or wait; only ConsumerID goes across.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SoundImmediate", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SoundImmediateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SoundImmediate(string ConsumerID);
        
        /// <summary>
        /// Takes a HealthCheckLevel sent by name (External, Interactive or Internal) and returns
        /// nothing; GetCheckHealthText is the contract's string read for health text.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel Level);
        
        /// <summary>
        /// Timeout is a bare int; the contract attaches no unit or range to it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Obj is typed object, so its runtime type must be known to the data contract serializer,
        /// or the request cannot be serialized; the reply is DirectIOData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// Counterpart of Claim; it has no timeout parameter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// Takes a StatisticList and returns nothing; RetrieveStatistics and UpdateStatistics
        /// accept the same type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// The only one of the three statistics operations that returns a result, a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Returns nothing; whether updating is supported is reported separately by
        /// GetCapUpdateStatistics.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// Takes a firmware file name and returns CompareFirmwareResult;
        /// default(CompareFirmwareResult) is Different, the first member, not Unknown.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes the same FirmwareFileName parameter as CompareFirmwareVersion but returns nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes no arguments, so the contract lets it be called before any ConsumerID exists; it
        /// returns the same UposVersion type as the device version reads.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// Returns a ToneIndicatorEvent, giving consumers a way to pull events over the same
        /// request-reply channel as every other call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent PollForUPOSEvent(string ConsumerID);
        
        /// <summary>
        /// Sends a ToneIndicatorEventResponse with the ConsumerID; it is the only operation here
        /// that takes that type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEventResponse Response);
        
        /// <summary>
        /// The parameter is named consumerID in lower camel case, unlike the ConsumerID used
        /// elsewhere; WCF takes the request element name from the parameter name, so this message
        /// carries consumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        /// <summary>
        /// consumerID and binaryConversion are also element names on the wire, so renaming them to
        /// match the rest would change the message a client must send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        /// <summary>
        /// Returns a string and takes no arguments, so it needs no existing ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// Returns an int with no unit stated in the contract; KeepAlive below is the separate call
        /// taking the same ConsumerID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// Void but request-reply like every operation here, so a failed KeepAlive reaches the
        /// caller as a fault or a communication exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.ToneIndicator.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/ToneIndicator/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
