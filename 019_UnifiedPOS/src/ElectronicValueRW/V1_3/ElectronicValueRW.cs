/*
 * Declares the WCF service contract a client uses to reach an ElectronicValueRW device service
 * over SOAP. Each method is a request-reply operation whose Action is the contract namespace plus
 * the method name, and whose ReplyAction adds "Response" to that. Every operation except
 * GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion takes a string ConsumerID
 * as its first argument, so a caller passes that string on each request. Properties are split into
 * Get and Set operations that share a value type. Many device actions either take a SequenceNumber
 * and Timeout and return nothing, or take Data and Obj and return a result object. Every operation
 * declares a UposException fault sent under one shared fault Action.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.ElectronicValueRW.V1_3
{
	/// <summary>
	/// WCF service contract of the ElectronicValueRW: every operation the provider core implements.
	/// The Action and ReplyAction URIs are the SOAP routing keys of each operation.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/")]
	public interface ElectronicValueRW
	{
		/// <summary>
		/// No parameter in this contract is ref or out, so anything the service hands back must
		/// travel inside the returned AccessDataData. An Obj holding a type that the
		/// DataContractSerializer does not know as a known type cannot be serialized, and the call
		/// fails.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AccessData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AccessDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		AccessDataData AccessData(
			string ConsumerID,
			int DataType,
			int Data,
			object Obj);

		/// <summary>
		/// Takes a TransactionLogType between the SequenceNumber and Timeout pair used by the value
		/// operations. It returns nothing, so a problem reaches the caller only as a UposException
		/// fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AccessLog", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AccessLogResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void AccessLog(
			string ConsumerID,
			int SequenceNumber,
			TransactionLogType Type,
			int Timeout);

		/// <summary>
		/// Returns its own ActivateEVServiceData wrapper. ActivateService, by contrast, returns the
		/// EVRWResult type that UpdateKey also uses.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ActivateEVService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ActivateEVServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		ActivateEVServiceData ActivateEVService(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// Has the same ConsumerID, Data and Obj shape as ActivateEVService, but its reply type is
		/// EVRWResult. Changing that type also changes what UpdateKey returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ActivateService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ActivateServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		EVRWResult ActivateService(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// One of the void operations that take a SequenceNumber and a Timeout. The contract sets
		/// no unit or range for either int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AddValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/AddValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void AddValue(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes a BeginDetectionType and a Timeout. EndDetection carries neither and takes only
		/// the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/BeginDetection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/BeginDetectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void BeginDetection(
			string ConsumerID,
			BeginDetectionType Type,
			int Timeout);

		/// <summary>
		/// Has a Timeout but, unlike BeginDetection, no type argument. EndRemoval, like
		/// EndDetection, takes only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Has the same SequenceNumber and Timeout shape as AddValue and SubtractValue. The reply
		/// carries no data, so a normal return says only that no fault was raised.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CancelValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CancelValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CancelValue(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes nothing but the ConsumerID. The operation is request-reply rather than one-way, so
		/// the client still blocks until the service answers or faults.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CaptureCard", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CaptureCardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CaptureCard(
			string ConsumerID);

		/// <summary>
		/// The reply is empty, so any text about the check can come back only through a separate
		/// call such as GetCheckHealthText. The HealthCheckLevel argument is the only input apart
		/// from the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Has the same SequenceNumber and Timeout shape as RegisterServiceToMedium and
		/// UnregisterServiceToMedium.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CheckServiceRegistrationToMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CheckServiceRegistrationToMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CheckServiceRegistrationToMedium(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes a Timeout but no sequence number. GetClaimed returns a bool and Release takes only
		/// the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// ClearInput, ClearInputProperties, ClearOutput and ClearParameterInformation each take
		/// only a ConsumerID and return nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		/// <summary>
		/// Its Action URI differs from that of ClearInput only by a suffix. A typo in either
		/// attribute string would route requests to a different operation or to none.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// Shares part of its name with SetParameterInformation, which takes a Name and Value pair.
		/// This operation takes no name, so it cannot single out one entry.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearParameterInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ClearParameterInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ClearParameterInformation(
			string ConsumerID);

		/// <summary>
		/// Has the same parameters as OpenDailyEVService, and each returns its own Data type, so
		/// the two replies can change shape independently.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseDailyEVService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseDailyEVServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		CloseDailyEVServiceData CloseDailyEVService(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// CloseDevice and OpenDevice both take only the ConsumerID. Nothing in the contract stops
		/// a client from calling them out of order, so any such check has to happen in the service
		/// and come back as a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Takes only a ConsumerID, while OpenSession also takes an EndpointAddress string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// Takes a firmware file name as a plain string and returns a CompareFirmwareResult.
		/// UpdateFirmware takes the same kind of string but returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Has the same ConsumerID, Data and Obj parameters as ActivateEVService, with a separate
		/// DeactivateEVServiceData reply type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/DeactivateEVService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/DeactivateEVServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		DeactivateEVServiceData DeactivateEVService(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// Unlike the other Data and Obj operations, it takes a Command int where they take a
		/// DataType or nothing. Because no parameter is ref, the service can return a changed Data
		/// or Obj only through DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Takes only the ConsumerID, without the BeginDetectionType and Timeout that
		/// BeginDetection carries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EndDetection", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EndDetectionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void EndDetection(
			string ConsumerID);

		/// <summary>
		/// Takes only the ConsumerID, while BeginRemoval also carries a Timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		/// <summary>
		/// Returns void. GetCardServiceList is the operation whose reply is a CardServiceList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EnumerateCardServices", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/EnumerateCardServicesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void EnumerateCardServices(
			string ConsumerID);

		/// <summary>
		/// Takes no arguments and returns a string, the same type as the ConsumerID that nearly
		/// every other operation requires. It can be called without one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns a string. Under the DataContractSerializer a null string crosses the wire as a
		/// nil element, so a caller can receive null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAccountNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAccountNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetAccountNumber(
			string ConsumerID);

		/// <summary>
		/// The read side of SetAdditionalSecurityInformation. Both operations use a plain string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAdditionalSecurityInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetAdditionalSecurityInformation(
			string ConsumerID);

		/// <summary>
		/// Amounts travel as decimal, which maps to xs:decimal. A base-10 value such as 0.10
		/// therefore keeps its exact digits across the wire, as a double would not. SetAmount uses
		/// the same type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetAmount(
			string ConsumerID);

		/// <summary>
		/// Paired with SetApprovalCode; both are typed as string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetApprovalCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetApprovalCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetApprovalCode(
			string ConsumerID);

		/// <summary>
		/// A bool cannot be null, so the reply always holds true or false. SetAsyncMode writes the
		/// same type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		/// <summary>
		/// A bool read paired with SetAutoDisable. Each direction is a separate round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetAutoDisable(
			string ConsumerID);

		/// <summary>
		/// Returns decimal like GetAmount. Decimal is a value type, so a balance always comes back
		/// as a number, zero included, and never as null.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBalance", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBalanceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetBalance(
			string ConsumerID);

		/// <summary>
		/// Points also travel as decimal, as in GetPoint, SetPoint and GetSettledPoint, so a
		/// fractional point value survives the round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBalanceOfPoint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBalanceOfPointResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetBalanceOfPoint(
			string ConsumerID);

		/// <summary>
		/// Returns an int rather than an enum, so the contract puts no bound on the values that
		/// SetBinaryConversion can carry.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		/// <summary>
		/// The GetCap operations take only a ConsumerID and have no Set counterpart in this
		/// contract. Most of them return bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapActivateService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapActivateServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapActivateService(
			string ConsumerID);

		/// <summary>
		/// Capability reads sit beside the operations whose names they share, AddValue in this
		/// case, but the contract does not link them. A caller asks for each flag in its own round
		/// trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapAddValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapAddValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapAddValue(
			string ConsumerID);

		/// <summary>
		/// A bool read that shares its name with CancelValue. The contract does not require it to
		/// be called before CancelValue.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCancelValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCancelValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapCancelValue(
			string ConsumerID);

		/// <summary>
		/// Returns an int rather than a bool, so it can carry more than two states. Changing that
		/// type changes the reply message schema.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCardSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCardSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetCapCardSensor(
			string ConsumerID);

		/// <summary>
		/// Shares its name with CompareFirmwareVersion. Nothing in the contract makes the service
		/// check this flag before that operation runs.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		/// <summary>
		/// Returns int, while GetDetectionControl returns bool and SetDetectionControl takes bool.
		/// The capability and the property do not share a type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapDetectionControl", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapDetectionControlResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetCapDetectionControl(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapElectronicMoney", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapElectronicMoneyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapElectronicMoney(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapEnumerateCardServices", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapEnumerateCardServicesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapEnumerateCardServices(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapIndirectTransactionLog", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapIndirectTransactionLogResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapIndirectTransactionLog(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapLockTerminal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapLockTerminalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapLockTerminal(
			string ConsumerID);

		/// <summary>
		/// A bool read, while GetLogStatus with the same stem returns a LogState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapLogStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapLogStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapLogStatus(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapMediumID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapMediumIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapMediumID(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapMembershipCertificate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapMembershipCertificateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapMembershipCertificate(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPINDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPINDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapPINDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPoint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPointResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapPoint(
			string ConsumerID);

		/// <summary>
		/// The only GetCap operation here that returns a named type, PowerReporting. GetPowerNotify
		/// and GetPowerState use PowerNotification and PowerState instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapSubtractValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapSubtractValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapSubtractValue(
			string ConsumerID);

		/// <summary>
		/// Returns bool, while the TrainingModeState property it shares a stem with is an int on
		/// both its Get and Set.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTrainingMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTrainingModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapTrainingMode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTransaction", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTransactionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapTransaction(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTransactionLog", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapTransactionLogResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapTransactionLog(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUnlockTerminal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUnlockTerminalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapUnlockTerminal(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateKey", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateKeyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapUpdateKey(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapVoucher", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapVoucherResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapVoucher(
			string ConsumerID);

		/// <summary>
		/// The last of the GetCap group, sharing its name with WriteValue at the end of the
		/// contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapWriteValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCapWriteValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetCapWriteValue(
			string ConsumerID);

		/// <summary>
		/// Returns a CardServiceList rather than a string or array, so its shape on the wire is set
		/// by that type's data contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCardServiceList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCardServiceListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		CardServiceList GetCardServiceList(
			string ConsumerID);

		/// <summary>
		/// The string counterpart to CheckHealth, which itself returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// A bool read with no Set counterpart. Claim and Release are the operations that share its
		/// stem.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		/// <summary>
		/// Paired with SetCurrentService, both as string. GetCardServiceList and
		/// GetReaderWriterServiceList return list types instead.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCurrentService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetCurrentServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetCurrentService(
			string ConsumerID);

		/// <summary>
		/// A read-only int; there is no SetDataCount in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Paired with SetDataEventEnabled; both carry a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Returns bool, matching SetDetectionControl but not the int returned by
		/// GetCapDetectionControl.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDetectionControl", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDetectionControlResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetDetectionControl(
			string ConsumerID);

		/// <summary>
		/// Returns a DetectionState value. Unlike GetDetectionControl, it has no Set counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDetectionStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDetectionStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		DetectionState GetDetectionStatus(
			string ConsumerID);

		/// <summary>
		/// A read-only string. None of the description or name properties in this contract has a
		/// Set operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns a UposVersion, the same type that GetDeviceServiceVersion and GetWSPOSVersion
		/// return, so the three results share one shape.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		/// <summary>
		/// A bool read paired with SetDeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// A read-only string, like GetDeviceControlDescription.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, like GetDeviceControlVersion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		/// <summary>
		/// One of three operations with no ConsumerID parameter, alongside GenerateConsumerID and
		/// GetWSPOSVersion. No caller ID goes into the request.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// DateTime is a value type, so the reply always carries a date. The DataContractSerializer
		/// writes it as xs:dateTime and marks UTC, local and unspecified kinds differently, so the
		/// kind a caller gets back depends on the value the service sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetExpirationDate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetExpirationDateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		DateTime GetExpirationDate(
			string ConsumerID);

		/// <summary>
		/// A bool read paired with SetFreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// A DateTime like GetExpirationDate; neither date has a Set operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetLastUsedDate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetLastUsedDateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		DateTime GetLastUsedDate(
			string ConsumerID);

		/// <summary>
		/// Returns LogState, while GetCapLogStatus with the same stem is a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetLogStatus", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetLogStatusResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		LogState GetLogStatus(
			string ConsumerID);

		/// <summary>
		/// Paired with SetMediumID; both carry a plain string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetMediumID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetMediumIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetMediumID(
			string ConsumerID);

		/// <summary>
		/// A read-only int with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// Typed as int here and in SetPINEntry. The contract names no allowed values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPINEntry", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPINEntryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetPINEntry(
			string ConsumerID);

		/// <summary>
		/// A read-only string, like the other description reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		/// <summary>
		/// A read-only string, with no Set counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Returns decimal, the same type that SetPoint takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPoint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPointResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetPoint(
			string ConsumerID);

		/// <summary>
		/// The read side of SetPowerNotify; both use the PowerNotification type. GetPowerState, by
		/// contrast, is read-only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// Returns PowerState and has no Set operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// A read-only int. KeepAlive, which also takes only the ConsumerID, is the other
		/// session-level call here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Returns a ReaderWriterServiceList, a type of its own like CardServiceList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetReaderWriterServiceList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetReaderWriterServiceListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		ReaderWriterServiceList GetReaderWriterServiceList(
			string ConsumerID);

		/// <summary>
		/// An int like the SequenceNumber argument of the value operations, so a value read here
		/// can be passed to them without conversion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSequenceNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSequenceNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetSequenceNumber(
			string ConsumerID);

		/// <summary>
		/// A read-only int with no Set counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetServiceType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetServiceTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetServiceType(
			string ConsumerID);

		/// <summary>
		/// Returns decimal with no Set counterpart, unlike GetAmount.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSettledAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSettledAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetSettledAmount(
			string ConsumerID);

		/// <summary>
		/// Returns decimal with no Set counterpart, unlike GetPoint.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSettledPoint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetSettledPointResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		decimal GetSettledPoint(
			string ConsumerID);

		/// <summary>
		/// Returns a ControlState and takes only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// An int, paired with SetTrainingModeState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetTrainingModeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetTrainingModeStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		int GetTrainingModeState(
			string ConsumerID);

		/// <summary>
		/// Returns a string, while AccessLog, which also deals with the log by name, returns
		/// nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetTransactionLog", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetTransactionLogResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string GetTransactionLog(
			string ConsumerID);

		/// <summary>
		/// Returns the same VoucherID type that SetVoucherID takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetVoucherID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetVoucherIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		VoucherID GetVoucherID(
			string ConsumerID);

		/// <summary>
		/// Returns the same VoucherIDList type that SetVoucherIDList takes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetVoucherIDList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetVoucherIDListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		VoucherIDList GetVoucherIDList(
			string ConsumerID);

		/// <summary>
		/// Takes no ConsumerID, so a caller needs none to ask for this version.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Returns nothing. A normal return means only that the request reached the service and no
		/// fault came back.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// Paired by name with UnlockTerminal; both take only the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/LockTerminal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/LockTerminalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void LockTerminal(
			string ConsumerID);

		/// <summary>
		/// Has the same Data and Obj shape as CloseDailyEVService, with its own
		/// OpenDailyEVServiceData reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenDailyEVService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenDailyEVServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		OpenDailyEVServiceData OpenDailyEVService(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// Takes only the ConsumerID, like CloseDevice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		/// <summary>
		/// The only operation that takes an endpoint address. The address is a plain string, not a
		/// typed address, so the contract does not check its form.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// Returns an ElectronicValueRWEvent, whose reply counterpart SetEventResponse takes as an
		/// ElectronicValueRWEventResponse. The contract declares no callback, so events reach the
		/// client only when it calls this operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		ElectronicValueRWEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// Returns nothing, so any result it produces has to be read through another operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/QueryLastSuccessfulTransactionResult", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/QueryLastSuccessfulTransactionResultResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void QueryLastSuccessfulTransactionResult(
			string ConsumerID);

		/// <summary>
		/// A void operation taking a SequenceNumber and Timeout. Because the reply is empty,
		/// whatever it reads has to reach the caller through another operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ReadValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ReadValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ReadValue(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Has the same SequenceNumber and Timeout shape as CheckServiceRegistrationToMedium.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RegisterServiceToMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RegisterServiceToMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void RegisterServiceToMedium(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes only the ConsumerID and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics each take a StatisticList. Only
		/// RetrieveStatistics returns anything, and it returns a string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Takes a Name and a Value string and returns a string. Value is not ref, so any updated
		/// value can come back only as that return.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RetrieveResultInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RetrieveResultInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string RetrieveResultInformation(
			string ConsumerID,
			string Name,
			string Value);

		/// <summary>
		/// Takes a StatisticList and returns the result as a single string, not as a list type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Writes the same plain string that GetAdditionalSecurityInformation reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAdditionalSecurityInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetAdditionalSecurityInformation(
			string ConsumerID,
			string AdditionalSecurityInformation);

		/// <summary>
		/// Parameter names such as Amount become element names in the SOAP request, so renaming one
		/// here breaks clients built against the current name.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetAmount(
			string ConsumerID,
			decimal Amount);

		/// <summary>
		/// Takes a string, matching GetApprovalCode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetApprovalCode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetApprovalCodeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetApprovalCode(
			string ConsumerID,
			string ApprovalCode);

		/// <summary>
		/// Takes a bool, matching GetAsyncMode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// Takes a bool, matching GetAutoDisable.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAutoDisable", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetAutoDisableResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetAutoDisable(
			string ConsumerID,
			bool AutoDisable);

		/// <summary>
		/// Takes an int with no enum bound, as GetBinaryConversion returns.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// Takes a string. GetCardServiceList and GetReaderWriterServiceList return typed lists
		/// rather than strings.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetCurrentService", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetCurrentServiceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetCurrentService(
			string ConsumerID,
			string CurrentService);

		/// <summary>
		/// Takes a bool, matching GetDataEventEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Takes a bool, while GetCapDetectionControl returns an int.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDetectionControl", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDetectionControlResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetDetectionControl(
			string ConsumerID,
			bool DetectionControl);

		/// <summary>
		/// Takes a bool, matching GetDeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		/// <summary>
		/// Takes a PropertyNameList. The contract has no operation that returns one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList PropertyNameList);

		/// <summary>
		/// Takes an ElectronicValueRWEventResponse and, with PollForUPOSEvent, forms the event
		/// exchange in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			ElectronicValueRWEventResponse Response);

		/// <summary>
		/// Takes a bool, matching GetFreezeEvents.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// Takes a plain string, matching GetMediumID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetMediumID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetMediumIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetMediumID(
			string ConsumerID,
			string MediumID);

		/// <summary>
		/// Takes an int, matching GetPINEntry.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPINEntry", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPINEntryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetPINEntry(
			string ConsumerID,
			int PINEntry);

		/// <summary>
		/// Name and Value are both strings, the same pair that RetrieveResultInformation takes.
		/// Nothing in the contract restricts which names are accepted.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetParameterInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetParameterInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetParameterInformation(
			string ConsumerID,
			string Name,
			string Value);

		/// <summary>
		/// Takes a decimal, so fractional points keep their exact digits.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPoint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPointResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetPoint(
			string ConsumerID,
			decimal Point);

		/// <summary>
		/// Takes a PowerNotification, matching GetPowerNotify.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// Takes an int, while GetCapTrainingMode is a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetTrainingModeState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetTrainingModeStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetTrainingModeState(
			string ConsumerID,
			int TrainingModeState);

		/// <summary>
		/// Takes a VoucherID, matching GetVoucherID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetVoucherID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetVoucherIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetVoucherID(
			string ConsumerID,
			VoucherID VoucherID);

		/// <summary>
		/// Takes a VoucherIDList, matching GetVoucherIDList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetVoucherIDList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SetVoucherIDListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SetVoucherIDList(
			string ConsumerID,
			VoucherIDList VoucherIDList);

		/// <summary>
		/// Has the same SequenceNumber and Timeout shape as AddValue, and an empty reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SubtractValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/SubtractValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void SubtractValue(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes a TransactionControl value and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/TransactionAccess", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/TransactionAccessResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void TransactionAccess(
			string ConsumerID,
			TransactionControl Control);

		/// <summary>
		/// Takes only the ConsumerID, like LockTerminal.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UnlockTerminal", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UnlockTerminalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void UnlockTerminal(
			string ConsumerID);

		/// <summary>
		/// Has the same SequenceNumber and Timeout shape as RegisterServiceToMedium.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UnregisterServiceToMedium", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UnregisterServiceToMediumResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void UnregisterServiceToMedium(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);

		/// <summary>
		/// Takes the same DataType, Data and Obj parameters as AccessData, with its own
		/// UpdateDataData reply. An Obj of a type unknown to the serializer fails before the
		/// request is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		UpdateDataData UpdateData(
			string ConsumerID,
			int DataType,
			int Data,
			object Obj);

		/// <summary>
		/// Takes the same kind of firmware file name string as CompareFirmwareVersion, but returns
		/// nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Returns EVRWResult, the same type as ActivateService, so a change to that type affects
		/// both replies.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateKey", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateKeyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		EVRWResult UpdateKey(
			string ConsumerID,
			int Data,
			object Obj);

		/// <summary>
		/// Takes a StatisticList like ResetStatistics and returns nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The last of the SequenceNumber and Timeout operations; like the others in that group,
		/// its reply carries no data.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/WriteValue", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/WriteValueResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/ElectronicValueRW/UposException", Name = "UposException")]
		void WriteValue(
			string ConsumerID,
			int SequenceNumber,
			int Timeout);
	}
}
