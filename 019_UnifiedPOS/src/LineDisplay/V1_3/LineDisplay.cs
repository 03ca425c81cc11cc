/*
 * Declares the WCF service contract a LineDisplay provider implements, with one method per SOAP
 * operation. Each operation is bound to an explicit Action URI made of the contract namespace plus
 * the operation name, and its ReplyAction appends "Response" to that name. Every operation
 * declares the same UposException fault, so a provider can return errors as that typed fault and
 * consumers can catch it as such. The members group into capability queries, property get/set
 * pairs, session and device lifecycle, text, window, glyph and bitmap output, statistics, firmware
 * and event polling. The interface itself enforces no call order, so any sequencing is left to the
 * class that implements it.
 */
using System;
using System.ServiceModel;

namespace UnifiedPOS.LineDisplay.V1_3
{
    /// <summary>
    /// WS-POS LineDisplay service contract: the operations the LineDisplay provider implements, each
    /// taking the caller's ConsumerID first except GetWSPOSVersion, GetEncryptedClaimedConsumerID
    /// and GenerateConsumerID.
    /// </summary>
    [ServiceContract(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/")]
    public interface LineDisplay
    {
        /// <summary>
        /// WCF dispatches an incoming message to this method only when the message's Action header
        /// matches this URI, and it labels the reply with ReplyAction. Like every GetCap member,
        /// this query takes nothing besides ConsumerID, but it returns a DisplayBlink rather than
        /// the bool most GetCap queries return.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBlink", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBlinkResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayBlink GetCapBlink(string ConsumerID);
        /// <summary>
        /// The contract does not tie this flag to DisplayBitmap or SetBitmap. Both stay callable
        /// whatever it returns, and the provider decides their outcome.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBitmapResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapBitmap(string ConsumerID);
        /// <summary>
        /// Bool counterpart of the GetBlinkRate and SetBlinkRate pair. Nothing in the contract
        /// stops SetBlinkRate from being called when this flag is false.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBlinkRate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBlinkRateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapBlinkRate(string ConsumerID);
        /// <summary>
        /// Reports brightness support only as a bool. The level itself is the int read by
        /// GetDeviceBrightness and written by SetDeviceBrightness, and the contract gives it no
        /// range.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBrightness", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapBrightnessResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapBrightness(string ConsumerID);
        /// <summary>
        /// Returns a CharacterSetCapability object, which is separate from the int that
        /// GetCharacterSet returns and from the CharacterSetList that GetCharacterSetList returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        CharacterSetCapability GetCapCharacterSet(string ConsumerID);
        /// <summary>
        /// The capability comes back as a bare int rather than a typed value, so what each number
        /// means is left to the provider. GetCursorType and SetCursorType use int in the same way.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCursorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCursorTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCapCursorType(string ConsumerID);
        /// <summary>
        /// Bool counterpart of the glyph members DefineGlyph, GetCustomGlyphList, GetGlyphHeight
        /// and GetGlyphWidth. The contract does not make any of them depend on this flag.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCustomGlyph", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCustomGlyphResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapCustomGlyph(string ConsumerID);
        /// <summary>
        /// Relates by name to SetDescriptor, ClearDescriptors and GetDeviceDescriptors. The
        /// descriptor count from GetDeviceDescriptors is a plain int with no stated bounds.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapDescriptors", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapDescriptorsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapDescriptors(string ConsumerID);
        /// <summary>
        /// Horizontal counterpart of GetCapVMarquee. Both directions share one set of marquee
        /// settings (type, format, unit wait and repeat wait), and none of those settings has a
        /// separate horizontal or vertical variant.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapHMarquee", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapHMarqueeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapHMarquee(string ConsumerID);
        /// <summary>
        /// Bool for the inter-character wait feature. The wait itself is read and written through
        /// GetInterCharacterWait and SetInterCharacterWait as an int, and the contract states no
        /// unit for it.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapICharWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapICharWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapICharWait(string ConsumerID);
        /// <summary>
        /// Reports only whether mapping is offered. The on/off switch is a separate bool, read by
        /// GetMapCharacterSet and written by SetMapCharacterSet.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapMapCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapMapCharacterSet(string ConsumerID);
        /// <summary>
        /// Returns a DisplayReadBack value. ReadCharacterAtCursor is the read operation it relates
        /// to by name, and that operation returns the character as an int.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapReadBack", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapReadBackResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayReadBack GetCapReadBack(string ConsumerID);
        /// <summary>
        /// Returns a DisplayReverse value. No GetCap member has a Set counterpart, so all
        /// capabilities are read-only over this contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapReverse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapReverseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayReverse GetCapReverse(string ConsumerID);
        /// <summary>
        /// Bool for screen-mode support. The list of modes, the current mode and changing the mode
        /// go through GetScreenModeList, GetScreenMode and SetScreenMode respectively.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapScreenMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapScreenModeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapScreenMode(string ConsumerID);
        /// <summary>
        /// Vertical counterpart of GetCapHMarquee, likewise a bool with no argument beyond
        /// ConsumerID.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapVMarquee", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapVMarqueeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapVMarquee(string ConsumerID);
        /// <summary>
        /// WCF contracts carry operations rather than properties, so each settable property here is
        /// split into a Get operation and a Set operation, each with its own Action. A read and a
        /// write are therefore two separate round trips.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetBlinkRate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetBlinkRateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetBlinkRate(string ConsumerID);
        /// <summary>
        /// Void setters still wait for their reply (here SetBlinkRateResponse), because no
        /// operation in this contract sets IsOneWay. A UposException fault can therefore reach the
        /// caller of any setter.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBlinkRate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBlinkRateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetBlinkRate(string ConsumerID, int BlinkRate);
        /// <summary>
        /// Returns the current set as an int, whereas GetCharacterSetList returns a
        /// CharacterSetList object. The contract does not tie the two together.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCharacterSet(string ConsumerID);
        /// <summary>
        /// Accepts any int, since the contract performs no range check. Rejecting an unsupported
        /// value falls to the provider, which can report it through the declared UposException
        /// fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCharacterSet(string ConsumerID, int CharacterSet);
        /// <summary>
        /// A reference-typed result such as this CharacterSetList can arrive null as well as empty,
        /// because the contract constrains neither case.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCharacterSetList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCharacterSetListResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        CharacterSetList GetCharacterSetList(string ConsumerID);
        /// <summary>
        /// Read-only int with no SetColumns counterpart. It is a different operation from
        /// GetDeviceColumns, and the contract does not relate the two numbers.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetColumns", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetColumnsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetColumns(string ConsumerID);
        /// <summary>
        /// Returns the current window as an int, which SetCurrentWindow can change.
        /// GetDeviceWindows returns a separate count, and the contract states no base or upper
        /// bound for either value.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCurrentWindow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCurrentWindowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCurrentWindow(string ConsumerID);
        /// <summary>
        /// Selects a window by int, with no range enforced here. RefreshWindow, by contrast, names
        /// its window explicitly instead of relying on this setting.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCurrentWindow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCurrentWindowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCurrentWindow(string ConsumerID, int CurrentWindow);
        /// <summary>
        /// Column and row are separate operations, so reading the full cursor position takes two
        /// calls, and the position can change if other calls run between them.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorColumn", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorColumnResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCursorColumn(string ConsumerID);
        /// <summary>
        /// Moving the cursor also takes two calls, SetCursorColumn and SetCursorRow. DisplayTextAt
        /// instead accepts Row and Column together in one message.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorColumn", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorColumnResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCursorColumn(string ConsumerID, int CursorColumn);
        /// <summary>
        /// Row half of the cursor position, an int whose origin the contract does not state. It
        /// pairs with GetCursorColumn.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorRow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorRowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCursorRow(string ConsumerID);
        /// <summary>
        /// Plain int with no range check here. Out-of-range handling is whatever the provider does,
        /// reported through the declared UposException fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorRow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorRowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCursorRow(string ConsumerID, int CursorRow);
        /// <summary>
        /// Shares the int type with GetCapCursorType, and the contract gives no mapping from
        /// numbers to cursor styles.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetCursorType(string ConsumerID);
        /// <summary>
        /// Any int is accepted at the contract level. Whether the value must match something
        /// GetCapCursorType reported is up to the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCursorType(string ConsumerID, int CursorType);
        /// <summary>
        /// Bool property read on its own round trip. SetCursorUpdate changes it.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorUpdate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCursorUpdateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCursorUpdate(string ConsumerID);
        /// <summary>
        /// Changes the bool read by GetCursorUpdate. Like every setter here, it returns nothing and
        /// waits for its Response reply.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorUpdate", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetCursorUpdateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetCursorUpdate(string ConsumerID, bool CursorUpdate);
        /// <summary>
        /// Returns a CustomGlyphList object, which can be null or empty. DefineGlyph is the
        /// operation that supplies glyphs by code.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCustomGlyphList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCustomGlyphListResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        CustomGlyphList GetCustomGlyphList(string ConsumerID);
        /// <summary>
        /// Level returned as a bare int. Both its range and its relation to GetCapBrightness are
        /// left to the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceBrightness", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceBrightnessResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetDeviceBrightness(string ConsumerID);
        /// <summary>
        /// Sends the new brightness as an int with no bounds checked by the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDeviceBrightness", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDeviceBrightnessResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetDeviceBrightness(string ConsumerID, int DeviceBrightness);
        /// <summary>
        /// Read-only device dimension, with no SetDeviceColumns. It is distinct from GetColumns,
        /// and the contract does not relate the two.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceColumns", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceColumnsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetDeviceColumns(string ConsumerID);
        /// <summary>
        /// Read-only int count. SetDescriptor takes a descriptor number as an int, but the contract
        /// does not check that number against this count.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceDescriptors", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceDescriptorsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetDeviceDescriptors(string ConsumerID);
        /// <summary>
        /// Read-only device dimension, distinct from GetRows, with no setter.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceRows", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceRowsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetDeviceRows(string ConsumerID);
        /// <summary>
        /// Read-only count of windows. CreateWindow and DestroyWindow do not take or return a
        /// window number, so this count is the only window total the contract exposes.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceWindows", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceWindowsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetDeviceWindows(string ConsumerID);
        /// <summary>
        /// Read-only int. DefineGlyph takes a byte array whose expected length the contract does
        /// not state in terms of this height or GetGlyphWidth.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetGlyphHeight", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetGlyphHeightResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetGlyphHeight(string ConsumerID);
        /// <summary>
        /// Read-only int, the width counterpart of GetGlyphHeight.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetGlyphWidth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetGlyphWidthResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetGlyphWidth(string ConsumerID);
        /// <summary>
        /// Wait value returned as an int with no unit declared in the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetInterCharacterWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetInterCharacterWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetInterCharacterWait(string ConsumerID);
        /// <summary>
        /// Sends the wait as an int, so negative or very large values pass the contract unchecked.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetInterCharacterWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetInterCharacterWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetInterCharacterWait(string ConsumerID, int InterCharacterWait);
        /// <summary>
        /// Reads the current mapping switch, a bool separate from the GetCapMapCharacterSet
        /// capability.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMapCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetMapCharacterSet(string ConsumerID);
        /// <summary>
        /// Writes the mapping switch. The contract does not check it against GetCapMapCharacterSet.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMapCharacterSet", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMapCharacterSetResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetMapCharacterSet(string ConsumerID, bool MapCharacterSet);
        /// <summary>
        /// Returns a DisplayMarqueeFormat value, which SetMarqueeFormat takes back in the same
        /// type.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeFormat", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeFormatResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayMarqueeFormat GetMarqueeFormat(string ConsumerID);
        /// <summary>
        /// Takes a DisplayMarqueeFormat value, so only values that type can carry can be sent.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeFormat", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeFormatResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetMarqueeFormat(string ConsumerID, DisplayMarqueeFormat MarqueeFormat);
        /// <summary>
        /// Repeat wait as an int with no unit in the contract. It is separate from the unit wait
        /// read by GetMarqueeUnitWait.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeRepeatWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeRepeatWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetMarqueeRepeatWait(string ConsumerID);
        /// <summary>
        /// Sends the repeat wait as an int, unchecked at the contract level.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeRepeatWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeRepeatWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetMarqueeRepeatWait(string ConsumerID, int MarqueeRepeatWait);
        /// <summary>
        /// Returns a DisplayMarqueeType value. Horizontal and vertical support are reported
        /// separately by GetCapHMarquee and GetCapVMarquee.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayMarqueeType GetMarqueeType(string ConsumerID);
        /// <summary>
        /// Takes a DisplayMarqueeType value. The contract does not check it against either marquee
        /// capability.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeType", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeTypeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetMarqueeType(string ConsumerID, DisplayMarqueeType MarqueeType);
        /// <summary>
        /// Unit wait as an int, distinct from the repeat wait, with no unit of measure stated.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeUnitWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMarqueeUnitWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetMarqueeUnitWait(string ConsumerID);
        /// <summary>
        /// Sends the unit wait as an int, unchecked at the contract level.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeUnitWait", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetMarqueeUnitWaitResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetMarqueeUnitWait(string ConsumerID, int MarqueeUnitWait);
        /// <summary>
        /// Read-only int with no setter. DisplayBitmap and SetBitmap take their own X alignment,
        /// which the contract does not check against this value.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMaximumX", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMaximumXResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetMaximumX(string ConsumerID);
        /// <summary>
        /// Read-only int, the Y counterpart of GetMaximumX.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMaximumY", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetMaximumYResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetMaximumY(string ConsumerID);
        /// <summary>
        /// Read-only int with no SetRows. It is distinct from GetDeviceRows.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetRows", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetRowsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetRows(string ConsumerID);
        /// <summary>
        /// Current mode returned as an int rather than an entry of the list type GetScreenModeList
        /// returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetScreenMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetScreenModeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetScreenMode(string ConsumerID);
        /// <summary>
        /// Selects the mode by int. Matching it against GetScreenModeList is left to the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetScreenMode", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetScreenModeResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetScreenMode(string ConsumerID, int ScreenMode);
        /// <summary>
        /// Returns a DisplayScreenModeList object, which may be null or empty like any
        /// reference-typed result.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetScreenModeList", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetScreenModeListResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DisplayScreenModeList GetScreenModeList(string ConsumerID);
        /// <summary>
        /// Returns a PowerReporting value, separate from the PowerNotification and PowerState types
        /// used by the power getters and setter.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapPowerReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapPowerReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        PowerReporting GetCapPowerReporting(string ConsumerID);
        /// <summary>
        /// Bool counterpart of RetrieveStatistics. The contract still lets that operation be called
        /// when this flag is false.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapStatisticsReporting", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapStatisticsReportingResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        /// <summary>
        /// Bool counterpart of UpdateStatistics and ResetStatistics, which both stay callable
        /// whatever it returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapUpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapUpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        /// <summary>
        /// CheckHealth returns nothing, and this string getter is the only text-returning health
        /// member in the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCheckHealthText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCheckHealthTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetCheckHealthText(string ConsumerID);
        /// <summary>
        /// Read-only bool, since there is no SetClaimed. Claiming changes only through the Claim
        /// and Release operations.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetClaimed", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetClaimedResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetClaimed(string ConsumerID);
        /// <summary>
        /// Reads the enabled flag as a bool. It changes only through SetDeviceEnabled.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        /// <summary>
        /// Enabling and disabling use one operation with a bool argument rather than two separate
        /// operations.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDeviceEnabled", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDeviceEnabledResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        /// <summary>
        /// Reads the FreezeEvents flag as a bool.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetFreezeEvents(string ConsumerID);
        /// <summary>
        /// Sets the flag as a bool. Its effect on what PollForUPOSEvent returns is not expressed in
        /// the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetFreezeEvents", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetFreezeEventsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        /// <summary>
        /// Returns the PowerNotification value, the same type SetPowerNotify takes.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        PowerNotification GetPowerNotify(string ConsumerID);
        /// <summary>
        /// Takes a PowerNotification value. The contract does not check it against
        /// GetCapPowerReporting.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetPowerNotify", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetPowerNotifyResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetPowerNotify(string ConsumerID, PowerNotification PowerNotify);
        /// <summary>
        /// Read-only PowerState value with no setter.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPowerState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPowerStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        PowerState GetPowerState(string ConsumerID);
        /// <summary>
        /// Read-only ControlState value, reachable without any argument beyond ConsumerID.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetState", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetStateResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        ControlState GetState(string ConsumerID);
        /// <summary>
        /// Bool counterpart of CompareFirmwareVersion, which stays callable whatever this returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapCompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        /// <summary>
        /// Bool counterpart of UpdateFirmware, which stays callable whatever this returns.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapUpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetCapUpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        /// <summary>
        /// Free-form string, which can be null or empty on the wire.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceControlDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceControlDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        /// <summary>
        /// Returns a UposVersion object rather than a string, so the parts arrive as separate
        /// fields.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceControlVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceControlVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        UposVersion GetDeviceControlVersion(string ConsumerID);
        /// <summary>
        /// Free-form service description string, distinct from GetDeviceControlDescription.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceServiceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceServiceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        /// <summary>
        /// Returns a UposVersion object of the same type as GetDeviceControlVersion, so the two
        /// results can be compared field by field.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceServiceVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetDeviceServiceVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        UposVersion GetDeviceServiceVersion(string ConsumerID);
        /// <summary>
        /// Free-form string describing the physical device, distinct from the name returned by
        /// GetPhysicalDeviceName.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPhysicalDeviceDescription", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPhysicalDeviceDescriptionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        /// <summary>
        /// Returns the physical device name as a string.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPhysicalDeviceName", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetPhysicalDeviceNameResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        /// <summary>
        /// Takes no ConsumerID, so the contract lets a caller invoke it without identifying itself.
        /// The result is a plain string.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetEncryptedClaimedConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetEncryptedClaimedConsumerIDResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GetEncryptedClaimedConsumerID();
        /// <summary>
        /// Alongside ConsumerID it sends EndpointAddress as a plain string, so the contract does
        /// not validate the address's format.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/OpenSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/OpenSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        /// <summary>
        /// Carries only ConsumerID. Any requirement that OpenSession come first is up to the
        /// provider, since the contract states none.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/OpenDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/OpenDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void OpenDevice(string ConsumerID);
        /// <summary>
        /// Counterpart of OpenDevice, taking only ConsumerID. Calling it does not end the session,
        /// which has its own CloseSession operation.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CloseDevice", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CloseDeviceResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void CloseDevice(string ConsumerID);
        /// <summary>
        /// Separate from CloseDevice, so a caller ends the device and the session with two distinct
        /// messages.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CloseSession", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CloseSessionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void CloseSession(string ConsumerID);
        /// <summary>
        /// Takes no region or window argument, so what it clears is decided by the provider.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ClearText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ClearTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void ClearText(string ConsumerID);
        /// <summary>
        /// Writes at no explicit position, unlike DisplayTextAt. The Attribute argument is a
        /// DisplayTextMode value.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void DisplayText(string ConsumerID, string Data, DisplayTextMode Attribute);
        /// <summary>
        /// Row and Column are both int and sit side by side, so swapping them still compiles. On
        /// the wire the parameters are matched by their element names.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayTextAt", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayTextAtResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void DisplayTextAt(string ConsumerID, int Row, int Column, string Data, DisplayTextMode Attribute);
        /// <summary>
        /// Takes a DisplayScrollText direction and an int count of Units, whose sign and range the
        /// contract leaves open.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ScrollText", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ScrollTextResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void ScrollText(string ConsumerID, DisplayScrollText Direction, int Units);
        /// <summary>
        /// Takes no argument beyond ConsumerID, so it has no way to select individual descriptors.
        /// SetDescriptor is the per-descriptor operation.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ClearDescriptors", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ClearDescriptorsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void ClearDescriptors(string ConsumerID);
        /// <summary>
        /// Takes the descriptor as an int together with a DisplaySetDescriptor Attribute. The
        /// number is not checked against GetDeviceDescriptors here.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDescriptor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetDescriptorResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetDescriptor(string ConsumerID, int Descriptor, DisplaySetDescriptor Attribute);
        /// <summary>
        /// All six sizes and positions are ints in a fixed order, so a swapped argument compiles
        /// silently. The operation returns nothing, so no new window number comes back.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CreateWindow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CreateWindowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void CreateWindow(string ConsumerID, int ViewportRow, int ViewportColumn, int ViewportHeight, int ViewportWidth, int WindowHeight, int WindowWidth);
        /// <summary>
        /// Names no window, so which window it removes is not expressed by the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DestroyWindow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DestroyWindowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void DestroyWindow(string ConsumerID);
        /// <summary>
        /// Unlike DestroyWindow, this takes the target window as an explicit int.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/RefreshWindow", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/RefreshWindowResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void RefreshWindow(string ConsumerID, int Window);
        /// <summary>
        /// DataContractSerializer sends the byte[] Glyph as base64 text. Neither its length nor the
        /// range of GlyphCode is stated by the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DefineGlyph", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DefineGlyphResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void DefineGlyph(string ConsumerID, int GlyphCode, byte[] Glyph);
        /// <summary>
        /// Returns the character as an int, not a string or char, and takes no position. It reads
        /// at the cursor set by SetCursorRow and SetCursorColumn.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ReadCharacterAtCursor", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ReadCharacterAtCursorResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int ReadCharacterAtCursor(string ConsumerID);
        /// <summary>
        /// Only the FileName string travels in the message, not the bitmap's bytes, so the name
        /// must resolve where the provider runs. Width and the alignments are plain ints.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DisplayBitmapResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void DisplayBitmap(string ConsumerID, string FileName, int Width, int AlignmentX, int AlignmentY);
        /// <summary>
        /// Same arguments as DisplayBitmap with a leading BitmapNumber int. The file is again
        /// passed only by name.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBitmap", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBitmapResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetBitmap(string ConsumerID, int BitmapNumber, string FileName, int Width, int AlignmentX, int AlignmentY);
        /// <summary>
        /// Returns nothing. GetCheckHealthText is the separate getter for the resulting text.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CheckHealth", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CheckHealthResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void CheckHealth(string ConsumerID, HealthCheckLevel Level);
        /// <summary>
        /// Timeout is a plain int to which the contract attaches no unit. A failed claim can
        /// surface only as the UposException fault, since the operation returns void.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/Claim", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ClaimResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void Claim(string ConsumerID, int Timeout);
        /// <summary>
        /// Obj is typed object, so the serializer must know the runtime type of whatever is passed,
        /// and an unknown type fails at serialization. The reply comes back as a DirectIOData
        /// object.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DirectIO", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/DirectIOResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        /// <summary>
        /// Counterpart of Claim, taking only ConsumerID.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/Release", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ReleaseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void Release(string ConsumerID);
        /// <summary>
        /// Takes a StatisticList and returns nothing, so any per-entry outcome can come back only
        /// through the fault.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ResetStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/ResetStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// Sends a StatisticList but returns a string rather than a list, so the results come back
        /// in text form.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/RetrieveStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/RetrieveStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// Takes a StatisticList with the same shape as ResetStatistics, and likewise returns
        /// nothing.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UpdateStatistics", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UpdateStatisticsResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer);
        /// <summary>
        /// Only FirmwareFileName travels, as a string, not the file's contents. The outcome arrives
        /// as a CompareFirmwareResult.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CompareFirmwareVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/CompareFirmwareVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        /// <summary>
        /// Sends only the firmware file name, as with CompareFirmwareVersion. Any progress or
        /// result is not returned by this void operation.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UpdateFirmware", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UpdateFirmwareResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        /// <summary>
        /// Takes no ConsumerID, so the contract lets it be called before or without any consumer
        /// identity.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetWSPOSVersion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetWSPOSVersionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        UposVersion GetWSPOSVersion();
        /// <summary>
        /// A pull-style event fetch that returns a LineDisplayEvent object, which can be null like
        /// any reference-typed result.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/PollForUPOSEvent", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/PollForUPOSEventResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        LineDisplayEvent PollForUPOSEvent(string ConsumerID);
        /// <summary>
        /// Return leg of polling, taking a LineDisplayEventResponse. Its ReplyAction is formed by
        /// appending Response to the operation name, which gives SetEventResponseResponse.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetEventResponse", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetEventResponseResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetEventResponse(string ConsumerID, LineDisplayEventResponse Response);
        /// <summary>
        /// This parameter is spelled consumerID in lower camel case. WCF uses parameter names as
        /// message element names, so on the wire it differs from the ConsumerID element the other
        /// operations use.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetBinaryConversionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetBinaryConversion(string consumerID);
        /// <summary>
        /// Both parameters here, consumerID and binaryConversion, are lower camel case, and their
        /// message element names differ from the capitalized style the other operations use.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBinaryConversion", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/SetBinaryConversionResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        /// <summary>
        /// Takes no input, so a caller can invoke it before holding any ConsumerID. The result is a
        /// plain string.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GenerateConsumerID", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GenerateConsumerIDResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        string GenerateConsumerID();
        /// <summary>
        /// Timeout returned as a bare int, with no unit stated in the contract.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetProviderSessionTimeout", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/GetProviderSessionTimeoutResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        /// <summary>
        /// Carries only ConsumerID and returns nothing. Like every void operation here, it still
        /// waits for its KeepAliveResponse reply.
        /// </summary>
        [OperationContract(Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/KeepAlive", ReplyAction = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/KeepAliveResponse")][FaultContract(typeof(UposException), Action = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/UposException", Name = "UposException")]
        void KeepAlive(string ConsumerID);
    }
}
