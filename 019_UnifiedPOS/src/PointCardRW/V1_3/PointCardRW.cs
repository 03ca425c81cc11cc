/*
 * Defines, as one WCF contract, every call a consumer makes on a point card reader/writer:
 * property reads and writes as Get/Set pairs, capability queries, lifecycle and claim calls, card
 * handling, printing, statistics, firmware and event retrieval. Every operation except
 * GenerateConsumerID, GetEncryptedClaimedConsumerID and GetWSPOSVersion takes a ConsumerID string
 * first, so each such request names its caller. No operation is one-way, so even a void call waits
 * for its reply or fault. PollForUPOSEvent returns a PointCardRWEvent, and SetEventResponse sends
 * back a PointCardRWEventResponse in a separate call.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.PointCardRW.V1_3
{
	/// <summary>
	/// WCF service contract of the point card reader/writer: the operations the provider core
	/// implements, each with the contract namespace plus the operation name as its Action and
	/// UposException as its fault.
	/// </summary>
	[ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/")]
	public interface PointCardRW
	{
		/// <summary>
		/// The provider finds this method by its Action string, not by its C# name. A client that
		/// sends any other Action gets a fault back instead of reaching the method, so editing the
		/// string breaks every client that still sends the current one.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDataCount", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDataCountResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetDataCount(
			string ConsumerID);

		/// <summary>
		/// This reads the value and SetDataEventEnabled writes it. They are separate round trips
		/// with nothing tying them together, so a value read here can be stale by the time a later
		/// Set is sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetDataEventEnabled(
			string ConsumerID);

		/// <summary>
		/// IsOneWay is not set, so despite the void return this call is request-reply. The caller
		/// waits for the reply, and a UposException from the provider surfaces here as
		/// FaultException&lt;UposException&gt;.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetDataEventEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetDataEventEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetDataEventEnabled(
			string ConsumerID,
			bool DataEventEnabled);

		/// <summary>
		/// Returned as a plain int, which the serializer passes unchecked, so any rule about its
		/// range is kept by the provider, not by this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetOutputID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetOutputIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetOutputID(
			string ConsumerID);

		/// <summary>
		/// From here the GetCap calls each take only ConsumerID and return one value, and none of
		/// them has a matching Set operation anywhere in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapBold", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapBoldResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapBold(
			string ConsumerID);

		/// <summary>
		/// There is one request per capability. The contract has no call that returns several
		/// capabilities together, so a consumer that wants all of them makes one round trip for
		/// each.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCardEntranceSensor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCardEntranceSensorResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapCardEntranceSensor(
			string ConsumerID);

		/// <summary>
		/// This returns an int while most capability calls around it return bool. The number
		/// crosses the wire as is, so its meaning has to be agreed between provider and consumer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetCapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// GetCapCleanCard and the CleanCard operation further down are separate calls, and nothing
		/// in the contract makes CleanCard depend on what this one returned.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCleanCard", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCleanCardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapCleanCard(
			string ConsumerID);

		/// <summary>
		/// This likewise stands apart from ClearPrintWrite below: a client can call ClearPrintWrite
		/// without asking this first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapClearPrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapClearPrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapClearPrint(
			string ConsumerID);

		/// <summary>
		/// GetCapDHigh, GetCapDWide and GetCapDWideDHigh are three independent requests. The third
		/// is its own reported value, not something the contract derives from the first two.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDHigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDHighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapDHigh(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDWide", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDWideResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapDWide(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDWideDHigh", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapDWideDHighResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapDWideDHigh(
			string ConsumerID);

		/// <summary>
		/// The reply body wraps the value in a GetCapItalicResult element inside
		/// GetCapItalicResponse, the default names WCF derives from the method name. Renaming the
		/// method therefore changes the reply's XML even though ReplyAction is fixed here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapItalic", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapItalicResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapItalic(
			string ConsumerID);

		/// <summary>
		/// GetCapLeft90, GetCapRight90 and GetCapRotate180 are bools reported one by one, while
		/// RotatePrint below takes the Rotation enum. The contract itself does not link a Rotation
		/// value to these flags.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapLeft90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapLeft90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapLeft90(
			string ConsumerID);

		/// <summary>
		/// This relates by name to GetMapCharacterSet and SetMapCharacterSet further down. Those
		/// two are a read/write pair, while this one is read-only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapMapCharacterSet(
			string ConsumerID);

		/// <summary>
		/// GetCapPrint and GetCapPrintMode are two separate bools, each on its own reply, so
		/// reading both costs two round trips.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapPrint(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPrintMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPrintModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapPrintMode(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapRight90", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapRight90Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapRight90(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapRotate180", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapRotate180Response"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapRotate180(
			string ConsumerID);

		/// <summary>
		/// This is an int, the same type that GetTracksToRead and SetTracksToRead use below, so the
		/// capability and the setting can be compared as numbers directly.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapTracksToRead", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapTracksToReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetCapTracksToRead(
			string ConsumerID);

		/// <summary>
		/// This has the same shape as GetCapTracksToRead, for the write side: a single int with no
		/// Set counterpart.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapTracksToWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapTracksToWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetCapTracksToWrite(
			string ConsumerID);

		/// <summary>
		/// Enum-typed values travel by member name. A number that PointCardState does not define,
		/// or for a flags enum no combination of its members makes, cannot be written into the
		/// reply, so the call fails instead of returning it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCardState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCardStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PointCardState GetCardState(
			string ConsumerID);

		/// <summary>
		/// Get and SetCharacterSet carry a bare int, so the serializer accepts a number that
		/// appears in no GetCharacterSetList result, and only the provider can reject it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetCharacterSet(
			string ConsumerID);

		/// <summary>
		/// If the provider throws UposException, the consumer learns of it from this call's fault
		/// rather than from a later read.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetCharacterSet(
			string ConsumerID,
			int CharacterSet);

		/// <summary>
		/// The whole list comes back in one reply. The contract sets no upper bound on its length,
		/// so any limit comes from the binding's message size and reader quotas.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCharacterSetList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCharacterSetListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		CharacterSetList GetCharacterSetList(
			string ConsumerID);

		/// <summary>
		/// This returns a list of strings in one reply. An empty list serializes as an empty
		/// element and a null one as a nil element, so the consumer may see either.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetFontTypefaceList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetFontTypefaceListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		FontTypefaceList GetFontTypefaceList(
			string ConsumerID);

		/// <summary>
		/// GetLineChars returns one int and GetLineCharsList a list. The contract does not require
		/// the int to be one of the listed values.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetLineChars(
			string ConsumerID);

		/// <summary>
		/// SetLineChars takes a single int. Sending a value that GetLineCharsList did not contain
		/// is not stopped by the serializer, only possibly by a provider fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetLineChars(
			string ConsumerID,
			int LineChars);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineCharsList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineCharsListResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		LineCharsList GetLineCharsList(
			string ConsumerID);

		/// <summary>
		/// LineHeight, LineSpacing and LineWidth are all plain ints. The first two have setters,
		/// and LineWidth below is read-only.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetLineHeight(
			string ConsumerID);

		/// <summary>
		/// Each Set call carries only ConsumerID and the new value, with no batch setter. Changing
		/// height and spacing together takes two round trips, and between them only one of the two
		/// has been sent.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetLineHeight(
			string ConsumerID,
			int LineHeight);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetLineSpacing(
			string ConsumerID);

		/// <summary>
		/// Like SetLineHeight, this takes a bare int, so zero or negative numbers reach the
		/// provider unchanged, because the contract has no range attribute.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineSpacing", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetLineSpacingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetLineSpacing(
			string ConsumerID,
			int LineSpacing);

		/// <summary>
		/// This is read-only: the contract has GetLineWidth but no SetLineWidth.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetLineWidthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetLineWidth(
			string ConsumerID);

		/// <summary>
		/// This is a bool read/write pair, distinct from GetCapMapCharacterSet above, which only
		/// reports and cannot be set.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetMapCharacterSet(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetMapCharacterSetResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetMapCharacterSet(
			string ConsumerID,
			bool MapCharacterSet);

		/// <summary>
		/// MapMode is an enum, so on the consumer side SetMapMode cannot even send a number outside
		/// its members: the request fails to serialize before it leaves the client.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		MapMode GetMapMode(
			string ConsumerID);

		/// <summary>
		/// The value from GetMapMode above and the value sent here use the same enum, so a value
		/// read can be sent back unchanged.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetMapMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetMapModeResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetMapMode(
			string ConsumerID,
			MapMode MapMode);

		/// <summary>
		/// MaxLine and PrintHeight are read-only ints with no setters here.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMaxLine", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetMaxLineResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetMaxLine(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPrintHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPrintHeightResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetPrintHeight(
			string ConsumerID);

		/// <summary>
		/// GetReadState and GetWriteState share the return type PointCardReadWriteStates, so one
		/// type describes both directions and the two replies can be handled by the same code.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetReadState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetReadStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PointCardReadWriteStates GetReadState(
			string ConsumerID);

		/// <summary>
		/// This is typed as PointCardReceiveLengths rather than the plain int that most other sizes
		/// here use.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetRecvLength", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetRecvLengthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PointCardReceiveLengths GetRecvLength(
			string ConsumerID);

		/// <summary>
		/// SidewaysMaxChars and SidewaysMaxLines are read-only ints, and this contract has no Set
		/// for either.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetSidewaysMaxChars", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetSidewaysMaxCharsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetSidewaysMaxChars(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetSidewaysMaxLines", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetSidewaysMaxLinesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetSidewaysMaxLines(
			string ConsumerID);

		/// <summary>
		/// This is a Get/Set pair over a plain int, matching GetCapTracksToRead's type, so a value
		/// read from the capability can be sent straight back through SetTracksToRead without
		/// conversion.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTracksToRead", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTracksToReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetTracksToRead(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetTracksToRead", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetTracksToReadResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetTracksToRead(
			string ConsumerID,
			int TracksToRead);

		/// <summary>
		/// This is the write-side counterpart of the TracksToRead pair, with the same int type and
		/// the same pattern of a Get followed by a separate Set.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTracksToWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTracksToWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetTracksToWrite(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetTracksToWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetTracksToWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetTracksToWrite(
			string ConsumerID,
			int TracksToWrite);

		/// <summary>
		/// Track data comes back as byte[], which the DataContractSerializer writes as base64 text.
		/// A 72-byte track becomes 96 characters, since every 3 bytes take 4 characters.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack1Data(
			string ConsumerID);

		/// <summary>
		/// Tracks 1 to 6 each have their own Get call, so reading all six takes six round trips.
		/// None has a Set, unlike the WriteNData calls below.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack2Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack3Data(
			string ConsumerID);

		/// <summary>
		/// Tracks 4 to 6 use the same byte[] shape as tracks 1 to 3, and the contract gives no
		/// track a different type.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack4Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack5Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack5DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack5Data(
			string ConsumerID);

		/// <summary>
		/// An empty array and null arrive differently. An empty base64 element gives a zero-length
		/// array and a nil element gives null, so consumers have to handle both.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack6Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetTrack6DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetTrack6Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWriteState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWriteStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PointCardReadWriteStates GetWriteState(
			string ConsumerID);

		/// <summary>
		/// Write1Data to Write6Data are byte[] Get/Set pairs. Each Set replaces the whole array in
		/// one request, since no call here sends part of an array.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite1Data(
			string ConsumerID);

		/// <summary>
		/// The array is base64-encoded in the request, so the message carries about four thirds of
		/// the data's length. The binding's array-length and message-size quotas cap how much one
		/// call can carry.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite1Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite1DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite1Data(
			string ConsumerID,
			byte[] Write1Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite2Data(
			string ConsumerID);

		/// <summary>
		/// This has the same byte[] Set shape as SetWrite1Data. The six setters are independent
		/// requests, so writing several buffers means one call per buffer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite2Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite2DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite2Data(
			string ConsumerID,
			byte[] Write2Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite3Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite3Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite3DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite3Data(
			string ConsumerID,
			byte[] Write3Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite4Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite4Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite4DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite4Data(
			string ConsumerID,
			byte[] Write4Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite5Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite5DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite5Data(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite5Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite5DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite5Data(
			string ConsumerID,
			byte[] Write5Data);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite6Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWrite6DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		byte[] GetWrite6Data(
			string ConsumerID);

		/// <summary>
		/// This is the last of the six write buffers. Reading one back with its Get call is a
		/// separate round trip that returns what the provider holds, not a copy kept by the client.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite6Data", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetWrite6DataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetWrite6Data(
			string ConsumerID,
			byte[] Write6Data);

		/// <summary>
		/// This is typed as the PowerReporting enum, unlike the bool capability calls, so the reply
		/// names one member instead of carrying true or false.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapPowerReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PowerReporting GetCapPowerReporting(
			string ConsumerID);

		/// <summary>
		/// These two capability bools for statistics sit beside the three statistics operations
		/// further down, each of which takes a StatisticList.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapStatisticsReportingResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapStatisticsReporting(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapUpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapUpdateStatistics(
			string ConsumerID);

		/// <summary>
		/// This string is read separately from CheckHealth below, which itself returns nothing, so
		/// getting text after a check needs a second call.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCheckHealthTextResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetCheckHealthText(
			string ConsumerID);

		/// <summary>
		/// GetClaimed has no setter. Claim and Release below are separate operations with matching
		/// names.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetClaimedResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetClaimed(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetDeviceEnabled(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetDeviceEnabledResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetDeviceEnabled(
			string ConsumerID,
			bool DeviceEnabled);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetFreezeEvents(
			string ConsumerID);

		/// <summary>
		/// SetFreezeEvents takes a bool and returns nothing, and like every Set here it is
		/// confirmed only by a reply or a fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetFreezeEventsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetFreezeEvents(
			string ConsumerID,
			bool FreezeEvents);

		/// <summary>
		/// This is a PowerNotification enum pair. On the client, SetPowerNotify cannot send an
		/// undefined number, for the same enum serialization reason as SetMapMode.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PowerNotification GetPowerNotify(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetPowerNotifyResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetPowerNotify(
			string ConsumerID,
			PowerNotification PowerNotify);

		/// <summary>
		/// PowerState is a read-only enum value returned alone, with no setter in this contract.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPowerStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PowerState GetPowerState(
			string ConsumerID);

		/// <summary>
		/// GetState returns a ControlState enum. As with the other enum replies, a value outside
		/// the enum cannot be serialized back to the consumer.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetStateResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		ControlState GetState(
			string ConsumerID);

		/// <summary>
		/// These firmware capability bools are read beside CompareFirmwareVersion and
		/// UpdateFirmware further down, which both take a firmware file name string.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapCompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapCompareFirmwareVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetCapUpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		bool GetCapUpdateFirmware(
			string ConsumerID);

		/// <summary>
		/// The description and name calls return free-form strings, while the two version calls
		/// return UposVersion values instead of text.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceControlDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetDeviceControlDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceControlVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		UposVersion GetDeviceControlVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceServiceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetDeviceServiceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetDeviceServiceVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		UposVersion GetDeviceServiceVersion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPhysicalDeviceDescriptionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceDescription(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetPhysicalDeviceNameResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetPhysicalDeviceName(
			string ConsumerID);

		/// <summary>
		/// The parameter is named list, not with a capitalised name like the others. With WCF's
		/// wrapped messages a parameter name becomes its XML element name, so this element is
		/// written as list and renaming it breaks existing callers.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetEventRequestProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetEventRequestPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetEventRequestProperties(
			string ConsumerID,
			PropertyNameList list);

		/// <summary>
		/// The request carries no ConsumerID at all. Only this call, GetWSPOSVersion and
		/// GenerateConsumerID have empty parameter lists.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetEncryptedClaimedConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GetEncryptedClaimedConsumerID();

		/// <summary>
		/// EndpointAddress travels as a plain string rather than an address type, so any parsing of
		/// it happens in the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/OpenSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void OpenSession(
			string ConsumerID,
			string EndpointAddress);

		/// <summary>
		/// OpenSession, OpenDevice, CloseDevice and CloseSession are four separate calls, each
		/// taking ConsumerID. The contract itself does not check any order between them.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/OpenDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void OpenDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CloseDeviceResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void CloseDevice(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CloseSessionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void CloseSession(
			string ConsumerID);

		/// <summary>
		/// ClearInput, ClearInputProperties and ClearOutput take only ConsumerID and return
		/// nothing, so a client sees success as a plain reply and failure only as a UposException
		/// fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearInput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearInputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ClearInput(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearInputProperties", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearInputPropertiesResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ClearInputProperties(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearOutput", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearOutputResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ClearOutput(
			string ConsumerID);

		/// <summary>
		/// BeginInsertion and BeginRemoval take an int Timeout, as Claim does. The contract passes
		/// the number through, so its units and any special values are set by the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/BeginInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/BeginInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void BeginInsertion(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/BeginRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/BeginRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void BeginRemoval(
			string ConsumerID,
			int Timeout);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CleanCard", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CleanCardResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void CleanCard(
			string ConsumerID);

		/// <summary>
		/// ClearPrintWrite takes the area kind, HPosition, VPosition, and a Width and Height.
		/// PrintWrite below takes the same kind and positions but a Data string in place of the
		/// size.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearPrintWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClearPrintWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ClearPrintWrite(
			string ConsumerID,
			PointCardAreas Kind,
			int HPosition,
			int VPosition,
			int Width,
			int Height);

		/// <summary>
		/// Data is a string here, while the track and write buffers above are byte[], so text sent
		/// to PrintWrite crosses the wire as characters, not as raw bytes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/PrintWrite", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/PrintWriteResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void PrintWrite(
			string ConsumerID,
			PointCardAreas Kind,
			int HPosition,
			int VPosition,
			string Data);

		/// <summary>
		/// Rotation is an enum parameter, so only its defined members, or flags combinations, can
		/// be sent, and a consumer cannot pass a raw number the enum lacks.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/RotatePrint", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/RotatePrintResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void RotatePrint(
			string ConsumerID,
			Rotation Rotation);

		/// <summary>
		/// ValidateData takes ConsumerID and a string and returns nothing, so a rejection can only
		/// reach the caller as a UposException fault.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ValidateData", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ValidateDataResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ValidateData(
			string ConsumerID,
			string Data);

		/// <summary>
		/// EndInsertion and EndRemoval take no Timeout, unlike the Begin calls above.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/EndInsertion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/EndInsertionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void EndInsertion(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/EndRemoval", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/EndRemovalResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void EndRemoval(
			string ConsumerID);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CheckHealthResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void CheckHealth(
			string ConsumerID,
			HealthCheckLevel Level);

		/// <summary>
		/// Timeout is an int, and the call blocks until the provider replies. A long Timeout
		/// therefore also needs a client send timeout at least as long on the binding, or the
		/// client gives up first.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ClaimResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void Claim(
			string ConsumerID,
			int Timeout);

		/// <summary>
		/// Obj is typed object, so the DataContractSerializer writes its runtime type into the
		/// message. Any type it has not been given as a known type makes the call fail to
		/// serialize.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/DirectIOResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		DirectIOData DirectIO(
			string ConsumerID,
			int Command,
			int Data,
			object Obj);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ReleaseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void Release(
			string ConsumerID);

		/// <summary>
		/// The three statistics calls each take a StatisticList. RetrieveStatistics alone returns a
		/// result, a string, while ResetStatistics and UpdateStatistics return nothing.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/ResetStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void ResetStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// RetrieveStatistics returns its data as a single string rather than a list, so the
		/// consumer has to parse whatever format the provider writes.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/RetrieveStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string RetrieveStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UpdateStatisticsResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void UpdateStatistics(
			string ConsumerID,
			StatisticList StatisticsBuffer);

		/// <summary>
		/// CompareFirmwareVersion returns a CompareFirmwareResult. UpdateFirmware takes the same
		/// FirmwareFileName string but returns nothing, and because it is request-reply the client
		/// waits for it, bounded by the client's send timeout.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/CompareFirmwareVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		CompareFirmwareResult CompareFirmwareVersion(
			string ConsumerID,
			string FirmwareFileName);

		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UpdateFirmwareResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void UpdateFirmware(
			string ConsumerID,
			string FirmwareFileName);

		/// <summary>
		/// This takes no arguments, so it can be called without any ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetWSPOSVersionResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		UposVersion GetWSPOSVersion();

		/// <summary>
		/// Each call returns a single PointCardRWEvent value, so gathering several takes several
		/// polls, each its own round trip.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/PollForUPOSEventResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		PointCardRWEvent PollForUPOSEvent(
			string ConsumerID);

		/// <summary>
		/// A response goes back through this separate call with a PointCardRWEventResponse, not as
		/// part of PollForUPOSEvent's reply.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/SetEventResponseResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void SetEventResponse(
			string ConsumerID,
			PointCardRWEventResponse Response);

		/// <summary>
		/// GetProviderSessionTimeout returns a plain int and KeepAlive returns nothing, and both
		/// need the ConsumerID.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GetProviderSessionTimeoutResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		int GetProviderSessionTimeout(
			string ConsumerID);

		/// <summary>
		/// KeepAlive carries no data beyond ConsumerID, so its whole effect is the request itself
		/// reaching the provider.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/KeepAliveResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		void KeepAlive(
			string ConsumerID);

		/// <summary>
		/// This takes no ConsumerID, so a caller can obtain one here before making any of the calls
		/// above that require it.
		/// </summary>
		[OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/GenerateConsumerIDResponse"), FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/PointCardRW/UposException", Name = "UposException")]
		string GenerateConsumerID();
	}
}
