/*
 * Declares the delegate fields through which the POSPrinter proxy client drives ClientBase's
 * event-based asynchronous calls. For each call, ClientBase.InvokeAsync does three things in
 * order. It runs a BeginOperationDelegate to start the channel call. Once the IAsyncResult
 * completes, it runs an EndOperationDelegate to collect an object array of results. It then posts
 * a SendOrPostCallback carrying an InvokeAsyncCompletedEventArgs. The fields form 651 declarations
 * in 217 begin, end and completed triples, and no field is shared between two operations.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// The three delegates each XAsync method hands to InvokeAsync (begin, end, completed), one
        /// set per operation and for Open and Close; each is created on first use and then reused.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapRecRuledLineDelegate;
        
        /// <summary>
        /// EndOperationDelegate is ClientBase's nested delegate. It takes the IAsyncResult produced
        /// by the begin step and returns an object array. The array it returns becomes the Results
        /// of the InvokeAsyncCompletedEventArgs given to the same operation's completed callback,
        /// so the end and completed delegates of one triple must agree on the index of each value.
        /// If the end delegate throws, ClientBase catches the exception and reports it as Error on
        /// those event args, so the caller of the async method never sees it thrown.
        /// </summary>
        private EndOperationDelegate onEndGetCapRecRuledLineDelegate;
        
        /// <summary>
        /// SendOrPostCallback takes a single object, and ClientBase passes an
        /// InvokeAsyncCompletedEventArgs as that object. ClientBase posts the callback through the
        /// AsyncOperation it created when InvokeAsync began. It therefore runs on the
        /// synchronization context that was current at that moment, which is the UI thread when a
        /// Silverlight page starts the call. It is the last of the three delegates to run for a
        /// call, and it still runs when the end step failed, with Error set.
        /// </summary>
        private System.Threading.SendOrPostCallback onGetCapRecRuledLineCompletedDelegate;
        
        /// <summary>
        /// Every begin field has the type BeginOperationDelegate, ClientBase's nested delegate that
        /// takes an object array of input values, an AsyncCallback and a state object, and returns
        /// the IAsyncResult of the started call. Under InvokeAsync, ClientBase supplies the
        /// callback and the state itself, which is how the completion finds its way back to this
        /// triple's end and completed delegates. Only the input array comes from the caller.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapSlpRuledLineDelegate;
        
        /// <summary>
        /// BeginOperationDelegate and EndOperationDelegate appear without qualification because the
        /// class derives from ClientBase&lt;POSPrinter&gt;, where both are declared as protected
        /// nested types. SendOrPostCallback lives in System.Threading and therefore needs its full
        /// name. Moving these fields into a class outside the ClientBase hierarchy would leave the
        /// first two names unresolved.
        /// </summary>
        private EndOperationDelegate onEndGetCapSlpRuledLineDelegate;
        
        /// <summary>
        /// A field read before anything assigns it yields null, the default for every
        /// reference-typed field. Each new client object therefore starts with all 651 fields null,
        /// and one client's cached delegates never appear in another client's fields.
        /// </summary>
        private System.Threading.SendOrPostCallback onGetCapSlpRuledLineCompletedDelegate;
        
        /// <summary>
        /// DrawRuledLine has its own triple even though it sits between the two ruled-line
        /// capability triples and GetOutputID. Clearing or replacing one operation's cached
        /// delegates leaves every other operation's fields untouched.
        /// </summary>
        private BeginOperationDelegate onBeginDrawRuledLineDelegate;
        
        private EndOperationDelegate onEndDrawRuledLineDelegate;
        
        private System.Threading.SendOrPostCallback onDrawRuledLineCompletedDelegate;
        
        /// <summary>
        /// Within a triple, the operation name is the text left after removing the onBegin, onEnd
        /// or on prefix and the Delegate or CompletedDelegate suffix. Here that name is GetOutputID
        /// in all three fields.
        /// </summary>
        private BeginOperationDelegate onBeginGetOutputIDDelegate;
        
        private EndOperationDelegate onEndGetOutputIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetOutputIDCompletedDelegate;
        
        /// <summary>
        /// GetCapCharacterSet, GetCharacterSet, SetCharacterSet and GetCharacterSetList are four
        /// distinct triples. A text search for CharacterSet also matches GetCapMapCharacterSet,
        /// GetMapCharacterSet and SetMapCharacterSet, so such a search finds seven operations.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapCharacterSetDelegate;
        
        private EndOperationDelegate onEndGetCapCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapCharacterSetCompletedDelegate;
        
        /// <summary>
        /// The concurrent-station capability triples pair Jrn, Rec and Slp only in the orders
        /// JrnRec, JrnSlp and RecSlp. Names such as RecJrn or SlpRec do not exist.
        /// GetCapConcurrentPageMode is declared much lower, alongside the page-mode capability
        /// triples.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapConcurrentJrnRecDelegate;
        
        private EndOperationDelegate onEndGetCapConcurrentJrnRecDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapConcurrentJrnRecCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapConcurrentJrnSlpDelegate;
        
        private EndOperationDelegate onEndGetCapConcurrentJrnSlpDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapConcurrentJrnSlpCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapConcurrentRecSlpDelegate;
        
        private EndOperationDelegate onEndGetCapConcurrentRecSlpDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapConcurrentRecSlpCompletedDelegate;
        
        /// <summary>
        /// GetCapCoverSensor and the later GetCoverOpen share the word Cover but are separate
        /// triples with no fields in common.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapCoverSensorDelegate;
        
        private EndOperationDelegate onEndGetCapCoverSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapCoverSensorCompletedDelegate;
        
        /// <summary>
        /// GetCapMapCharacterSet is a capability triple; the Get and Set pair for MapCharacterSet
        /// appears further down among the settable names.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapMapCharacterSetDelegate;
        
        private EndOperationDelegate onEndGetCapMapCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapMapCharacterSetCompletedDelegate;
        
        /// <summary>
        /// GetCapTransaction and the later TransactionPrint triple are unrelated as far as these
        /// fields go. Each has its own three delegates.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapTransactionDelegate;
        
        private EndOperationDelegate onEndGetCapTransactionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapTransactionCompletedDelegate;
        
        /// <summary>
        /// The Jrn capability run starts here and holds twelve triples, from Present through Color.
        /// It has no BarCode, Bitmap, Left90, Right90, Rotate180, Papercut, Stamp or MarkFeed
        /// entries, so a capability name that exists for Rec or Slp need not exist for Jrn.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapJrnPresentDelegate;
        
        private EndOperationDelegate onEndGetCapJrnPresentDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnPresentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrn2ColorDelegate;
        
        private EndOperationDelegate onEndGetCapJrn2ColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrn2ColorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnBoldDelegate;
        
        private EndOperationDelegate onEndGetCapJrnBoldDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnBoldCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnDhighDelegate;
        
        private EndOperationDelegate onEndGetCapJrnDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnDwideDelegate;
        
        private EndOperationDelegate onEndGetCapJrnDwideDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnDwideCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnDwideDhighDelegate;
        
        private EndOperationDelegate onEndGetCapJrnDwideDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnDwideDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnEmptySensorDelegate;
        
        private EndOperationDelegate onEndGetCapJrnEmptySensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnEmptySensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnItalicDelegate;
        
        private EndOperationDelegate onEndGetCapJrnItalicDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnItalicCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnNearEndSensorDelegate;
        
        private EndOperationDelegate onEndGetCapJrnNearEndSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnNearEndSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnUnderlineDelegate;
        
        private EndOperationDelegate onEndGetCapJrnUnderlineDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnUnderlineCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnCartridgeSensorDelegate;
        
        private EndOperationDelegate onEndGetCapJrnCartridgeSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnCartridgeSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapJrnColorDelegate;
        
        private EndOperationDelegate onEndGetCapJrnColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapJrnColorCompletedDelegate;
        
        /// <summary>
        /// The Rec capability run holds twenty triples, from Present through MarkFeed. Compared
        /// with Jrn, it adds BarCode, Bitmap, Left90, Right90, Rotate180, Papercut, Stamp and
        /// MarkFeed. MarkFeed comes after Color, not in alphabetical order.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapRecPresentDelegate;
        
        private EndOperationDelegate onEndGetCapRecPresentDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecPresentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRec2ColorDelegate;
        
        private EndOperationDelegate onEndGetCapRec2ColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRec2ColorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecBarCodeDelegate;
        
        private EndOperationDelegate onEndGetCapRecBarCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecBarCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecBitmapDelegate;
        
        private EndOperationDelegate onEndGetCapRecBitmapDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecBitmapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecBoldDelegate;
        
        private EndOperationDelegate onEndGetCapRecBoldDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecBoldCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecDhighDelegate;
        
        private EndOperationDelegate onEndGetCapRecDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecDwideDelegate;
        
        private EndOperationDelegate onEndGetCapRecDwideDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecDwideCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecDwideDhighDelegate;
        
        private EndOperationDelegate onEndGetCapRecDwideDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecDwideDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecEmptySensorDelegate;
        
        private EndOperationDelegate onEndGetCapRecEmptySensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecEmptySensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecItalicDelegate;
        
        private EndOperationDelegate onEndGetCapRecItalicDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecItalicCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecLeft90Delegate;
        
        private EndOperationDelegate onEndGetCapRecLeft90Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecLeft90CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecNearEndSensorDelegate;
        
        private EndOperationDelegate onEndGetCapRecNearEndSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecNearEndSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecPapercutDelegate;
        
        private EndOperationDelegate onEndGetCapRecPapercutDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecPapercutCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecRight90Delegate;
        
        private EndOperationDelegate onEndGetCapRecRight90Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecRight90CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecRotate180Delegate;
        
        private EndOperationDelegate onEndGetCapRecRotate180Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecRotate180CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecStampDelegate;
        
        private EndOperationDelegate onEndGetCapRecStampDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecStampCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecUnderlineDelegate;
        
        private EndOperationDelegate onEndGetCapRecUnderlineDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecUnderlineCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecCartridgeSensorDelegate;
        
        private EndOperationDelegate onEndGetCapRecCartridgeSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecCartridgeSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecColorDelegate;
        
        private EndOperationDelegate onEndGetCapRecColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecColorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecMarkFeedDelegate;
        
        private EndOperationDelegate onEndGetCapRecMarkFeedDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecMarkFeedCompletedDelegate;
        
        /// <summary>
        /// The Slp capability run holds nineteen triples, from Present through Color. It has
        /// Fullslip and BothSidesPrint, which Rec lacks, and it has no Papercut, Stamp or MarkFeed,
        /// which Rec has.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapSlpPresentDelegate;
        
        private EndOperationDelegate onEndGetCapSlpPresentDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpPresentCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpFullslipDelegate;
        
        private EndOperationDelegate onEndGetCapSlpFullslipDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpFullslipCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlp2ColorDelegate;
        
        private EndOperationDelegate onEndGetCapSlp2ColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlp2ColorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpBarCodeDelegate;
        
        private EndOperationDelegate onEndGetCapSlpBarCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpBarCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpBitmapDelegate;
        
        private EndOperationDelegate onEndGetCapSlpBitmapDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpBitmapCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpBoldDelegate;
        
        private EndOperationDelegate onEndGetCapSlpBoldDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpBoldCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpDhighDelegate;
        
        private EndOperationDelegate onEndGetCapSlpDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpDwideDelegate;
        
        private EndOperationDelegate onEndGetCapSlpDwideDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpDwideCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpDwideDhighDelegate;
        
        private EndOperationDelegate onEndGetCapSlpDwideDhighDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpDwideDhighCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpEmptySensorDelegate;
        
        private EndOperationDelegate onEndGetCapSlpEmptySensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpEmptySensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpItalicDelegate;
        
        private EndOperationDelegate onEndGetCapSlpItalicDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpItalicCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpLeft90Delegate;
        
        private EndOperationDelegate onEndGetCapSlpLeft90Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpLeft90CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpNearEndSensorDelegate;
        
        private EndOperationDelegate onEndGetCapSlpNearEndSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpNearEndSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpRight90Delegate;
        
        private EndOperationDelegate onEndGetCapSlpRight90Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpRight90CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpRotate180Delegate;
        
        private EndOperationDelegate onEndGetCapSlpRotate180Delegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpRotate180CompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpUnderlineDelegate;
        
        private EndOperationDelegate onEndGetCapSlpUnderlineDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpUnderlineCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpBothSidesPrintDelegate;
        
        private EndOperationDelegate onEndGetCapSlpBothSidesPrintDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpBothSidesPrintCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpCartridgeSensorDelegate;
        
        private EndOperationDelegate onEndGetCapSlpCartridgeSensorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpCartridgeSensorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpColorDelegate;
        
        private EndOperationDelegate onEndGetCapSlpColorDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpColorCompletedDelegate;
        
        /// <summary>
        /// From here through SetRotateSpecial, a name that has a Set triple is followed directly by
        /// it. A Get triple does not imply a Set one: GetCharacterSetList, GetCoverOpen,
        /// GetErrorLevel, GetErrorStation, GetErrorString and GetFontTypefaceList stand alone.
        /// </summary>
        private BeginOperationDelegate onBeginGetAsyncModeDelegate;
        
        private EndOperationDelegate onEndGetAsyncModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetAsyncModeCompletedDelegate;
        
        /// <summary>
        /// SetAsyncMode has its own begin, end and completed fields rather than reusing those of
        /// GetAsyncMode. The two names are separate operations, so a change to the Get triple never
        /// affects the Set triple.
        /// </summary>
        private BeginOperationDelegate onBeginSetAsyncModeDelegate;
        
        private EndOperationDelegate onEndSetAsyncModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetAsyncModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCartridgeNotifyDelegate;
        
        private EndOperationDelegate onEndGetCartridgeNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onGetCartridgeNotifyCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCartridgeNotifyDelegate;
        
        private EndOperationDelegate onEndSetCartridgeNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onSetCartridgeNotifyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCharacterSetDelegate;
        
        private EndOperationDelegate onEndGetCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetCharacterSetCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCharacterSetDelegate;
        
        private EndOperationDelegate onEndSetCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onSetCharacterSetCompletedDelegate;
        
        /// <summary>
        /// GetCharacterSetList is a Get-only triple, separate from the GetCharacterSet and
        /// SetCharacterSet pair just above it.
        /// </summary>
        private BeginOperationDelegate onBeginGetCharacterSetListDelegate;
        
        private EndOperationDelegate onEndGetCharacterSetListDelegate;
        
        private System.Threading.SendOrPostCallback onGetCharacterSetListCompletedDelegate;
        
        /// <summary>
        /// The four Get-only triples from GetCoverOpen through GetErrorString sit between the
        /// CharacterSet names and GetFontTypefaceList. None of them has a Set counterpart anywhere
        /// in the list.
        /// </summary>
        private BeginOperationDelegate onBeginGetCoverOpenDelegate;
        
        private EndOperationDelegate onEndGetCoverOpenDelegate;
        
        private System.Threading.SendOrPostCallback onGetCoverOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetErrorLevelDelegate;
        
        private EndOperationDelegate onEndGetErrorLevelDelegate;
        
        private System.Threading.SendOrPostCallback onGetErrorLevelCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetErrorStationDelegate;
        
        private EndOperationDelegate onEndGetErrorStationDelegate;
        
        private System.Threading.SendOrPostCallback onGetErrorStationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetErrorStringDelegate;
        
        private EndOperationDelegate onEndGetErrorStringDelegate;
        
        private System.Threading.SendOrPostCallback onGetErrorStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFontTypefaceListDelegate;
        
        private EndOperationDelegate onEndGetFontTypefaceListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFontTypefaceListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFlagWhenIdleDelegate;
        
        private EndOperationDelegate onEndGetFlagWhenIdleDelegate;
        
        private System.Threading.SendOrPostCallback onGetFlagWhenIdleCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFlagWhenIdleDelegate;
        
        private EndOperationDelegate onEndSetFlagWhenIdleDelegate;
        
        private System.Threading.SendOrPostCallback onSetFlagWhenIdleCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMapCharacterSetDelegate;
        
        private EndOperationDelegate onEndGetMapCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetMapCharacterSetCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetMapCharacterSetDelegate;
        
        private EndOperationDelegate onEndSetMapCharacterSetDelegate;
        
        private System.Threading.SendOrPostCallback onSetMapCharacterSetCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetMapModeDelegate;
        
        private EndOperationDelegate onEndGetMapModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetMapModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetMapModeDelegate;
        
        private EndOperationDelegate onEndSetMapModeDelegate;
        
        private System.Threading.SendOrPostCallback onSetMapModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRotateSpecialDelegate;
        
        private EndOperationDelegate onEndGetRotateSpecialDelegate;
        
        private System.Threading.SendOrPostCallback onGetRotateSpecialCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRotateSpecialDelegate;
        
        private EndOperationDelegate onEndSetRotateSpecialDelegate;
        
        private System.Threading.SendOrPostCallback onSetRotateSpecialCompletedDelegate;
        
        /// <summary>
        /// The Jrn property triples run from GetJrnLineChars through SetJrnCurrentCartridge.
        /// LineChars, LineHeight, LineSpacing, LetterQuality and CurrentCartridge each have a Get
        /// and a Set triple. LineCharsList, LineWidth, Empty, NearEnd and CartridgeState have only
        /// a Get triple.
        /// </summary>
        private BeginOperationDelegate onBeginGetJrnLineCharsDelegate;
        
        private EndOperationDelegate onEndGetJrnLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetJrnLineCharsDelegate;
        
        private EndOperationDelegate onEndSetJrnLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onSetJrnLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnLineCharsListDelegate;
        
        private EndOperationDelegate onEndGetJrnLineCharsListDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLineCharsListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnLineHeightDelegate;
        
        private EndOperationDelegate onEndGetJrnLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetJrnLineHeightDelegate;
        
        private EndOperationDelegate onEndSetJrnLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onSetJrnLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnLineSpacingDelegate;
        
        private EndOperationDelegate onEndGetJrnLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLineSpacingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetJrnLineSpacingDelegate;
        
        private EndOperationDelegate onEndSetJrnLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onSetJrnLineSpacingCompletedDelegate;
        
        /// <summary>
        /// GetJrnLineWidth has no SetJrnLineWidth beside it, unlike the LineHeight and LineSpacing
        /// pairs around it. The same holds for the Rec and Slp LineWidth triples.
        /// </summary>
        private BeginOperationDelegate onBeginGetJrnLineWidthDelegate;
        
        private EndOperationDelegate onEndGetJrnLineWidthDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLineWidthCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnLetterQualityDelegate;
        
        private EndOperationDelegate onEndGetJrnLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetJrnLetterQualityDelegate;
        
        private EndOperationDelegate onEndSetJrnLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onSetJrnLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnEmptyDelegate;
        
        private EndOperationDelegate onEndGetJrnEmptyDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnEmptyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnNearEndDelegate;
        
        private EndOperationDelegate onEndGetJrnNearEndDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnNearEndCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnCartridgeStateDelegate;
        
        private EndOperationDelegate onEndGetJrnCartridgeStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnCartridgeStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetJrnCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndGetJrnCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onGetJrnCurrentCartridgeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetJrnCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndSetJrnCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onSetJrnCurrentCartridgeCompletedDelegate;
        
        /// <summary>
        /// The Rec property triples follow the Jrn layout. Between NearEnd and CartridgeState they
        /// insert five more Get-only triples: SidewaysMaxLines, SidewaysMaxChars, LinesToPaperCut,
        /// BarCodeRotationList and BitmapRotationList.
        /// </summary>
        private BeginOperationDelegate onBeginGetRecLineCharsDelegate;
        
        private EndOperationDelegate onEndGetRecLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRecLineCharsDelegate;
        
        private EndOperationDelegate onEndSetRecLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onSetRecLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLineCharsListDelegate;
        
        private EndOperationDelegate onEndGetRecLineCharsListDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLineCharsListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLineHeightDelegate;
        
        private EndOperationDelegate onEndGetRecLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRecLineHeightDelegate;
        
        private EndOperationDelegate onEndSetRecLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onSetRecLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLineSpacingDelegate;
        
        private EndOperationDelegate onEndGetRecLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLineSpacingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRecLineSpacingDelegate;
        
        private EndOperationDelegate onEndSetRecLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onSetRecLineSpacingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLineWidthDelegate;
        
        private EndOperationDelegate onEndGetRecLineWidthDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLineWidthCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLetterQualityDelegate;
        
        private EndOperationDelegate onEndGetRecLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRecLetterQualityDelegate;
        
        private EndOperationDelegate onEndSetRecLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onSetRecLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecEmptyDelegate;
        
        private EndOperationDelegate onEndGetRecEmptyDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecEmptyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecNearEndDelegate;
        
        private EndOperationDelegate onEndGetRecNearEndDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecNearEndCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecSidewaysMaxLinesDelegate;
        
        private EndOperationDelegate onEndGetRecSidewaysMaxLinesDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecSidewaysMaxLinesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecSidewaysMaxCharsDelegate;
        
        private EndOperationDelegate onEndGetRecSidewaysMaxCharsDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecSidewaysMaxCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecLinesToPaperCutDelegate;
        
        private EndOperationDelegate onEndGetRecLinesToPaperCutDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecLinesToPaperCutCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecBarCodeRotationListDelegate;
        
        private EndOperationDelegate onEndGetRecBarCodeRotationListDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecBarCodeRotationListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecBitmapRotationListDelegate;
        
        private EndOperationDelegate onEndGetRecBitmapRotationListDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecBitmapRotationListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecCartridgeStateDelegate;
        
        private EndOperationDelegate onEndGetRecCartridgeStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecCartridgeStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetRecCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndGetRecCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onGetRecCurrentCartridgeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetRecCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndSetRecCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onSetRecCurrentCartridgeCompletedDelegate;
        
        /// <summary>
        /// The Slp property triples follow the Rec layout, with one difference. In place of
        /// LinesToPaperCut they have MaxLines and LinesNearEndToEnd, and after the two rotation
        /// lists they add PrintSide. All of these are Get only.
        /// </summary>
        private BeginOperationDelegate onBeginGetSlpLineCharsDelegate;
        
        private EndOperationDelegate onEndGetSlpLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSlpLineCharsDelegate;
        
        private EndOperationDelegate onEndSetSlpLineCharsDelegate;
        
        private System.Threading.SendOrPostCallback onSetSlpLineCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLineCharsListDelegate;
        
        private EndOperationDelegate onEndGetSlpLineCharsListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLineCharsListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLineHeightDelegate;
        
        private EndOperationDelegate onEndGetSlpLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSlpLineHeightDelegate;
        
        private EndOperationDelegate onEndSetSlpLineHeightDelegate;
        
        private System.Threading.SendOrPostCallback onSetSlpLineHeightCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLineSpacingDelegate;
        
        private EndOperationDelegate onEndGetSlpLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLineSpacingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSlpLineSpacingDelegate;
        
        private EndOperationDelegate onEndSetSlpLineSpacingDelegate;
        
        private System.Threading.SendOrPostCallback onSetSlpLineSpacingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLineWidthDelegate;
        
        private EndOperationDelegate onEndGetSlpLineWidthDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLineWidthCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLetterQualityDelegate;
        
        private EndOperationDelegate onEndGetSlpLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSlpLetterQualityDelegate;
        
        private EndOperationDelegate onEndSetSlpLetterQualityDelegate;
        
        private System.Threading.SendOrPostCallback onSetSlpLetterQualityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpEmptyDelegate;
        
        private EndOperationDelegate onEndGetSlpEmptyDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpEmptyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpNearEndDelegate;
        
        private EndOperationDelegate onEndGetSlpNearEndDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpNearEndCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpSidewaysMaxLinesDelegate;
        
        private EndOperationDelegate onEndGetSlpSidewaysMaxLinesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpSidewaysMaxLinesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpSidewaysMaxCharsDelegate;
        
        private EndOperationDelegate onEndGetSlpSidewaysMaxCharsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpSidewaysMaxCharsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpMaxLinesDelegate;
        
        private EndOperationDelegate onEndGetSlpMaxLinesDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpMaxLinesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpLinesNearEndToEndDelegate;
        
        private EndOperationDelegate onEndGetSlpLinesNearEndToEndDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpLinesNearEndToEndCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpBarCodeRotationListDelegate;
        
        private EndOperationDelegate onEndGetSlpBarCodeRotationListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpBarCodeRotationListCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpBitmapRotationListDelegate;
        
        private EndOperationDelegate onEndGetSlpBitmapRotationListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpBitmapRotationListCompletedDelegate;
        
        /// <summary>
        /// PrintSide has only a Get triple. ChangePrintSide, declared among the action triples
        /// further down, is a separate operation with its own three fields.
        /// </summary>
        private BeginOperationDelegate onBeginGetSlpPrintSideDelegate;
        
        private EndOperationDelegate onEndGetSlpPrintSideDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpPrintSideCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpCartridgeStateDelegate;
        
        private EndOperationDelegate onEndGetSlpCartridgeStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpCartridgeStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSlpCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndGetSlpCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSlpCurrentCartridgeCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetSlpCurrentCartridgeDelegate;
        
        private EndOperationDelegate onEndSetSlpCurrentCartridgeDelegate;
        
        private System.Threading.SendOrPostCallback onSetSlpCurrentCartridgeCompletedDelegate;
        
        /// <summary>
        /// The page-mode fields are split into two places. This block holds the three page-mode
        /// capability triples, GetPageModeArea, GetPageModeDescriptor and the HorizontalPosition
        /// pair. The PrintArea, PrintDirection, Station and VerticalPosition pairs sit near the
        /// end, after GetDeviceControlVersion.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapConcurrentPageModeDelegate;
        
        private EndOperationDelegate onEndGetCapConcurrentPageModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapConcurrentPageModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapRecPageModeDelegate;
        
        private EndOperationDelegate onEndGetCapRecPageModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapRecPageModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapSlpPageModeDelegate;
        
        private EndOperationDelegate onEndGetCapSlpPageModeDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapSlpPageModeCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModeAreaDelegate;
        
        private EndOperationDelegate onEndGetPageModeAreaDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModeAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModeDescriptorDelegate;
        
        private EndOperationDelegate onEndGetPageModeDescriptorDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModeDescriptorCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModeHorizontalPositionDelegate;
        
        private EndOperationDelegate onEndGetPageModeHorizontalPositionDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModeHorizontalPositionCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPageModeHorizontalPositionDelegate;
        
        private EndOperationDelegate onEndSetPageModeHorizontalPositionDelegate;
        
        private System.Threading.SendOrPostCallback onSetPageModeHorizontalPositionCompletedDelegate;
        
        /// <summary>
        /// The DeviceService and PhysicalDevice Get triples start here. The similarly named
        /// GetDeviceControlDescription and GetDeviceControlVersion are declared much later, with
        /// the device-wide property triples.
        /// </summary>
        private BeginOperationDelegate onBeginGetDeviceServiceDescriptionDelegate;
        
        private EndOperationDelegate onEndGetDeviceServiceDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceServiceDescriptionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeviceServiceVersionDelegate;
        
        private EndOperationDelegate onEndGetDeviceServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceServiceVersionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPhysicalDeviceDescriptionDelegate;
        
        private EndOperationDelegate onEndGetPhysicalDeviceDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhysicalDeviceDescriptionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPhysicalDeviceNameDelegate;
        
        private EndOperationDelegate onEndGetPhysicalDeviceNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetPhysicalDeviceNameCompletedDelegate;
        
        /// <summary>
        /// OpenSession, OpenDevice, CloseDevice and CloseSession are ordinary operation triples,
        /// distinct from the bare Open and Close triples at the end. Because
        /// onBeginOpenSessionDelegate and onBeginOpenDelegate differ only by Session, a find or
        /// replace on Open or Close must match the full field name.
        /// </summary>
        private BeginOperationDelegate onBeginOpenSessionDelegate;
        
        private EndOperationDelegate onEndOpenSessionDelegate;
        
        private System.Threading.SendOrPostCallback onOpenSessionCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDeviceDelegate;
        
        private EndOperationDelegate onEndOpenDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onOpenDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDeviceDelegate;
        
        private EndOperationDelegate onEndCloseDeviceDelegate;
        
        private System.Threading.SendOrPostCallback onCloseDeviceCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseSessionDelegate;
        
        private EndOperationDelegate onEndCloseSessionDelegate;
        
        private System.Threading.SendOrPostCallback onCloseSessionCompletedDelegate;
        
        /// <summary>
        /// ClearPrintArea and PageModePrint are placed with the action triples, not with the
        /// page-mode property triples, and share no fields with them.
        /// </summary>
        private BeginOperationDelegate onBeginClearPrintAreaDelegate;
        
        private EndOperationDelegate onEndClearPrintAreaDelegate;
        
        private System.Threading.SendOrPostCallback onClearPrintAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginPageModePrintDelegate;
        
        private EndOperationDelegate onEndPageModePrintDelegate;
        
        private System.Threading.SendOrPostCallback onPageModePrintCompletedDelegate;
        
        /// <summary>
        /// This operation is named BeginInsertion, so its begin field has a doubled prefix,
        /// onBeginBeginInsertionDelegate, and its end field is onEndBeginInsertionDelegate.
        /// </summary>
        private BeginOperationDelegate onBeginBeginInsertionDelegate;
        
        private EndOperationDelegate onEndBeginInsertionDelegate;
        
        /// <summary>
        /// This is the completed callback of BeginInsertion, not a begin field. The on prefix plus
        /// BeginInsertion plus CompletedDelegate produces a name that reads like the begin field of
        /// an InsertionCompleted operation, and no such operation exists here.
        /// </summary>
        private System.Threading.SendOrPostCallback onBeginInsertionCompletedDelegate;
        
        /// <summary>
        /// BeginRemoval follows the same doubled-prefix pattern. onBeginBeginRemovalDelegate is its
        /// begin field, and onBeginRemovalCompletedDelegate, two fields further on, is its
        /// completed callback.
        /// </summary>
        private BeginOperationDelegate onBeginBeginRemovalDelegate;
        
        private EndOperationDelegate onEndBeginRemovalDelegate;
        
        private System.Threading.SendOrPostCallback onBeginRemovalCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangePrintSideDelegate;
        
        private EndOperationDelegate onEndChangePrintSideDelegate;
        
        private System.Threading.SendOrPostCallback onChangePrintSideCompletedDelegate;
        
        private BeginOperationDelegate onBeginCutPaperDelegate;
        
        private EndOperationDelegate onEndCutPaperDelegate;
        
        private System.Threading.SendOrPostCallback onCutPaperCompletedDelegate;
        
        /// <summary>
        /// EndInsertion mirrors the BeginInsertion case on the end side. Its begin field is
        /// onBeginEndInsertionDelegate and its end field is onEndEndInsertionDelegate. Two fields
        /// further on, onEndInsertionCompletedDelegate is its completed callback, not an end
        /// delegate.
        /// </summary>
        private BeginOperationDelegate onBeginEndInsertionDelegate;
        
        private EndOperationDelegate onEndEndInsertionDelegate;
        
        private System.Threading.SendOrPostCallback onEndInsertionCompletedDelegate;
        
        /// <summary>
        /// EndRemoval follows the same pattern: onEndEndRemovalDelegate is its end field, and
        /// onEndRemovalCompletedDelegate is its completed callback.
        /// </summary>
        private BeginOperationDelegate onBeginEndRemovalDelegate;
        
        private EndOperationDelegate onEndEndRemovalDelegate;
        
        private System.Threading.SendOrPostCallback onEndRemovalCompletedDelegate;
        
        private BeginOperationDelegate onBeginMarkFeedDelegate;
        
        private EndOperationDelegate onEndMarkFeedDelegate;
        
        private System.Threading.SendOrPostCallback onMarkFeedCompletedDelegate;
        
        /// <summary>
        /// PrintBarCode, PrintBitmap, PrintImmediate, PrintNormal, PrintTwoNormal and RotatePrint
        /// each have their own triple. PrintMemoryBitmap is declared apart from them, after
        /// ValidateData.
        /// </summary>
        private BeginOperationDelegate onBeginPrintBarCodeDelegate;
        
        private EndOperationDelegate onEndPrintBarCodeDelegate;
        
        private System.Threading.SendOrPostCallback onPrintBarCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginPrintBitmapDelegate;
        
        private EndOperationDelegate onEndPrintBitmapDelegate;
        
        private System.Threading.SendOrPostCallback onPrintBitmapCompletedDelegate;
        
        private BeginOperationDelegate onBeginPrintImmediateDelegate;
        
        private EndOperationDelegate onEndPrintImmediateDelegate;
        
        private System.Threading.SendOrPostCallback onPrintImmediateCompletedDelegate;
        
        private BeginOperationDelegate onBeginPrintNormalDelegate;
        
        private EndOperationDelegate onEndPrintNormalDelegate;
        
        private System.Threading.SendOrPostCallback onPrintNormalCompletedDelegate;
        
        private BeginOperationDelegate onBeginPrintTwoNormalDelegate;
        
        private EndOperationDelegate onEndPrintTwoNormalDelegate;
        
        private System.Threading.SendOrPostCallback onPrintTwoNormalCompletedDelegate;
        
        private BeginOperationDelegate onBeginRotatePrintDelegate;
        
        private EndOperationDelegate onEndRotatePrintDelegate;
        
        private System.Threading.SendOrPostCallback onRotatePrintCompletedDelegate;
        
        /// <summary>
        /// SetBitmap and SetLogo begin with Set but have no Get triple anywhere in the list, unlike
        /// the property pairs above. A Set prefix alone says nothing about a matching getter.
        /// </summary>
        private BeginOperationDelegate onBeginSetBitmapDelegate;
        
        private EndOperationDelegate onEndSetBitmapDelegate;
        
        private System.Threading.SendOrPostCallback onSetBitmapCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetLogoDelegate;
        
        private EndOperationDelegate onEndSetLogoDelegate;
        
        private System.Threading.SendOrPostCallback onSetLogoCompletedDelegate;
        
        private BeginOperationDelegate onBeginTransactionPrintDelegate;
        
        private EndOperationDelegate onEndTransactionPrintDelegate;
        
        private System.Threading.SendOrPostCallback onTransactionPrintCompletedDelegate;
        
        private BeginOperationDelegate onBeginValidateDataDelegate;
        
        private EndOperationDelegate onEndValidateDataDelegate;
        
        private System.Threading.SendOrPostCallback onValidateDataCompletedDelegate;
        
        /// <summary>
        /// PrintMemoryBitmap is a separate triple from PrintBitmap, although both names end in
        /// Bitmap.
        /// </summary>
        private BeginOperationDelegate onBeginPrintMemoryBitmapDelegate;
        
        private EndOperationDelegate onEndPrintMemoryBitmapDelegate;
        
        private System.Threading.SendOrPostCallback onPrintMemoryBitmapCompletedDelegate;
        
        private BeginOperationDelegate onBeginClearOutputDelegate;
        
        private EndOperationDelegate onEndClearOutputDelegate;
        
        private System.Threading.SendOrPostCallback onClearOutputCompletedDelegate;
        
        /// <summary>
        /// CheckHealth and GetCheckHealthText are different operations. The text getter's triple is
        /// declared further down, with the device-wide Get triples.
        /// </summary>
        private BeginOperationDelegate onBeginCheckHealthDelegate;
        
        private EndOperationDelegate onEndCheckHealthDelegate;
        
        private System.Threading.SendOrPostCallback onCheckHealthCompletedDelegate;
        
        /// <summary>
        /// Claim and Release are two separate triples. GetClaimed, declared later among the Get
        /// triples, is a third, and none of them shares a field with the others.
        /// </summary>
        private BeginOperationDelegate onBeginClaimDelegate;
        
        private EndOperationDelegate onEndClaimDelegate;
        
        private System.Threading.SendOrPostCallback onClaimCompletedDelegate;
        
        private BeginOperationDelegate onBeginDirectIODelegate;
        
        private EndOperationDelegate onEndDirectIODelegate;
        
        private System.Threading.SendOrPostCallback onDirectIOCompletedDelegate;
        
        private BeginOperationDelegate onBeginReleaseDelegate;
        
        private EndOperationDelegate onEndReleaseDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseCompletedDelegate;
        
        /// <summary>
        /// The statistics operations ResetStatistics, RetrieveStatistics and UpdateStatistics come
        /// with two capability triples, GetCapStatisticsReporting and GetCapUpdateStatistics. Those
        /// are declared after SetEventResponse, not next to these.
        /// </summary>
        private BeginOperationDelegate onBeginResetStatisticsDelegate;
        
        private EndOperationDelegate onEndResetStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onResetStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginRetrieveStatisticsDelegate;
        
        private EndOperationDelegate onEndRetrieveStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onRetrieveStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateStatisticsDelegate;
        
        private EndOperationDelegate onEndUpdateStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateStatisticsCompletedDelegate;
        
        /// <summary>
        /// CompareFirmwareVersion and UpdateFirmware likewise have related capability triples,
        /// GetCapCompareFirmwareVersion and GetCapUpdateFirmware, declared further down after the
        /// statistics capabilities.
        /// </summary>
        private BeginOperationDelegate onBeginCompareFirmwareVersionDelegate;
        
        private EndOperationDelegate onEndCompareFirmwareVersionDelegate;
        
        private System.Threading.SendOrPostCallback onCompareFirmwareVersionCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateFirmwareDelegate;
        
        private EndOperationDelegate onEndUpdateFirmwareDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateFirmwareCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetWSPOSVersionDelegate;
        
        private EndOperationDelegate onEndGetWSPOSVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetWSPOSVersionCompletedDelegate;
        
        /// <summary>
        /// PollForUPOSEvent uses the same three delegate types as every other operation. Nothing in
        /// its fields sets it apart from a one-shot call such as GetWSPOSVersion just above.
        /// </summary>
        private BeginOperationDelegate onBeginPollForUPOSEventDelegate;
        
        private EndOperationDelegate onEndPollForUPOSEventDelegate;
        
        private System.Threading.SendOrPostCallback onPollForUPOSEventCompletedDelegate;
        
        /// <summary>
        /// SetEventResponse, like SetBitmap and SetLogo, has no Get counterpart in the list.
        /// </summary>
        private BeginOperationDelegate onBeginSetEventResponseDelegate;
        
        private EndOperationDelegate onEndSetEventResponseDelegate;
        
        private System.Threading.SendOrPostCallback onSetEventResponseCompletedDelegate;
        
        /// <summary>
        /// A second run of capability triples starts here, separate from the station runs near the
        /// top. It covers PowerReporting, StatisticsReporting, UpdateStatistics,
        /// CompareFirmwareVersion and UpdateFirmware.
        /// </summary>
        private BeginOperationDelegate onBeginGetCapPowerReportingDelegate;
        
        private EndOperationDelegate onEndGetCapPowerReportingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapPowerReportingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapStatisticsReportingDelegate;
        
        private EndOperationDelegate onEndGetCapStatisticsReportingDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapStatisticsReportingCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapUpdateStatisticsDelegate;
        
        private EndOperationDelegate onEndGetCapUpdateStatisticsDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapUpdateStatisticsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapCompareFirmwareVersionDelegate;
        
        private EndOperationDelegate onEndGetCapCompareFirmwareVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapCompareFirmwareVersionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCapUpdateFirmwareDelegate;
        
        private EndOperationDelegate onEndGetCapUpdateFirmwareDelegate;
        
        private System.Threading.SendOrPostCallback onGetCapUpdateFirmwareCompletedDelegate;
        
        /// <summary>
        /// The device-wide property triples run from GetCheckHealthText through
        /// GetDeviceControlVersion. Only DeviceEnabled, FreezeEvents and PowerNotify have a Set
        /// triple. CheckHealthText, Claimed, PowerState, State and the two DeviceControl names are
        /// Get only.
        /// </summary>
        private BeginOperationDelegate onBeginGetCheckHealthTextDelegate;
        
        private EndOperationDelegate onEndGetCheckHealthTextDelegate;
        
        private System.Threading.SendOrPostCallback onGetCheckHealthTextCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetClaimedDelegate;
        
        private EndOperationDelegate onEndGetClaimedDelegate;
        
        private System.Threading.SendOrPostCallback onGetClaimedCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeviceEnabledDelegate;
        
        private EndOperationDelegate onEndGetDeviceEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceEnabledCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetDeviceEnabledDelegate;
        
        private EndOperationDelegate onEndSetDeviceEnabledDelegate;
        
        private System.Threading.SendOrPostCallback onSetDeviceEnabledCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFreezeEventsDelegate;
        
        private EndOperationDelegate onEndGetFreezeEventsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFreezeEventsCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetFreezeEventsDelegate;
        
        private EndOperationDelegate onEndSetFreezeEventsDelegate;
        
        private System.Threading.SendOrPostCallback onSetFreezeEventsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPowerNotifyDelegate;
        
        private EndOperationDelegate onEndGetPowerNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onGetPowerNotifyCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPowerNotifyDelegate;
        
        private EndOperationDelegate onEndSetPowerNotifyDelegate;
        
        private System.Threading.SendOrPostCallback onSetPowerNotifyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPowerStateDelegate;
        
        private EndOperationDelegate onEndGetPowerStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetPowerStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetStateDelegate;
        
        private EndOperationDelegate onEndGetStateDelegate;
        
        private System.Threading.SendOrPostCallback onGetStateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeviceControlDescriptionDelegate;
        
        private EndOperationDelegate onEndGetDeviceControlDescriptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceControlDescriptionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetDeviceControlVersionDelegate;
        
        private EndOperationDelegate onEndGetDeviceControlVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDeviceControlVersionCompletedDelegate;
        
        /// <summary>
        /// All four names in this second page-mode block come as Get and Set pairs.
        /// GetPageModePrintArea is a different operation from GetPageModeArea, despite the similar
        /// names.
        /// </summary>
        private BeginOperationDelegate onBeginGetPageModePrintAreaDelegate;
        
        private EndOperationDelegate onEndGetPageModePrintAreaDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModePrintAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPageModePrintAreaDelegate;
        
        private EndOperationDelegate onEndSetPageModePrintAreaDelegate;
        
        private System.Threading.SendOrPostCallback onSetPageModePrintAreaCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModePrintDirectionDelegate;
        
        private EndOperationDelegate onEndGetPageModePrintDirectionDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModePrintDirectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPageModePrintDirectionDelegate;
        
        private EndOperationDelegate onEndSetPageModePrintDirectionDelegate;
        
        private System.Threading.SendOrPostCallback onSetPageModePrintDirectionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModeStationDelegate;
        
        private EndOperationDelegate onEndGetPageModeStationDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModeStationCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPageModeStationDelegate;
        
        private EndOperationDelegate onEndSetPageModeStationDelegate;
        
        private System.Threading.SendOrPostCallback onSetPageModeStationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageModeVerticalPositionDelegate;
        
        private EndOperationDelegate onEndGetPageModeVerticalPositionDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageModeVerticalPositionCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetPageModeVerticalPositionDelegate;
        
        private EndOperationDelegate onEndSetPageModeVerticalPositionDelegate;
        
        private System.Threading.SendOrPostCallback onSetPageModeVerticalPositionCompletedDelegate;
        
        /// <summary>
        /// GenerateConsumerID, GetProviderSessionTimeout and KeepAlive are the last named operation
        /// triples before the Open and Close triples.
        /// </summary>
        private BeginOperationDelegate onBeginGenerateConsumerIDDelegate;
        
        private EndOperationDelegate onEndGenerateConsumerIDDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateConsumerIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetProviderSessionTimeoutDelegate;
        
        private EndOperationDelegate onEndGetProviderSessionTimeoutDelegate;
        
        private System.Threading.SendOrPostCallback onGetProviderSessionTimeoutCompletedDelegate;
        
        private BeginOperationDelegate onBeginKeepAliveDelegate;
        
        private EndOperationDelegate onEndKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onKeepAliveCompletedDelegate;
        
        /// <summary>
        /// The Open triple uses the same BeginOperationDelegate, EndOperationDelegate and
        /// SendOrPostCallback types as the operation triples. Its completed field,
        /// onOpenCompletedDelegate, is distinct from OpenSession's onOpenSessionCompletedDelegate
        /// and OpenDevice's onOpenDeviceCompletedDelegate.
        /// </summary>
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        /// <summary>
        /// The Close triple is the 217th and last. onBeginCloseDelegate is separate from
        /// onBeginCloseDeviceDelegate and onBeginCloseSessionDelegate, even though all three begin
        /// with the same text.
        /// </summary>
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
    }
}
