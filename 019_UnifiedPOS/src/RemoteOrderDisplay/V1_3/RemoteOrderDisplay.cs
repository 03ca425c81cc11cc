/*
 * Declares the remote order display's WCF service contract, modeling each device property as a Get
 * or Set operation and each device method as an operation of its own. No operation is marked
 * one-way, so a void call still waits for a reply message. Every operation can fail with the typed
 * UposException fault instead. The contract holds no state and enforces no order of calls;
 * whatever sequence the operations need is checked, if at all, by the implementing provider.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.RemoteOrderDisplay.V1_3
{
	/// <summary>
	/// WCF service contract of the remote order display: the operations the provider core
	/// implements. All but GetEncryptedClaimedConsumerID, GetWSPOSVersion and GenerateConsumerID
	/// take the caller's ConsumerID first. The Action URIs are the SOAP routing keys, and the
	/// parameter names are the message part names.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/")]
	public interface RemoteOrderDisplay
	{
		/// <summary>
		/// Every operation repeats this FaultContract, so a provider reports failures by throwing
		/// FaultException&lt;UposException&gt;, whose detail is named UposException on the wire.
		/// Any other exception reaches the client as an untyped fault without that detail.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// Read and write of DataEventEnabled are two separate round trips, so nothing in the
		/// contract makes a read followed by a write atomic.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// Void setters are still request-reply: the call returns only after the provider replies.
		/// A value the provider refuses can only come back as the UposException fault, since there
		/// is no return value.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// The int returned here has the same type as OutputCompleteEvent.OutputID. That field is
		/// the only one in that event besides Source, EventID and TimeStamp.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// Capability reads have no Set counterparts anywhere in this contract, so a consumer
		/// cannot change any of them through it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapMapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Neither this flag nor GetCapMapCharacterSet is checked by the contract before
		/// SelectCharacterSet or SetMapCharacterSet. A call the device cannot serve is refused, if
		/// at all, by the provider as a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapSelectCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapSelectCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapSelectCharacterSet(
			string ConsumerID);

		/// <summary>
		/// Returns a bool with no link in the contract to the AutoTone settings or to VideoSound.
		/// Those calls pass through whatever this reports.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapTone", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapToneResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapTone(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapTouch", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapTouchResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapTouch(
			string ConsumerID);

		/// <summary>
		/// Nothing in the contract stops a consumer from calling TransactionDisplay when this
		/// returns false. Any refusal then comes from the provider as the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapTransaction", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapTransactionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapTransaction(
			string ConsumerID);

		/// <summary>
		/// AsyncMode is a plain bool. Whether later output calls return before finishing depends on
		/// the provider, not on the signatures, which are void either way.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetAsyncMode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAsyncMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAsyncModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetAsyncMode(
			string ConsumerID,
			bool AsyncMode);

		/// <summary>
		/// The tone settings are bare ints with no unit or range in the contract. A value such as a
		/// negative duration passes serialization and can only be refused by the provider at run
		/// time.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAutoToneDuration", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAutoToneDurationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetAutoToneDuration(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAutoToneDuration", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAutoToneDurationResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetAutoToneDuration(
			string ConsumerID,
			int AutoToneDuration);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAutoToneFrequency", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetAutoToneFrequencyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetAutoToneFrequency(
			string ConsumerID);

		/// <summary>
		/// This frequency and the Frequency argument of VideoSound are separate values. Setting
		/// this one does not change what a VideoSound call sends.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAutoToneFrequency", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetAutoToneFrequencyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetAutoToneFrequency(
			string ConsumerID,
			int AutoToneFrequency);

		/// <summary>
		/// There is no SetCharacterSet operation. SelectCharacterSet, which also takes Units, is
		/// the only operation here that takes a character set as an argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetCharacterSet(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCharacterSetList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCharacterSetListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		CharacterSetList GetCharacterSetList(
			string ConsumerID);

		/// <summary>
		/// There is no SetClocks. ControlClock takes ClockId as a bare int, so the contract does
		/// not tie a clock ID to the count returned here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetClocks", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetClocksResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetClocks(
			string ConsumerID);

		/// <summary>
		/// CurrentUnitID is the one unit property with a setter. The ErrorUnits, EventUnitID,
		/// EventUnits and UnitsOnline reads around it have none.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCurrentUnitID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCurrentUnitIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetCurrentUnitID(
			string ConsumerID);

		/// <summary>
		/// The Units argument of each video operation is passed separately from CurrentUnitID, so
		/// the contract itself does not tie the two together.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetCurrentUnitID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetCurrentUnitIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetCurrentUnitID(
			string ConsumerID,
			int CurrentUnitID);

		/// <summary>
		/// A null or empty string is a legal reply on the wire, so callers cannot count on text
		/// being present.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetErrorString", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetErrorStringResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetErrorString(
			string ConsumerID);

		/// <summary>
		/// ErrorUnits comes back as a single int, the same shape as the Units argument the video
		/// operations take.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetErrorUnits", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetErrorUnitsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetErrorUnits(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventString", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventStringResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetEventString(
			string ConsumerID);

		/// <summary>
		/// EventType is an int, not an enum, so SetEventType accepts any value at the contract
		/// level and leaves its meaning to the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetEventType(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventTypeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetEventType(
			string ConsumerID,
			int EventType);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventUnitID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventUnitIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetEventUnitID(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventUnits", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEventUnitsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetEventUnits(
			string ConsumerID);

		/// <summary>
		/// MapCharacterSet is a settable bool gated in name by GetCapMapCharacterSet, but nothing
		/// here links the two. Setting true where the capability is absent is refused, if at all,
		/// by the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetMapCharacterSet(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetMapCharacterSet(
			string ConsumerID,
			bool MapCharacterSet);

		/// <summary>
		/// Neither SystemClocks and SystemVideoSaveBuffers nor Clocks and VideoSaveBuffers have
		/// setters. All four are int reads only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetSystemClocks", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetSystemClocksResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetSystemClocks(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetSystemVideoSaveBuffers", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetSystemVideoSaveBuffersResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetSystemVideoSaveBuffers(
			string ConsumerID);

		/// <summary>
		/// This Timeout property is separate from the Timeout argument of Claim. The two travel
		/// through different operations, and neither carries a unit in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetTimeout(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetTimeout(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// UnitsOnline comes back as one int; the contract does not fix how several units are
		/// packed into it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetUnitsOnline", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetUnitsOnlineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetUnitsOnline(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetVideoDataCount(
			string ConsumerID);

		/// <summary>
		/// VideoMode is set as an int. GetVideoModesList returns the modes as a VideoModesList, and
		/// nothing in the contract checks that the int being set is one of them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetVideoMode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetVideoMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetVideoModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetVideoMode(
			string ConsumerID,
			int VideoMode);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoModesList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoModesListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		VideoModesList GetVideoModesList(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoSaveBuffers", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetVideoSaveBuffersResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetVideoSaveBuffers(
			string ConsumerID);

		/// <summary>
		/// From here to VideoSound, every operation takes Units right after ConsumerID as a bare
		/// int. The encoding of which units are meant is left entirely to the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearVideo", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearVideoResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ClearVideo(
			string ConsumerID,
			int Units,
			int Attribute);

		/// <summary>
		/// Row, Column, Height and Width are bare ints, so negative or oversized rectangles reach
		/// the provider unchecked by the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearVideoRegion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearVideoRegionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ClearVideoRegion(
			string ConsumerID,
			int Units,
			int Row,
			int Column,
			int Height,
			int Width,
			int Attribute);

		/// <summary>
		/// The widest operation in the contract. ClockFunction and Mode are enums, but ClockId,
		/// Hours, Minutes, Seconds, Row, Column and Attribute are ints. A call with Minutes set to
		/// 75 therefore passes the contract, and only the provider can refuse it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ControlClock", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ControlClockResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ControlClock(
			string ConsumerID,
			int Units,
			ClockFunction ClockFunction,
			int ClockId,
			int Hours,
			int Minutes,
			int Seconds,
			int Row,
			int Column,
			int Attribute,
			ClockMode Mode);

		/// <summary>
		/// This operation carries only Units and the cursor type. Position is set apart through
		/// SetCursor, so changing the cursor's look and moving it are two round trips.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ControlCursor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ControlCursorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ControlCursor(
			string ConsumerID,
			int Units,
			VideoCursorType CursorType);

		/// <summary>
		/// The target is given only as TargetRow and TargetColumn, so the source's Height and Width
		/// are the only size in the call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CopyVideoRegion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CopyVideoRegionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void CopyVideoRegion(
			string ConsumerID,
			int Units,
			int Row,
			int Column,
			int Height,
			int Width,
			int TargetRow,
			int TargetColumn);

		/// <summary>
		/// Data is the only string argument among the video operations. There is no length
		/// argument, so the string is sent whole.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DisplayData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DisplayDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void DisplayData(
			string ConsumerID,
			int Units,
			int Row,
			int Column,
			int Attribute,
			string Data);

		/// <summary>
		/// This call uses the same rectangle arguments as ClearVideoRegion, plus Attribute and a
		/// BorderType enum.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DrawBox", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DrawBoxResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void DrawBox(
			string ConsumerID,
			int Units,
			int Row,
			int Column,
			int Height,
			int Width,
			int Attribute,
			BorderType BorderType);

		/// <summary>
		/// BufferId is shared by SaveVideoRegion, RestoreVideoRegion and FreeVideoRegion. The
		/// contract carries only the int, so matching an ID to saved content is the provider's
		/// work.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/FreeVideoRegion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/FreeVideoRegionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void FreeVideoRegion(
			string ConsumerID,
			int Units,
			int BufferId);

		/// <summary>
		/// Takes nothing but Units, so what gets reset is decided wholly by the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ResetVideo", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ResetVideoResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ResetVideo(
			string ConsumerID,
			int Units);

		/// <summary>
		/// No size is passed, only a target position and BufferId, so the extent restored depends
		/// on what the provider holds under that ID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/RestoreVideoRegion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/RestoreVideoRegionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void RestoreVideoRegion(
			string ConsumerID,
			int Units,
			int TargetRow,
			int TargetColumn,
			int BufferId);

		/// <summary>
		/// Of the three BufferId operations, only this one carries a rectangle.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SaveVideoRegion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SaveVideoRegionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SaveVideoRegion(
			string ConsumerID,
			int Units,
			int Row,
			int Column,
			int Height,
			int Width,
			int BufferId);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SelectCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SelectCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SelectCharacterSet(
			string ConsumerID,
			int Units,
			int CharacterSet);

		/// <summary>
		/// Only Row and Column are sent here; the cursor's look is set through ControlCursor.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetCursor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetCursorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetCursor(
			string ConsumerID,
			int Units,
			int Row,
			int Column);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/TransactionDisplay", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/TransactionDisplayResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void TransactionDisplay(
			string ConsumerID,
			int Units,
			RemoteOrderDisplayTransaction TransactionFunction);

		/// <summary>
		/// AttributeFunction picks the command from VideoAttributeCommand, and Attribute is its
		/// operand. Attribute is a plain int in every video operation that takes one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateVideoRegionAttribute", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateVideoRegionAttributeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void UpdateVideoRegionAttribute(
			string ConsumerID,
			int Units,
			VideoAttributeCommand AttributeFunction,
			int Row,
			int Column,
			int Height,
			int Width,
			int Attribute);

		/// <summary>
		/// Frequency, Duration, NumberOfCycles and InterSoundWait are bare ints like the AutoTone
		/// settings, with no unit or range in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/VideoSound", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/VideoSoundResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void VideoSound(
			string ConsumerID,
			int Units,
			int Frequency,
			int Duration,
			int NumberOfCycles,
			int InterSoundWait);

		/// <summary>
		/// Unlike the other Cap reads, this returns the PowerReporting enum rather than a bool.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// The contract accepts ResetStatistics, RetrieveStatistics and UpdateStatistics whatever
		/// these statistics flags report.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// No argument ties this text to a particular CheckHealth call; any pairing between the two
		/// is kept by the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// There is no SetClaimed. Claim and Release are the operations that change the claim, and
		/// Claim alone takes a Timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// PowerNotify is read and set as the PowerNotification enum. GetPowerState returns the
		/// separate PowerState enum and has no setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// The firmware capability flags are bool reads. CompareFirmwareVersion and UpdateFirmware
		/// are accepted by the contract whatever they report.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// The description and name reads return plain strings, and none of the four has a setter.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		/// <summary>
		/// Returns UposVersion, the same type as GetDeviceServiceVersion and GetWSPOSVersion. The
		/// three are separate reads, with no argument choosing among them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// ClearInput and ClearOutput take nothing but the ConsumerID, so neither can narrow what
		/// it clears.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Claim returns nothing, so a claim that fails, on timeout or otherwise, can only be
		/// reported as the UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Obj is typed object, so the runtime type a caller passes must be a known type of the
		/// serializer, or the request fails before it is sent. The reply comes back as
		/// DirectIOData.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// ResetStatistics, RetrieveStatistics and UpdateStatistics all take a StatisticList, and
		/// only RetrieveStatistics returns anything.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// The answer is a plain string rather than a structured type, so the caller has to parse
		/// whatever the provider puts in it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// Only the file name crosses the wire, not the firmware itself, so the name has to resolve
		/// on the provider's side.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// Void but request-reply, so the caller waits for the reply. A long update holds the call
		/// open until the provider answers or the client binding's send timeout expires.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// EndpointAddress is a plain string; the contract puts no format or check on it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// OpenSession, OpenDevice, CloseDevice and CloseSession are four separate operations. The
		/// contract does not enforce their order, so a call made out of order shows up only as a
		/// provider fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		/// <summary>
		/// Like the other session operations, it returns nothing, so a close that fails is seen
		/// only as the fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// The names sent here choose which property values come back in
		/// DataContainedEvent.Parameters. The PropertyNameList is sent whole in one call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList PropertyNameList);

		/// <summary>
		/// Both this and SetEventResponse, which takes a RemoteOrderDisplayEventResponse, go over
		/// this same contract, so they need no endpoint hosted by the consumer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		RemoteOrderDisplayEvent PollForUPOSEvent(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			RemoteOrderDisplayEventResponse EventResponse);

		/// <summary>
		/// BinaryConversion is an int, not an enum, so the contract accepts any value and leaves
		/// checking to the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetBinaryConversion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/SetBinaryConversionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void SetBinaryConversion(
			string ConsumerID,
			int BinaryConversion);

		/// <summary>
		/// Takes no ConsumerID, so this call does not identify its caller. The returned string is
		/// opaque to the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// Takes no ConsumerID, so nothing in the contract keeps it from being called before
		/// GenerateConsumerID. It returns the same UposVersion type as the device version reads.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Takes no ConsumerID and returns a string, the same type that every other
		/// ConsumerID-taking operation expects as its first argument.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		string GenerateConsumerID();

		/// <summary>
		/// Returns a bare int with no unit in the contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// Carries nothing but the ConsumerID and returns nothing. The reply is the only sign the
		/// provider got the call, and a failure arrives as the fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/RemoteOrderDisplay/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);
	}
}
