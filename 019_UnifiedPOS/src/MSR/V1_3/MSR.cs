/*
 * Declares the SOAP operations of a UnifiedPOS magnetic stripe reader service as one WCF
 * request-reply contract. UnifiedPOS properties appear as Get and Set operations and methods as
 * operations of their own. GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion
 * take no ConsumerID; every other operation takes it as its first parameter. PollForUPOSEvent
 * returns an MSREvent, and OpenSession hands the provider an endpoint address. All operations
 * declare the same UposException fault with one shared fault Action, so any call may end in that
 * fault instead of a result.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.MSR.V1_3
{
	/// <summary>
	/// WCF service contract of the MSR: every operation the provider core implements. The Action
	/// and ReplyAction URIs are the SOAP routing keys of each operation.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MSR/")]
	public interface MSR
	{
		/// <summary>
		/// AuthenticateDevice and DeauthenticateDevice send a byte array, which
		/// DataContractSerializer writes as base64 text, so 300 raw bytes become 400 characters.
		/// WCF dispatches on the Action URI. However, the operation Name defaults to the method
		/// name, and parameter names become element names in the request body. Renaming the method,
		/// ConsumerID or Response therefore changes the wire format even though the Action strings
		/// are unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/AuthenticateDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/AuthenticateDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void AuthenticateDevice(
			string ConsumerID,
			byte[] Response);

		/// <summary>
		/// Even a void operation here is request-reply: the caller blocks until the provider
		/// replies, and any error comes back as a UposException fault rather than a return value.
		/// No health result travels in this reply; GetCheckHealthText is the contract's operation
		/// that returns text named for a health check.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a bare int whose unit the contract does not state. Whatever wait the provider
		/// performs, the client proxy's binding send timeout still bounds the call, so a Claim with
		/// a long Timeout can end in a client-side TimeoutException first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// ClearInput and ClearInputProperties send only the ConsumerID and return nothing, so the
		/// request itself names no particular input to clear.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// CloseDevice and CloseSession are separate operations, like OpenDevice and OpenSession,
		/// and the contract itself imposes no order between any of them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Only the FirmwareFileName string is sent; the file's bytes are not part of the message,
		/// so the name must make sense where the provider runs. UpdateFirmware takes its file the
		/// same way. The result comes back as a CompareFirmwareResult value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/DeauthenticateDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/DeauthenticateDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void DeauthenticateDevice(
			string ConsumerID,
			byte[] Response);

		/// <summary>
		/// Obj is declared as object, so the serializer writes the runtime type of the value and
		/// can only do so for primitives or known types; any other type makes the call fail during
		/// serialization. Parameters are passed by value, with no ref or out, so any changed Data
		/// or Obj reaches the caller only through the returned DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// One of the three operations without a ConsumerID parameter. Its string result is the
		/// kind of value the other operations take as their first argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GenerateConsumerID();

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAccountNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAccountNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetAccountNumber(
			string ConsumerID);

		/// <summary>
		/// Returned arrays are rebuilt from base64 in the reply, so each call gives the caller a
		/// fresh array, and changing it has no effect on the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAdditionalSecurityInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetAdditionalSecurityInformation(
			string ConsumerID);

		/// <summary>
		/// Each property becomes a Get operation and, where the contract has one, a Set operation,
		/// each with its own Action. GetAutoDisable and SetAutoDisable are two independent round
		/// trips with nothing in the contract linking them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// BinaryConversion, DataEncryptionAlgorithm and CapDataEncryption travel as plain ints, so
		/// the serializer passes any number, even one the device does not define. An enum-typed
		/// value, by contrast, fails to serialize if its number has no named member.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapCardAuthentication", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapCardAuthenticationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetCapCardAuthentication(
			string ConsumerID);

		/// <summary>
		/// Capability queries such as GetCapCompareFirmwareVersion and GetCapUpdateFirmware are
		/// separate from the operations they describe. Nothing in the contract requires calling
		/// them before CompareFirmwareVersion or UpdateFirmware, so a caller that wants to check
		/// first pays an extra request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapDataEncryption", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapDataEncryptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetCapDataEncryption(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapDeviceAuthentication", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapDeviceAuthenticationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		DeviceAuthenticationLevel GetCapDeviceAuthentication(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapISO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapISOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapISO(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapJISOne", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapJISOneResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapJISOne(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapJISTwo", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapJISTwoResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapJISTwo(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapTrackDataMasking", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapTrackDataMaskingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapTrackDataMasking(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapTransmitSentinels", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapTransmitSentinelsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapTransmitSentinels(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapWritableTracks", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCapWritableTracksResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		MSRTracks GetCapWritableTracks(
			string ConsumerID);

		/// <summary>
		/// GetCardAuthenticationData and GetCardAuthenticationDataLength are separate requests, so
		/// the contract ties no length to a particular array. If the data changes between the two
		/// calls they can disagree, and the Length of the returned array is what the caller
		/// actually holds.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardAuthenticationData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardAuthenticationDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetCardAuthenticationData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardAuthenticationDataLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardAuthenticationDataLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetCardAuthenticationDataLength(
			string ConsumerID);

		/// <summary>
		/// Card properties are also reachable by name: RetrieveCardProperty sends a property name
		/// as a string and gets the value back as a string, whatever the property's own type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardPropertyList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardPropertyListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		CardPropertyList GetCardPropertyList(
			string ConsumerID);

		/// <summary>
		/// GetCardType returns a single string while GetCardTypeList returns a CardTypeList.
		/// GetWriteCardType and SetWriteCardType also use plain strings, so the serializer does no
		/// checking of card type names.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetCardType(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardTypeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCardTypeListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		CardTypeList GetCardTypeList(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataEncryptionAlgorithm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataEncryptionAlgorithmResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetDataEncryptionAlgorithm(
			string ConsumerID);

		/// <summary>
		/// SetDataEventEnabled, SetDeviceEnabled, SetFreezeEvents and the other boolean setters
		/// send a bool written as true or false. The reply to a void setter carries no value, so
		/// reading the state back needs the matching Get call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetDecodeData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceAuthenticated", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceAuthenticatedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetDeviceAuthenticated(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceAuthenticationProtocol", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceAuthenticationProtocolResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		DeviceAuthenticationProtocol GetDeviceAuthenticationProtocol(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetEncodingMaxLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetEncodingMaxLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetEncodingMaxLength(
			string ConsumerID);

		/// <summary>
		/// Like GenerateConsumerID and GetWSPOSVersion, this request carries no caller ID at all
		/// and returns a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetErrorReportingType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetErrorReportingTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		MSRErrorReporting GetErrorReportingType(
			string ConsumerID);

		/// <summary>
		/// The expiration date is a string, not a DateTime, so the serializer does no date parsing
		/// or time-zone conversion; the provider's text arrives unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetExpirationDate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetExpirationDateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetExpirationDate(
			string ConsumerID);

		/// <summary>
		/// First name, middle initial, surname, suffix, title and service code each need their own
		/// round trip, so reading all of them costs six requests.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetFirstName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetFirstNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetFirstName(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetMiddleInitial", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetMiddleInitialResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetMiddleInitial(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetParseDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetParseDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetParseDecodeData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// The session timeout is a bare int whose unit the contract does not state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetServiceCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetServiceCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetServiceCode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetSuffix", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetSuffixResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetSuffix(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetSurname", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetSurnameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetSurname(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTitle", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTitleResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetTitle(
			string ConsumerID);

		/// <summary>
		/// Each track has its own data operation. Tracks 1 to 4 each also have encrypted data and
		/// an encrypted length, and only tracks 1 and 2 have discretionary data. Reading every
		/// track costs one request per array, since no operation returns them together.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack1Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1DiscretionaryData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1DiscretionaryDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack1DiscretionaryData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1EncryptedData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1EncryptedDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack1EncryptedData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1EncryptedDataLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack1EncryptedDataLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetTrack1EncryptedDataLength(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack2Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2DiscretionaryData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2DiscretionaryDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack2DiscretionaryData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2EncryptedData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2EncryptedDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack2EncryptedData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2EncryptedDataLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack2EncryptedDataLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetTrack2EncryptedDataLength(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack3Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3EncryptedData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3EncryptedDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack3EncryptedData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3EncryptedDataLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack3EncryptedDataLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetTrack3EncryptedDataLength(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack4Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4EncryptedData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4EncryptedDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] GetTrack4EncryptedData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4EncryptedDataLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTrack4EncryptedDataLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		int GetTrack4EncryptedDataLength(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTracksToRead", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTracksToReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		MSRTracks GetTracksToRead(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTracksToWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTracksToWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		MSRTracks GetTracksToWrite(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTransmitSentinels", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetTransmitSentinelsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		bool GetTransmitSentinels(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetWriteCardType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/GetWriteCardTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string GetWriteCardType(
			string ConsumerID);

		/// <summary>
		/// KeepAlive takes only the ConsumerID and returns nothing, so its only observable outcome
		/// is a normal reply or a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// The request names no device; only the ConsumerID is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// EndpointAddress is a plain string rather than a WCF EndpointAddress, so no URI checking
		/// happens during serialization. A malformed address arrives unchanged, and any failure
		/// shows up only where the provider uses it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Each call returns a single MSREvent, so a consumer polling for events must call
		/// repeatedly, and each call is a full round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		MSREvent PollForUPOSEvent(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics all send a StatisticList, and
		/// only RetrieveStatistics returns anything, as a string. The list is sent by value and is
		/// not updated in place, so retrieved statistics reach the caller only through that
		/// returned text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveCardProperty", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveCardPropertyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string RetrieveCardProperty(
			string ConsumerID,
			string Name);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveDeviceAuthenticationData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveDeviceAuthenticationDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		byte[] RetrieveDeviceAuthenticationData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDataEncryptionAlgorithm", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDataEncryptionAlgorithmResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetDataEncryptionAlgorithm(
			string ConsumerID,
			int DataEncryptionAlgorithm);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetDecodeData(
			string ConsumerID,
			bool DecodeData);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetErrorReportingType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetErrorReportingTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetErrorReportingType(
			string ConsumerID,
			MSRErrorReporting ErrorReportingType);

		/// <summary>
		/// The parameter is named list, and WCF uses parameter names as element names in the
		/// request body. This message therefore carries a list element, while the other setters
		/// carry elements named after their property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// The event response is set in a request of its own. Unlike ErrorEvent in the MICREvents
		/// callback contract, which returns its ErrorResponse in the reply, nothing here ties this
		/// value to a particular event.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			MSREventResponse EventResponse);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetParseDecodeData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetParseDecodeDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetParseDecodeData(
			string ConsumerID,
			bool ParseDecodeData);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTracksToRead", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTracksToReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetTracksToRead(
			string ConsumerID,
			MSRTracks TracksToRead);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTracksToWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTracksToWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetTracksToWrite(
			string ConsumerID,
			MSRTracks TracksToWrite);

		/// <summary>
		/// GetCapTransmitSentinels and SetTransmitSentinels are independent operations; the
		/// contract does not prevent SetTransmitSentinels from being sent whatever the capability
		/// reports.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTransmitSentinels", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetTransmitSentinelsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetTransmitSentinels(
			string ConsumerID,
			bool TransmitSentinels);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetWriteCardType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/SetWriteCardTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void SetWriteCardType(
			string ConsumerID,
			string WriteCardType);

		/// <summary>
		/// Returns nothing but is request-reply, so the caller's call lasts until the provider
		/// replies and stays bounded by the client binding's send timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Key and KeyName are both strings, so key material travels as text in the SOAP body, and
		/// any binary key must be encoded into a string by the caller.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateKey", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateKeyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void UpdateKey(
			string ConsumerID,
			string Key,
			string KeyName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// One request carries all four track arrays together with Timeout, whereas reading needs a
		/// request per track. Each array is base64-encoded, so four 100-byte tracks put 4 × 136
		/// characters into the body. Timeout has no stated unit and is again bounded by the
		/// client's send timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/WriteTracks", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MSR/WriteTracksResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MSR/UposException", Name = "UposException")]
		void WriteTracks(
			string ConsumerID,
			byte[] Track1Data,
			byte[] Track2Data,
			byte[] Track3Data,
			byte[] Track4Data,
			int Timeout);
	}
}
