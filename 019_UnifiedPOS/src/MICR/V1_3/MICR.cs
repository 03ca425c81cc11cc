/*
 * Declares the MICR service as one WCF contract made only of request-reply operations, each
 * answered under its Action name plus the suffix Response, so even void operations send back an
 * empty reply. All but three operations take the caller's consumer id first, so every call names
 * the consumer it acts for. Device properties appear as Get/Set pairs, while operations such as
 * Claim, DirectIO and the statistics calls carry their arguments in the request. The contract sets
 * no SessionMode and marks no operation as initiating or terminating, so it does not enforce the
 * order OpenSession, OpenDevice, Claim, SetDeviceEnabled and their undoing calls; that order rests
 * on the implementation.
 */
using System;
using System.ServiceModel;
using UnifiedPOS.MICR.V1_3;

namespace UnifiedPOS.MICR.V1_3
{
	/// <summary>
	/// WCF service contract of the MICR: the operations the provider core implements, each
	/// with the contract namespace plus the operation name as its Action and UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MICR/")]
	public interface MICR
	{
		/// <summary>
		/// Returns a bare int. A service that throws a typed FaultException carrying UposException
		/// sends the fault under the shared UposException action, and a WCF client receives it as
		/// the same typed exception, with the detail object in its Detail property.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// The setter takes the new value as its second parameter and returns nothing. AutoDisable,
		/// DeviceEnabled, FreezeEvents, PowerNotify and BinaryConversion are read and written
		/// through the same Get/Set shape.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// The account number comes back as a string, as do the amount, bank, EPC, raw data, serial
		/// and transit values read below. Leading zeros therefore survive, and a consumer that
		/// needs the amount as a number must parse it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAccountNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAccountNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetAccountNumber(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetAmount(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetBankNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetBankNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetBankNumber(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapValidationDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapValidationDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetCapValidationDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCheckType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCheckTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		CheckType GetCheckType(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCountryCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCountryCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		CountryCode GetCountryCode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetEPC", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetEPCResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetEPC(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetRawData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetRawDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetRawData(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetSerialNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetSerialNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetSerialNumber(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetTransitNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetTransitNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetTransitNumber(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// The two statistics capability reads relate to ResetStatistics, RetrieveStatistics and
		/// UpdateStatistics further down; each read is its own round trip, so checking a capability
		/// before a call costs one extra request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// GetClaimed has no setter counterpart; claiming and releasing go through Claim and
		/// Release.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// Like every setter here, SetDeviceEnabled returns nothing, so a client learns of a
		/// rejected value only through a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotify is read and written as a PowerNotification value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// GetPowerState and GetState below have no Set counterpart in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Control and service versions come back as UposVersion values, the same type
		/// GetWSPOSVersion returns without needing a consumer id.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// This parameter is named list. Because WCF uses parameter names as the request's element
		/// names, its element is list while the first one is ConsumerID, and renaming a parameter
		/// changes the message a client must send.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// Takes no consumer id, so the answer cannot depend on who asks; it returns a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// EndpointAddress is a plain string, not a WCF EndpointAddress object, so the service
		/// receives the address as text and has to parse it before using it as an address.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// ClearInputProperties has the same shape as ClearInput, a consumer id in and nothing out;
		/// the two differ only in Action, so a client selects one purely by operation name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// BeginInsertion and BeginRemoval take an int timeout and return nothing, while
		/// EndInsertion and EndRemoval take no timeout. The Begin call therefore carries the only
		/// timeout each pair has.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// CheckHealth returns nothing, so apart from a fault the call itself reports no outcome;
		/// the HealthCheckLevel argument selects the kind of check.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// The contract gives the Claim timeout only as an int, with no unit or special values
		/// defined.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Sends Command, Data and Obj and gets a DirectIOData back. Obj is declared object, so the
		/// serializer writes its runtime type with the value and rejects types it does not know.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// All three statistics operations take the same StatisticList type. Only
		/// RetrieveStatistics returns anything, and it returns a single string rather than a list.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Only the firmware file name travels in the request, not the file's contents, so the name
		/// must resolve where the service runs. CompareFirmwareVersion answers with a
		/// CompareFirmwareResult; UpdateFirmware answers with nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Like GenerateConsumerID, GetWSPOSVersion takes no arguments, so it can be called before
		/// the caller holds a consumer id.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// PollForUPOSEvent returns one MICREvent per call, and SetEventResponse carries a
		/// MICREventResponse back. Within this contract they are the only event operations, since
		/// the ServiceContract names no CallbackContract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		MICREvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// The reply action ends in ResponseResponse because the operation name already ends in
		/// Response and the suffix is added unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			MICREventResponse Response);

		/// <summary>
		/// These two name their parameters consumerID and binaryConversion, and WCF takes element
		/// names from parameter names. Their request elements therefore differ in case from the
		/// ConsumerID of the other operations, and since XML names are case-sensitive a client must
		/// match them exactly; BinaryConversion itself is a bare int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// The session timeout is returned as a bare int with no unit given in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// KeepAlive takes only the consumer id and returns nothing; a reply without a fault is its
		/// whole result.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Takes no arguments and returns a string, the same type every ConsumerID parameter above
		/// expects.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/MICR/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/MICR/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
