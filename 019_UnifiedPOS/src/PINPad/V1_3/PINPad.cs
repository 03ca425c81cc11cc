/*
 * Declares, as a WCF service contract, the request-reply operations a remote caller uses to work a
 * PIN pad. Device properties are read and written through Get/Set operation pairs, and further
 * operations manage session and device lifetime, run EFT transactions with MAC and key operations,
 * handle statistics and firmware, and poll for events. Nearly every operation takes a ConsumerID
 * string first; GetEncryptedClaimedConsumerID, GetWSPOSVersion and GenerateConsumerID take none.
 * Every operation declares the same UposException fault, so an implementation reports errors by
 * throwing FaultException<UposException> and clients catch that typed fault. The interface fixes
 * only message shapes and Action headers, while ordering and state belong to whatever class
 * implements it.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.PINPad.V1_3
{
	/// <summary>
	/// WCF service contract of the PIN pad: the operations the provider core implements, each with
	/// the contract namespace plus the operation name as its Action and UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/")]
	public interface PINPad
	{
		/// <summary>
		/// WCF matches the incoming SOAP Action header against the Action string to pick this
		/// method, and ReplyAction labels the answer, so changing either string breaks clients
		/// built against the old value. The FaultContract lets the service throw
		/// FaultException&lt;UposException&gt; so the caller gets the typed detail rather than a
		/// generic fault. Name fixes the fault element name, and all operations share one fault
		/// Action.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// IsOneWay is left at false here, as on every operation in this contract. Even a plain
		/// read like this one waits for a reply message and can bring a fault back to the caller.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// A service contract cannot expose properties. A device property therefore becomes a Get
		/// operation that returns the value and a Set operation that takes ConsumerID plus the new
		/// value, as with DataEventEnabled here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// The return type must be serializable by the contract's serializer, so any change to
		/// PINPadDisplay's members also changes the shape of this reply message.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapDisplay", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapDisplayResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PINPadDisplay GetCapDisplay(
			string ConsumerID);

		/// <summary>
		/// Capability reads such as this one have no Set partner anywhere in the contract, so
		/// callers can only query them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapKeyboard", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapKeyboardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapKeyboard(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapLanguage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapLanguageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PINPadLanguage GetCapLanguage(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapMACCalculation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapMACCalculationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapMACCalculation(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapTone", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapToneResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapTone(
			string ConsumerID);

		/// <summary>
		/// AccountNumber travels as a plain xs:string in the message body. The contract sets no
		/// format or length rule, so any checking belongs to the implementation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAccountNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAccountNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetAccountNumber(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetAccountNumber", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetAccountNumberResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetAccountNumber(
			string ConsumerID,
			string AccountNumber);

		/// <summary>
		/// This is a read with no SetAdditionalSecurityInformation counterpart in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAdditionalSecurityInformation", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAdditionalSecurityInformationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetAdditionalSecurityInformation(
			string ConsumerID);

		/// <summary>
		/// decimal maps to xs:decimal, so an amount such as 12.34 crosses the wire exactly, without
		/// the binary rounding a double would bring.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		decimal GetAmount(
			string ConsumerID);

		/// <summary>
		/// SetAmount takes the same decimal type that GetAmount returns, so a value written and
		/// then read back keeps every digit the decimal held.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetAmount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetAmountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetAmount(
			string ConsumerID,
			decimal Amount);

		/// <summary>
		/// The returned list is serialized whole into the reply. The caller receives its own copy
		/// at the time of the call, not a view that later tracks the service's state.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAvailableLanguagesList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAvailableLanguagesListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		LanguageList GetAvailableLanguagesList(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAvailablePromptsList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetAvailablePromptsListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PINPadMessageList GetAvailablePromptsList(
			string ConsumerID);

		/// <summary>
		/// The PIN comes back as a single string. The contract carries no key number or format
		/// information beside it, so the caller must know the encoding from elsewhere.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetEncryptedPIN", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetEncryptedPINResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetEncryptedPIN(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMaximumPINLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMaximumPINLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetMaximumPINLength(
			string ConsumerID);

		/// <summary>
		/// MaximumPINLength is a 32-bit int on the wire, so zero and negative values are valid
		/// messages. The contract rejects none of them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMaximumPINLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMaximumPINLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetMaximumPINLength(
			string ConsumerID,
			int MaximumPINLength);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMerchantID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMerchantIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetMerchantID(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMerchantID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMerchantIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetMerchantID(
			string ConsumerID,
			string MerchantID);

		/// <summary>
		/// Minimum and maximum PIN length are set by separate calls, and the contract does not link
		/// them. A rule such as the minimum not exceeding the maximum can only be enforced by the
		/// implementation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMinimumPINLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetMinimumPINLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetMinimumPINLength(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMinimumPINLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetMinimumPINLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetMinimumPINLength(
			string ConsumerID,
			int MinimumPINLength);

		/// <summary>
		/// This is read-only here, because the contract has no SetPINEntryEnabled operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPINEntryEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPINEntryEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetPINEntryEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPrompt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPromptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetPrompt(
			string ConsumerID);

		/// <summary>
		/// Prompt is a plain int on the wire rather than an enum type, so any 32-bit value forms a
		/// valid request. Which values mean something is left to the implementation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPrompt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPromptResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetPrompt(
			string ConsumerID,
			int Prompt);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPromptLanguage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPromptLanguageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetPromptLanguage(
			string ConsumerID);

		/// <summary>
		/// PromptLanguage is a free string, while GetCapLanguage and GetAvailableLanguagesList
		/// return dedicated types. This contract defines no conversion between those forms.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPromptLanguage", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPromptLanguageResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetPromptLanguage(
			string ConsumerID,
			string PromptLanguage);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTerminalID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTerminalIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetTerminalID(
			string ConsumerID);

		/// <summary>
		/// TerminalID, like MerchantID above, is an unconstrained string with a matching Get
		/// operation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTerminalID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTerminalIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTerminalID(
			string ConsumerID,
			string TerminalID);

		/// <summary>
		/// byte[] is written as base64 text in the XML body, so every three bytes of track data
		/// become four characters. For example, 9 bytes go out as 12 characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		byte[] GetTrack1Data(
			string ConsumerID);

		/// <summary>
		/// Tracks 1 to 4 each have a Get/Set pair of identical shape, differing only in name and
		/// Action string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTrack1Data(
			string ConsumerID,
			byte[] Track1Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		byte[] GetTrack2Data(
			string ConsumerID);

		/// <summary>
		/// Null and empty arrays stay distinct on the wire: null is written as a nil element and an
		/// empty array as an empty element.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTrack2Data(
			string ConsumerID,
			byte[] Track2Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		byte[] GetTrack3Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTrack3Data(
			string ConsumerID,
			byte[] Track3Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTrack4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		byte[] GetTrack4Data(
			string ConsumerID);

		/// <summary>
		/// This is the last track pair, with the same byte[] base64 handling as tracks 1 to 3.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTrack4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTrack4Data(
			string ConsumerID,
			byte[] Track4Data);

		/// <summary>
		/// EFTTransactionType is sent in its serialized form, so adding or renaming its values
		/// changes what client and service must both understand.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTransactionType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetTransactionTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		EFTTransactionType GetTransactionType(
			string ConsumerID);

		/// <summary>
		/// The setter takes the same EFTTransactionType that the getter returns, so a value read
		/// can be sent back unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTransactionType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetTransactionTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetTransactionType(
			string ConsumerID,
			EFTTransactionType TransactionType);

		/// <summary>
		/// The power capability, notification setting and state each use a type of their own:
		/// PowerReporting, PowerNotification and PowerState.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// Apart from ConsumerID this takes no input. CheckHealth further down returns nothing, so
		/// this is the only operation here that returns health text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// This is read-only here, because the contract has no SetClaimed. Claim and Release are
		/// separate operations further down.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		/// <summary>
		/// The contract sets no precondition on device state for enabling or disabling. Any such
		/// check, and the fault it raises, comes from the implementation.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// FreezeEvents follows the same single-bool Get/Set shape as DeviceEnabled.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		/// <summary>
		/// PowerNotification is both the return type of GetPowerNotify and the parameter here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// ControlState is returned with no matching setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Control and service versions come back as UposVersion, the same type GetWSPOSVersion
		/// returns near the end of the contract without needing a ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// Takes a PropertyNameList rather than a single name, so a caller can name several
		/// properties in one round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// This is one of three operations with no ConsumerID parameter, so the request body gives
		/// the service nothing that identifies the caller.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// No operation sets IsInitiating or IsTerminating, so WCF itself does not make OpenSession
		/// come first or close anything at CloseSession. Any ordering among the open and close
		/// calls must be enforced by the implementation. EndpointAddress is a plain string here,
		/// not a WCF EndpointAddress object, so any parsing happens on the service side.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// OpenDevice and CloseDevice take only ConsumerID, so the request does not itself name a
		/// device.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// CloseSession has the same shape as OpenDevice and CloseDevice; only the Action string
		/// tells them apart on the wire.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// ClearInput and ClearInputProperties share one shape and differ only in their Action
		/// strings.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		/// <summary>
		/// PINPadSystem is a free string and TransactionHost an int, and the contract checks
		/// neither. The reply is empty, so no transaction handle comes back to the caller.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/BeginEFTTransaction", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/BeginEFTTransactionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void BeginEFTTransaction(
			string ConsumerID,
			string PINPadSystem,
			int TransactionHost);

		/// <summary>
		/// Both the input message and the returned MAC are strings. Any binary MAC value must
		/// therefore be text-encoded before it reaches this reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ComputeMAC", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ComputeMACResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string ComputeMAC(
			string ConsumerID,
			string InMsg);

		/// <summary>
		/// Only an empty reply comes back, so the call reports nothing beyond success or a
		/// UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/EnablePINEntry", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/EnablePINEntryResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void EnablePINEntry(
			string ConsumerID);

		/// <summary>
		/// EFTTransactionCompletion is the only input besides ConsumerID, and the reply is empty.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/EndEFTTransaction", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/EndEFTTransactionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void EndEFTTransaction(
			string ConsumerID,
			EFTTransactionCompletion CompletionCode);

		/// <summary>
		/// The key arrives as a string with an int KeyNum beside it. The contract defines no
		/// encoding or length for the key text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateKey", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateKeyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void UpdateKey(
			string ConsumerID,
			int KeyNum,
			string Key);

		/// <summary>
		/// This returns void, so over this contract a failed check can reach the caller only as a
		/// fault, declared here as UposException.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/VerifyMAC", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/VerifyMACResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void VerifyMAC(
			string ConsumerID,
			string Message);

		/// <summary>
		/// HealthCheckLevel selects the check. The reply is empty, and GetCheckHealthText above is
		/// a separate call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is a bare int, and the contract states no unit for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Obj is typed object, so DataContractSerializer must know its runtime type. Primitives
		/// and strings go through, but any other type must be registered as a known type or
		/// serialization of the call fails.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		/// <summary>
		/// Release takes only ConsumerID, like OpenDevice and CloseDevice.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// All three statistics operations take a StatisticList, but only RetrieveStatistics
		/// returns anything, and that is a single string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Only the file name is sent, never the file's bytes, so the name has to refer to
		/// something the implementing side can reach.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// This has the same parameters as CompareFirmwareVersion but returns void, so this reply
		/// can carry no comparison result or progress.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// This takes no ConsumerID, so a caller can ask for it before holding any ID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Events are fetched by polling: each call is a separate request-reply exchange that
		/// returns a PINPadEvent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		PINPadEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// This sends the consumer's PINPadEventResponse back. The contract links it to an earlier
		/// event only through what that object itself carries.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			PINPadEventResponse Response);

		/// <summary>
		/// These parameter names are lowercase. WCF uses parameter names as the XML element names
		/// in the request body, so these messages carry consumerID and binaryConversion rather than
		/// ConsumerID. Renaming a parameter changes the wire format.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string consumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string consumerID,
			int binaryConversion);

		/// <summary>
		/// The timeout is returned as an int, and the contract gives no unit for it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// KeepAlive takes only ConsumerID and returns an empty reply, so the call reports nothing
		/// beyond success or a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// This takes no arguments, so it can be called before the caller holds any ConsumerID. The
		/// new value comes back as a plain string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PINPad/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PINPad/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
