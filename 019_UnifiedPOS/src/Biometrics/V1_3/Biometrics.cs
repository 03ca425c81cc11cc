/*
 * Declares the Biometrics device operations as a WCF request-reply service contract, with each
 * readable or writable value split into separate Get and Set operations, since a service contract
 * carries methods only. Apart from GenerateConsumerID, GetEncryptedClaimedConsumerID and
 * GetWSPOSVersion, every operation takes a consumer ID string first. Each operation declares the
 * same UposException fault, so a provider error reaches a WCF client as a FaultException of
 * UposException instead of a generic fault. No operation is one-way, so void operations still send
 * back a reply, and the caller waits for it or for the fault. Enum arguments travel by member name
 * and must be declared members.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.Biometrics.V1_3
{
	/// <summary>
	/// WCF service contract of the Biometrics: every operation the provider core implements. The
	/// Action and ReplyAction URIs are the SOAP routing keys of each operation.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/")]
	public interface Biometrics
	{
		/// <summary>
		/// Returns nothing, so no record comes back in this reply; the operations here that return
		/// a single BiometricsInformationRecord are GetBIR and ProcessPrematchData. Payload is a
		/// byte array, which DataContractSerializer writes as base64 text, where every 3 bytes
		/// become 4 characters, so a 3000-byte payload is sent as 4000 characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/BeginEnrollCapture", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/BeginEnrollCaptureResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void BeginEnrollCapture(
			string ConsumerID,
			BiometricsInformationRecord ReferenceBIR,
			byte[] Payload);

		/// <summary>
		/// Unlike BeginEnrollCapture it takes no reference record and no payload, only the consumer
		/// ID, and its empty reply carries no verification result; the result type here comes back
		/// only from Verify and VerifyMatch.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/BeginVerifyCapture", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/BeginVerifyCaptureResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void BeginVerifyCapture(
			string ConsumerID);

		/// <summary>
		/// Level must be one of the three declared HealthCheckLevel members, because an undeclared
		/// value fails to serialize on the client before the request leaves. The reply is empty;
		/// GetCheckHealthText is the operation here that returns health text as a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a bare int whose unit the contract does not fix. The reply carries no value,
		/// so a failed claim can surface only as the declared UposException fault, and GetClaimed
		/// reads the claimed flag back afterwards.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Takes only the consumer ID and returns nothing, so the caller learns of success only by
		/// the empty reply arriving without a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// A separate operation from ClearInput with the same shape: consumer ID in, empty reply
		/// out, and failure reported only through the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// Device and session are closed by two distinct operations, CloseDevice and CloseSession,
		/// mirroring OpenDevice and OpenSession; each takes only the consumer ID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// No operation in this contract sets IsInitiating or IsTerminating, so WCF fixes no call
		/// order between this and CloseDevice; any order rule must be checked by the provider and
		/// reported as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// FirmwareFileName is a plain string, the same kind of argument UpdateFirmware takes. The
		/// reply is a CompareFirmwareResult sent by member name, and a name the client cannot map
		/// to one of its five members fails to deserialize.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Obj is typed object, so DataContractSerializer can send it only when its runtime type is
		/// known to the contract, such as a primitive or a type registered as known; any other type
		/// fails to serialize. Command and Data are plain ints passed through, and the answer
		/// returns as DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Takes only the consumer ID and returns nothing; no capture data comes back in its reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/EndCapture", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/EndCaptureResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void EndCapture(
			string ConsumerID);

		/// <summary>
		/// Takes no arguments and returns a string, so it can be called before the caller holds any
		/// consumer ID, unlike nearly every other operation here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns the selected algorithm as a plain int, the same type SetAlgorithm takes; the
		/// choices come from GetAlgorithmList as an AlgorithmList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAlgorithm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAlgorithmResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetAlgorithm(
			string ConsumerID);

		/// <summary>
		/// Returns an AlgorithmList collection, while GetAlgorithm and SetAlgorithm exchange a
		/// single int; nothing in the contract ties that int to a position in this list.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAlgorithmList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAlgorithmListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		AlgorithmList GetAlgorithmList(
			string ConsumerID);

		/// <summary>
		/// Reads the bool that SetAutoDisable writes; like every getter here it is a full
		/// request-reply round trip, not a cached property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// One of the two operations returning a single BiometricsInformationRecord;
		/// BeginEnrollCapture, BeginVerifyCapture and EndCapture return nothing, so no record
		/// arrives in their replies.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetBIR", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetBIRResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		BiometricsInformationRecord GetBIR(
			string ConsumerID);

		/// <summary>
		/// The parameter here is named consumerID in lower case; WCF uses parameter names as
		/// message element names, so callers built from this contract send that spelling, and
		/// renaming it changes the wire contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		/// <summary>
		/// The GetCap operations from here on mostly return bool; GetCapPowerReporting returns
		/// PowerReporting, and GetCapSensorColor, GetCapSensorOrientation and GetCapSensorType
		/// return int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Returns PowerReporting by member name; an unset value on the provider reads None, which
		/// is 0.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// Returns a bool; ProcessPrematchData is the operation here that takes prematch data, as a
		/// second BiometricsInformationRecord beside the sample.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapPrematchData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapPrematchDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapPrematchData(
			string ConsumerID);

		/// <summary>
		/// Returns a bool; GetRawSensorData is the operation here that returns raw bytes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapRawSensorData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapRawSensorDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapRawSensorData(
			string ConsumerID);

		/// <summary>
		/// Returns a bool read apart from GetRealTimeDataEnabled, which returns the switch that
		/// SetRealTimeDataEnabled writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapRealTimeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapRealTimeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapRealTimeData(
			string ConsumerID);

		/// <summary>
		/// Returns a plain int, not the SensorColor enum that GetSensorColor returns, so its value
		/// is not checked against SensorColor's members when serialized.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetCapSensorColor(
			string ConsumerID);

		/// <summary>
		/// Same pattern as GetCapSensorColor: an int here, while GetSensorOrientation and
		/// SetSensorOrientation use the SensorOrientation enum.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorOrientation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorOrientationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetCapSensorOrientation(
			string ConsumerID);

		/// <summary>
		/// An int, while GetSensorType and SetSensorType use the SensorType enum; a value outside
		/// that enum travels here without a serialization error.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapSensorTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetCapSensorType(
			string ConsumerID);

		/// <summary>
		/// Returns a bool; RetrieveStatistics, ResetStatistics and UpdateStatistics all take a
		/// StatisticList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		/// <summary>
		/// Returns a bool; the AdaptBIR flag of Verify and VerifyMatch is the only other
		/// adaptation-related parameter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapTemplateAdaptation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapTemplateAdaptationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapTemplateAdaptation(
			string ConsumerID);

		/// <summary>
		/// Returns a bool; UpdateFirmware and CompareFirmwareVersion each take a firmware file name
		/// string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// Returns a bool, a separate flag from GetCapStatisticsReporting, read in its own round
		/// trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Returns a string; CheckHealth itself returns nothing, so this is the operation here that
		/// yields health text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// Returns a bool the caller can check after Claim, whose own reply carries no value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Returns an int; nothing in the contract bounds its range.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Reads the bool that SetDataEventEnabled writes, as a separate request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Returns a free-form string; unlike the version operations, which return UposVersion, it
		/// has no structure.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns a UposVersion data contract, the same type GetDeviceServiceVersion and
		/// GetWSPOSVersion return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// Reads the bool that SetDeviceEnabled writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Returns a string like GetDeviceControlDescription, but as a separate operation with its
		/// own action.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, the type shared by all three version operations here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// Takes no consumer ID at all and returns a string; with GenerateConsumerID and
		/// GetWSPOSVersion it is one of three operations callable without one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Reads the bool that SetFreezeEvents writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// Returns a free-form string; only the consumer ID is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns a string, separate from GetPhysicalDeviceDescription.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Returns PowerNotification by member name; an unset value is 0 and reads Disabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Returns PowerState, one of five declared members, sent by name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// Returns an int whose unit the contract leaves open; KeepAlive, which sends only the
		/// consumer ID, is the operation named for keeping the session alive.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Returns a byte array sent as base64 text, so a 120000-byte reply travels as 160000
		/// characters, and large sensor frames make large replies.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetRawSensorData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetRawSensorDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		byte[] GetRawSensorData(
			string ConsumerID);

		/// <summary>
		/// Reads the bool that SetRealTimeDataEnabled writes, distinct from the GetCapRealTimeData
		/// flag.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		bool GetRealTimeDataEnabled(
			string ConsumerID);

		/// <summary>
		/// Returns an int, not an enum, so any value passes serialization.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorBPP", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorBPPResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetSensorBPP(
			string ConsumerID);

		/// <summary>
		/// Returns the SensorColor enum, which SetSensorColor takes back; GetCapSensorColor gives
		/// the related capability as an int instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		SensorColor GetSensorColor(
			string ConsumerID);

		/// <summary>
		/// Returns an int; the width comes from GetSensorWidth, a separate call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetSensorHeight(
			string ConsumerID);

		/// <summary>
		/// Returns the SensorOrientation enum, which SetSensorOrientation takes back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorOrientation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorOrientationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		SensorOrientation GetSensorOrientation(
			string ConsumerID);

		/// <summary>
		/// Returns the SensorType enum, which SetSensorType takes back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		SensorType GetSensorType(
			string ConsumerID);

		/// <summary>
		/// Returns an int; with GetSensorHeight and GetSensorBPP these are the three plain int
		/// sensor measures here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetSensorWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		int GetSensorWidth(
			string ConsumerID);

		/// <summary>
		/// Returns ControlState by member name; Closed is 0, so a reply of Closed is also what an
		/// unset state reads as.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// Takes no arguments, so it can be called without a consumer ID; it returns UposVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Unlike IdentifyMatch it takes a Timeout int instead of a SampleBIR, so the caller
		/// supplies no sample. MaxFARRequested and MaxFRRRequested are int limits on false accepts
		/// and false rejects, FARPrecedence is a bool choosing between them, ReferenceBIRPopulation
		/// is the list of records, and the reply is an IdentifyList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/Identify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/IdentifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		IdentifyList Identify(
			string ConsumerID,
			int MaxFARRequested,
			int MaxFRRRequested,
			bool FARPrecedence,
			BiometricsInformationRecordList ReferenceBIRPopulation,
			int Timeout);

		/// <summary>
		/// Same limits, precedence flag and population as Identify, but the caller passes a
		/// SampleBIR and no Timeout; the reply is an IdentifyMatchList, a different type from the
		/// IdentifyList that Identify returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/IdentifyMatch", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/IdentifyMatchResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		IdentifyMatchList IdentifyMatch(
			string ConsumerID,
			int MaxFARRequested,
			int MaxFRRRequested,
			bool FARPrecedence,
			BiometricsInformationRecord SampleBIR,
			BiometricsInformationRecordList ReferenceBIRPopulation);

		/// <summary>
		/// Sends only the consumer ID and gets back an empty reply or a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Separate from OpenSession; the contract marks no operation as initiating, so WCF does
		/// not enforce that OpenSession runs first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// EndpointAddress is a plain string, not a typed WCF address, so the serializer does not
		/// validate it and any check of it happens on the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Returns a single BiometricsEvent per call, so a polling caller makes one round trip per
		/// event.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		BiometricsEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Takes two BiometricsInformationRecord arguments, SampleBIR and PrematchDataBIR, and
		/// returns a third record as the reply value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ProcessPrematchData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ProcessPrematchDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		BiometricsInformationRecord ProcessPrematchData(
			string ConsumerID,
			BiometricsInformationRecord SampleBIR,
			BiometricsInformationRecord PrematchDataBIR);

		/// <summary>
		/// Takes only the consumer ID; whether the claim is gone afterwards can be read with
		/// GetClaimed.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// A StatisticList goes in and nothing comes back, so the caller sees no reset values in
		/// this reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes a StatisticList but returns the statistics as one string rather than a list, so
		/// the caller must parse the text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes the same plain int that GetAlgorithm returns; the contract does not restrict it to
		/// entries of GetAlgorithmList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetAlgorithm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetAlgorithmResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetAlgorithm(
			string ConsumerID,
			int Algorithm);

		/// <summary>
		/// Writes the bool that GetAutoDisable reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// Both parameters are lower case here, consumerID and binaryConversion; since WCF names
		/// message parts after parameters, these spellings are part of the wire contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// Writes the bool that GetDataEventEnabled reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Writes the bool that GetDeviceEnabled reads; since the reply is empty, a failure returns
		/// only as the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// The parameter is named list in lower case, which becomes its message element name; it
		/// carries a PropertyNameList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// Sends a BiometricsEventResponse data contract and returns nothing; it is the only
		/// operation here that takes that type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			BiometricsEventResponse Response);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotify must be a declared PowerNotification member; for example
		/// (PowerNotification)5 has no EnumMember and fails to serialize on the client, so the call
		/// never reaches the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Writes the bool that GetRealTimeDataEnabled reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetRealTimeDataEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetRealTimeDataEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetRealTimeDataEnabled(
			string ConsumerID,
			bool RealTimeDataEnabled);

		/// <summary>
		/// The parameter shares its name, SensorColor, with its type, which C# allows, and the
		/// message element is named SensorColor too.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorColor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorColorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetSensorColor(
			string ConsumerID,
			SensorColor SensorColor);

		/// <summary>
		/// Takes a SensorOrientation member; an undeclared enum value fails to serialize before
		/// sending.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorOrientation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorOrientationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetSensorOrientation(
			string ConsumerID,
			SensorOrientation SensorOrientation);

		/// <summary>
		/// Takes a SensorType member, while GetCapSensorType reports the related capability as an
		/// int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/SetSensorTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void SetSensorType(
			string ConsumerID,
			SensorType SensorType);

		/// <summary>
		/// FirmwareFileName is a plain string, as in CompareFirmwareVersion; the empty reply means
		/// any failure comes back only as the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Sends a StatisticList and returns nothing; GetCapUpdateStatistics is the related
		/// capability flag.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Unlike VerifyMatch it takes a Timeout instead of a SampleBIR. Both take the same FAR and
		/// FRR limits, FARPrecedence, one ReferenceBIR and the AdaptBIR bool, and both reply with
		/// BiometricsVerifyResult.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/Verify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/VerifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		BiometricsVerifyResult Verify(
			string ConsumerID,
			int MaxFARRequested,
			int MaxFRRRequested,
			bool FARPrecedence,
			BiometricsInformationRecord ReferenceBIR,
			bool AdaptBIR,
			int Timeout);

		/// <summary>
		/// Takes the SampleBIR from the caller together with one ReferenceBIR, so unlike Verify it
		/// has no Timeout; its reply type, BiometricsVerifyResult, is shared with Verify.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/VerifyMatch", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/VerifyMatchResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/Biometrics/UposException", Name = "UposException")]
		BiometricsVerifyResult VerifyMatch(
			string ConsumerID,
			int MaxFARRequested,
			int MaxFRRRequested,
			bool FARPrecedence,
			BiometricsInformationRecord SampleBIR,
			BiometricsInformationRecord ReferenceBIR,
			bool AdaptBIR);
	}
}
