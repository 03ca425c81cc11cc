/*
 * Declares the WCF service contract through which a consumer drives a UnifiedPOS image scanner,
 * from session setup through capture, statistics, firmware and events. Each UnifiedPOS property
 * appears as a Get operation, plus a Set operation when it is writable, and each UnifiedPOS method
 * appears as one operation. All but three operations take a ConsumerID string first, so the
 * service can tell callers apart on every request. Dispatch uses the explicit Action on each
 * operation, while the request wrapper element still takes the C# method name, so renaming a
 * method changes its messages. Every operation declares UposException as its one fault, under a
 * single shared fault Action, so the fault Action alone does not show which operation failed.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.ImageScanner.V1_3;

namespace UnifiedPOS.ImageScanner.V1_3
{
	/// <summary>
	/// WCF service contract of the image scanner: the operations the provider core implements, each
	/// with the contract namespace plus the operation name as its Action and UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/")]
	public interface ImageScanner
	{
		/// <summary>
		/// Read-only, with no setter in this contract, so a consumer lowers the count only
		/// indirectly, by taking delivered input or by calling ClearInput.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Each writable property is split into a Get and a Set operation like this pair, so
		/// reading a value back after a Set costs a second round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS input rules, queued data is delivered only while this is true, and the
		/// service clears it after each data event, so a consumer sets it to true again for each
		/// next item.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Reads the flag only; whether the device is enabled at this moment is read separately
		/// through GetDeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// With true, the device disables itself after one input, so SetDeviceEnabled(true) is
		/// needed again before each further capture.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// The Cap operations from here through GetCapVideoData are read-only capabilities with no
		/// Set counterparts; by name, this one tells whether SetAimMode can have any effect.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapAim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapAimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapAim(
			string ConsumerID);

		/// <summary>
		/// Together with GetCapImageData and GetCapVideoData, this tells which kinds of output the
		/// scanner can produce, which a consumer checks before choosing a mode through
		/// SetImageMode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapDecodeData(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS makes StartSession and StopSession illegal when this capability is false, so
		/// check it before calling them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapHostTriggered", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapHostTriggeredResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapHostTriggered(
			string ConsumerID);

		/// <summary>
		/// By name, this pairs with SetIlluminateMode, which carries no capability check of its own
		/// in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapIlluminate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapIlluminateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapIlluminate(
			string ConsumerID);

		/// <summary>
		/// Read alongside GetCapDecodeData and GetCapVideoData before a mode is chosen.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapImageData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapImageDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapImageData(
			string ConsumerID);

		/// <summary>
		/// When this returns false, a consumer has no reason to call SetImageQuality.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapImageQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapImageQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapImageQuality(
			string ConsumerID);

		/// <summary>
		/// By name, this gates the video settings: GetVideoCount, SetVideoCount, GetVideoRate and
		/// SetVideoRate.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapVideoData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapVideoDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapVideoData(
			string ConsumerID);

		/// <summary>
		/// AimMode is a plain bool rather than an enum, so only on and off can be expressed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetAimMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetAimModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetAimMode(
			string ConsumerID);

		/// <summary>
		/// Returns nothing to confirm the new mode; a caller that needs the value it actually took
		/// calls GetAimMode, and a refused value comes back as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetAimMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetAimModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetAimMode(
			string ConsumerID,
			bool AimMode);

		/// <summary>
		/// The frame comes back as one byte array, which DataContractSerializer writes as base64
		/// text, so it grows by about a third on the wire; a 300,000-byte frame becomes about
		/// 400,000 characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFrameData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFrameDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		byte[] GetFrameData(
			string ConsumerID);

		/// <summary>
		/// FrameType says how to read the bytes from GetFrameData; the two values come from
		/// separate requests rather than from one combined result.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFrameType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFrameTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		FrameType GetFrameType(
			string ConsumerID);

		/// <summary>
		/// A read-write bool pair like AimMode, with GetCapIlluminate as its capability.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetIlluminateMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetIlluminateModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetIlluminateMode(
			string ConsumerID);

		/// <summary>
		/// Can be set independently of AimMode; each setting is its own request and fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetIlluminateMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetIlluminateModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetIlluminateMode(
			string ConsumerID,
			bool IlluminateMode);

		/// <summary>
		/// Returns the same ImageMode type that SetImageMode takes, so a value read here can be
		/// sent back unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		ImageMode GetImageMode(
			string ConsumerID);

		/// <summary>
		/// Choose only a mode whose capability GetCapDecodeData, GetCapImageData or GetCapVideoData
		/// reports; anything else is for the service to reject with a UposException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetImageMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetImageModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetImageMode(
			string ConsumerID,
			ImageMode ImageMode);

		/// <summary>
		/// Reads back the quality last accepted, in the same ImageQuality type that SetImageQuality
		/// takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		ImageQuality GetImageQuality(
			string ConsumerID);

		/// <summary>
		/// Meaningful only when GetCapImageQuality returns true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetImageQuality", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetImageQualityResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetImageQuality(
			string ConsumerID,
			ImageQuality ImageQuality);

		/// <summary>
		/// Both video properties are plain ints, and the contract sets no range, so checking a
		/// value such as a negative count is left to the service.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetVideoCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetVideoCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetVideoCount(
			string ConsumerID);

		/// <summary>
		/// Sends the count alone; no other property changes in the same request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetVideoCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetVideoCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetVideoCount(
			string ConsumerID,
			int VideoCount);

		/// <summary>
		/// The rate's unit is not fixed by this contract; read it back to see what the service
		/// accepted.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetVideoRate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetVideoRateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetVideoRate(
			string ConsumerID);

		/// <summary>
		/// Like SetVideoCount, any range check happens in the service, and failures come back as a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetVideoRate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetVideoRateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetVideoRate(
			string ConsumerID,
			int VideoRate);

		/// <summary>
		/// Under UnifiedPOS, when this reports None, PowerNotify cannot be enabled and power state
		/// changes are not reported.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, RetrieveStatistics needs this capability to be true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, ResetStatistics and UpdateStatistics need this capability to be true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Holds the text of the latest CheckHealth, so read it after CheckHealth returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Reports whether this ConsumerID holds the exclusive claim taken by Claim.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Reads the current enabled state, which AutoDisable can turn off after an input without a
		/// SetDeviceEnabled call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS requires a successful Claim before a device like this can be enabled; without
		/// it, the call faults.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// While FreezeEvents is true, UnifiedPOS holds events back instead of delivering them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Setting it to false releases held events, which then reach PollForUPOSEvent or the event
		/// endpoint.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Returns the PowerNotification enum rather than a bool, matching what SetPowerNotify
		/// takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// UnifiedPOS allows this only while the device is disabled and only if
		/// GetCapPowerReporting is not None.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Under UnifiedPOS, this reflects the real power condition only while PowerNotify is
		/// enabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns the ControlState of the device as the service sees it for this consumer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Check this before calling CompareFirmwareVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Check this before calling UpdateFirmware.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// The description, version and name operations that follow are read-only, each answered in
		/// one request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// UposVersion carries the version as structured data, so a consumer compares its fields
		/// instead of parsing a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Describes the service rather than the physical device, which
		/// GetPhysicalDeviceDescription covers.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returned in the same UposVersion type as GetDeviceControlVersion, so the two can be
		/// compared directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// A free-text string; the contract gives it no fixed format.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// A free-text string, like the description, with no fixed format in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Gives how many bits encode each pixel: at 8 bits each pixel is one byte, while at 1 bit
		/// eight pixels share a byte.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetBitsPerPixel", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetBitsPerPixelResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetBitsPerPixel(
			string ConsumerID);

		/// <summary>
		/// A plain int, with no unit or range fixed by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetImageHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetImageHeight(
			string ConsumerID);

		/// <summary>
		/// Takes a PropertyNameList and returns nothing, and the contract has no matching getter,
		/// so the list set here cannot be read back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// One of the three operations without a ConsumerID, so a caller can ask for it without
		/// identifying itself; the form of the returned string is left open.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// The first call for a consumer; EndpointAddress is a plain string, and the
		/// HardTotalsEvents contract in this document shows the provider calling such an endpoint
		/// for each event, as an alternative to polling.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Follows OpenSession for the same ConsumerID; UnifiedPOS then expects Claim and
		/// SetDeviceEnabled before any input arrives.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// Undoes OpenDevice; call it before CloseSession so that the reverse of the opening order
		/// is kept.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// The last call for a consumer; the ConsumerID should not be used after it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Under UnifiedPOS, this drops all queued input, so GetDataCount returns 0 afterwards.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Resets the properties that hold the last input, such as those read by GetFrameData and
		/// GetFrameType, without touching queued input.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Unlike OpenSession, this starts capture on an open device; GetCapHostTriggered must be
		/// true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/StartSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/StartSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void StartSession(
			string ConsumerID);

		/// <summary>
		/// Ends a capture begun with StartSession, and like it takes only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/StopSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/StopSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void StopSession(
			string ConsumerID);

		/// <summary>
		/// The level chooses how deep the test goes; its outcome is read through
		/// GetCheckHealthText, since this operation returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// UnifiedPOS takes Timeout in milliseconds, with -1 meaning wait without limit; if the
		/// claim cannot be taken in time, the call faults.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Data and Obj go in as plain parameters and come back in the DirectIOData result, because
		/// WCF returns one value here instead of using ref parameters; Command, Data and Obj mean
		/// what the service defines.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// UnifiedPOS disables the device when it is released, so after a later Claim,
		/// SetDeviceEnabled must be called again.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The StatisticList names the statistics to reset; this needs GetCapUpdateStatistics to be
		/// true.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The request names the statistics in a StatisticList, but the result comes back as a
		/// single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Writes the statistics given in the StatisticList, under the same capability as
		/// ResetStatistics.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// FirmwareFileName travels as a string, so any file it names is looked up where the
		/// service runs, not on the consumer's machine.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Takes the same kind of file name as CompareFirmwareVersion, so comparing first shows
		/// whether an update is needed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Needs no ConsumerID, so a caller can check the protocol version before opening a
		/// session.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// The polling route for events: each call returns an ImageScannerEvent, which the consumer
		/// answers through SetEventResponse.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		ImageScannerEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Its ReplyAction follows the same rule as every other operation, name plus "Response",
		/// which gives SetEventResponseResponse; clients match on that exact string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			ImageScannerEventResponse Response);

		/// <summary>
		/// The parameter names here are lowercase, and WCF uses parameter names as message element
		/// names, so renaming them to match the others would change the wire format.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// The same lowercase element names apply to both parameters of this setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// An int with no unit stated in the contract; the consumer reads it to learn how long an
		/// idle session may last.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Carries only the ConsumerID and returns nothing, so its whole effect lies in the
		/// service's session state for that consumer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID and returns a string, so it can be called before a consumer has an
		/// identifier for the other operations.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ImageScanner/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
