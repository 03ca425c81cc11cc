/*
 * Turns a printer service's operations into event-based asynchronous calls for Silverlight
 * callers, built on WCF's Begin/End channel pattern. For each operation, an XxxAsync method caches
 * three delegates and passes them to ClientBase.InvokeAsync. The OnBegin delegate unpacks the
 * positional argument array and calls the explicit POSPrinter Begin member, which forwards to
 * base.Channel. The OnEnd delegate finishes the call and boxes any return value into an object
 * array. The OnCompleted callback is then posted back and raises the matching Completed event,
 * with getters using a typed event-args class and setters plain AsyncCompletedEventArgs.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;

    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// End step for GetCharacterSet. InvokeAsync calls it once the channel signals completion,
        /// and the array it returns becomes e.Results in OnGetCharacterSetCompleted. If the service
        /// call failed, the End call throws here, and InvokeAsync records that exception as e.Error
        /// instead of letting it escape to the caller.
        /// </summary>
        private object[] OnEndGetCharacterSet(System.IAsyncResult result) {
            // The cast is needed to reach the interface member. This class implements its
            // POSPrinter Begin/End members explicitly, so they cannot be called through this
            // without going via the interface type.
            int retVal = ((POSPrinter)(this)).EndGetCharacterSet(result);
            // The int is boxed into a one-element array because EndOperationDelegate must return
            // object[]. The typed event args built in the completion handler receive this array as
            // their results.
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts through the operation's captured
        /// synchronization context, normally the thread that started the call. With no subscribers,
        /// the outcome, including any error, is dropped silently, because nothing here rethrows
        /// e.Error.
        /// </summary>
        private void OnGetCharacterSetCompleted(object state) {
            if ((this.GetCharacterSetCompleted != null)) {
                // InvokeAsync passes its InvokeAsyncCompletedEventArgs as the posted state, which
                // is why this cast holds for callbacks registered through GetCharacterSetAsync.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and the caller's userState are passed on unchanged.
                // Handlers should check Error before using the result, since the results array is
                // not filled when the End call threw.
                this.GetCharacterSetCompleted(this, new GetCharacterSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that passes a null userState. Because every GetCharacterSet call
        /// raises the same event, callers that overlap requests need the other overload to tell the
        /// completions apart.
        /// </summary>
        public void GetCharacterSetAsync(string ConsumerID) {
            this.GetCharacterSetAsync(ConsumerID, null);
        }

        /// <summary>
        /// Starts the call and returns without waiting; the outcome arrives only through
        /// GetCharacterSetCompleted. ConsumerID is not checked here and goes to the service as
        /// given, null included.
        /// </summary>
        public void GetCharacterSetAsync(string ConsumerID, object userState) {
            // Each of the three delegates is created on the first call and then reused by every
            // later GetCharacterSet call on this client, so repeated calls do not allocate new
            // delegate objects.
            if ((this.onBeginGetCharacterSetDelegate == null)) {
                this.onBeginGetCharacterSetDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterSet);
            }
            if ((this.onEndGetCharacterSetDelegate == null)) {
                this.onEndGetCharacterSetDelegate = new EndOperationDelegate(this.OnEndGetCharacterSet);
            }
            if ((this.onGetCharacterSetCompletedDelegate == null)) {
                this.onGetCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterSetCompleted);
            }
            // InvokeAsync calls the Begin delegate with this array, then the End delegate, then
            // posts the completed callback with userState. Example: GetCharacterSetAsync("c1",
            // token) yields inValues {"c1"}, OnBeginGetCharacterSet reads inValues[0] as "c1", and
            // the event later carries token as UserState.
            base.InvokeAsync(this.onBeginGetCharacterSetDelegate, new object[] {
                        ConsumerID}, this.onEndGetCharacterSetDelegate, this.onGetCharacterSetCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that forwards straight to the channel proxy from ClientBase.
        /// The attribute only hides it from editor completion lists; it does not change how it can
        /// be called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetCharacterSet(string ConsumerID, int CharacterSet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCharacterSet(ConsumerID, CharacterSet, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetCharacterSet(System.IAsyncResult result) {
            base.Channel.EndSetCharacterSet(result);
        }

        /// <summary>
        /// Unpacks arguments by position, so the order must match the array built in
        /// SetCharacterSetAsync: index 0 is ConsumerID, index 1 is CharacterSet.
        /// </summary>
        private System.IAsyncResult OnBeginSetCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxing must match the exact boxed type. A boxed int such as 5 unboxes fine, but a
            // boxed long or short in this slot would throw InvalidCastException. The typed
            // parameter of SetCharacterSetAsync guarantees an int.
            int CharacterSet = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetCharacterSet(ConsumerID, CharacterSet, callback, asyncState);
        }

        /// <summary>
        /// Setters have no return value, so null is returned as the results. The completion handler
        /// never reads results for this operation.
        /// </summary>
        private object[] OnEndSetCharacterSet(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetCharacterSet(result);
            return null;
        }

        /// <summary>
        /// Uses plain AsyncCompletedEventArgs rather than a typed class, because a void operation
        /// has only error, cancellation and userState to report.
        /// </summary>
        private void OnSetCharacterSetCompleted(object state) {
            if ((this.SetCharacterSetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCharacterSetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload with a null userState, for callers that never have more than one
        /// SetCharacterSet call outstanding.
        /// </summary>
        public void SetCharacterSetAsync(string ConsumerID, int CharacterSet) {
            this.SetCharacterSetAsync(ConsumerID, CharacterSet, null);
        }

        /// <summary>
        /// Same cached-delegate pattern as the getters. The three fields here belong to
        /// SetCharacterSet alone, so each operation keeps its own Begin, End and completion
        /// delegates.
        /// </summary>
        public void SetCharacterSetAsync(string ConsumerID, int CharacterSet, object userState) {
            if ((this.onBeginSetCharacterSetDelegate == null)) {
                this.onBeginSetCharacterSetDelegate = new BeginOperationDelegate(this.OnBeginSetCharacterSet);
            }
            if ((this.onEndSetCharacterSetDelegate == null)) {
                this.onEndSetCharacterSetDelegate = new EndOperationDelegate(this.OnEndSetCharacterSet);
            }
            if ((this.onSetCharacterSetCompletedDelegate == null)) {
                this.onSetCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCharacterSetCompleted);
            }
            // CharacterSet is boxed into the array at index 1. OnBeginSetCharacterSet reads it
            // back from that position, so reordering these elements would break the unboxing
            // there.
            base.InvokeAsync(this.onBeginSetCharacterSetDelegate, new object[] {
                        ConsumerID,
                        CharacterSet}, this.onEndSetCharacterSetDelegate, this.onSetCharacterSetCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards to the channel. The list is only fetched when EndGetCharacterSetList is called
        /// on the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCharacterSetList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCharacterSetList(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CharacterSetList POSPrinter.EndGetCharacterSetList(System.IAsyncResult result) {
            return base.Channel.EndGetCharacterSetList(result);
        }

        /// <summary>
        /// Takes the single string argument from index 0, matching the one-element array built in
        /// GetCharacterSetListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCharacterSetList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCharacterSetList(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Wraps the list in a one-element array for InvokeAsync. A null list from the service
        /// would still be wrapped, giving a results array whose only element is null.
        /// </summary>
        private object[] OnEndGetCharacterSetList(System.IAsyncResult result) {
            CharacterSetList retVal = ((POSPrinter)(this)).EndGetCharacterSetList(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted back after the list call completes. Without a GetCharacterSetListCompleted
        /// subscriber the list and any error are discarded.
        /// </summary>
        private void OnGetCharacterSetListCompleted(object state) {
            if ((this.GetCharacterSetListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCharacterSetListCompleted(this, new GetCharacterSetListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void GetCharacterSetListAsync(string ConsumerID) {
            this.GetCharacterSetListAsync(ConsumerID, null);
        }

        /// <summary>
        /// Lazily creates and caches the Begin, End and completion delegates for
        /// GetCharacterSetList, then starts the call through InvokeAsync.
        /// </summary>
        public void GetCharacterSetListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCharacterSetListDelegate == null)) {
                this.onBeginGetCharacterSetListDelegate = new BeginOperationDelegate(this.OnBeginGetCharacterSetList);
            }
            if ((this.onEndGetCharacterSetListDelegate == null)) {
                this.onEndGetCharacterSetListDelegate = new EndOperationDelegate(this.OnEndGetCharacterSetList);
            }
            if ((this.onGetCharacterSetListCompletedDelegate == null)) {
                this.onGetCharacterSetListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCharacterSetListCompleted);
            }
            // Same three-delegate chain as the other getters: Begin with {ConsumerID}, End
            // producing the boxed list, then the posted completion.
            base.InvokeAsync(this.onBeginGetCharacterSetListDelegate, new object[] {
                        ConsumerID}, this.onEndGetCharacterSetListDelegate, this.onGetCharacterSetListCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCoverOpen(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCoverOpen(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCoverOpen(System.IAsyncResult result) {
            return base.Channel.EndGetCoverOpen(result);
        }

        /// <summary>
        /// Reads ConsumerID from index 0; GetCoverOpenAsync always supplies exactly one element.
        /// </summary>
        private System.IAsyncResult OnBeginGetCoverOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCoverOpen(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetCoverOpen(System.IAsyncResult result) {
            // The bool is boxed into the results array. A failed call throws from the End member
            // before this array is built.
            bool retVal = ((POSPrinter)(this)).EndGetCoverOpen(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetCoverOpenCompleted with the boxed bool as the results, along with the error,
        /// cancellation flag and userState that InvokeAsync recorded.
        /// </summary>
        private void OnGetCoverOpenCompleted(object state) {
            if ((this.GetCoverOpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCoverOpenCompleted(this, new GetCoverOpenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetCoverOpenAsync(string ConsumerID) {
            this.GetCoverOpenAsync(ConsumerID, null);
        }

        /// <summary>
        /// Each call posts its own completion, so two overlapping GetCoverOpenAsync calls raise the
        /// event twice. userState is the only value that links each event back to its call.
        /// </summary>
        public void GetCoverOpenAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCoverOpenDelegate == null)) {
                this.onBeginGetCoverOpenDelegate = new BeginOperationDelegate(this.OnBeginGetCoverOpen);
            }
            if ((this.onEndGetCoverOpenDelegate == null)) {
                this.onEndGetCoverOpenDelegate = new EndOperationDelegate(this.OnEndGetCoverOpen);
            }
            if ((this.onGetCoverOpenCompletedDelegate == null)) {
                this.onGetCoverOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCoverOpenCompleted);
            }
            base.InvokeAsync(this.onBeginGetCoverOpenDelegate, new object[] {
                        ConsumerID}, this.onEndGetCoverOpenDelegate, this.onGetCoverOpenCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetErrorLevel(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetErrorLevel(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrinterErrorLevel POSPrinter.EndGetErrorLevel(System.IAsyncResult result) {
            return base.Channel.EndGetErrorLevel(result);
        }

        /// <summary>
        /// One positional argument, the consumer id, taken from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetErrorLevel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetErrorLevel(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetErrorLevel(System.IAsyncResult result) {
            // PrinterErrorLevel is boxed into the single-element results array and unboxed later
            // by the typed event args.
            PrinterErrorLevel retVal = ((POSPrinter)(this)).EndGetErrorLevel(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Wraps the posted state in GetErrorLevelCompletedEventArgs so subscribers receive the
        /// typed result with the shared error, cancellation and userState fields.
        /// </summary>
        private void OnGetErrorLevelCompleted(object state) {
            if ((this.GetErrorLevelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetErrorLevelCompleted(this, new GetErrorLevelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetErrorLevelAsync(string ConsumerID) {
            this.GetErrorLevelAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the three GetErrorLevel delegates on first use and starts the call.
        /// </summary>
        public void GetErrorLevelAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetErrorLevelDelegate == null)) {
                this.onBeginGetErrorLevelDelegate = new BeginOperationDelegate(this.OnBeginGetErrorLevel);
            }
            if ((this.onEndGetErrorLevelDelegate == null)) {
                this.onEndGetErrorLevelDelegate = new EndOperationDelegate(this.OnEndGetErrorLevel);
            }
            if ((this.onGetErrorLevelCompletedDelegate == null)) {
                this.onGetErrorLevelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErrorLevelCompleted);
            }
            base.InvokeAsync(this.onBeginGetErrorLevelDelegate, new object[] {
                        ConsumerID}, this.onEndGetErrorLevelDelegate, this.onGetErrorLevelCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetErrorStation(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetErrorStation(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrinterStation POSPrinter.EndGetErrorStation(System.IAsyncResult result) {
            return base.Channel.EndGetErrorStation(result);
        }

        /// <summary>
        /// Reads the consumer id at index 0, matching the array built in GetErrorStationAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetErrorStation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetErrorStation(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetErrorStation(System.IAsyncResult result) {
            // The PrinterStation result is boxed into element 0 of the results array.
            PrinterStation retVal = ((POSPrinter)(this)).EndGetErrorStation(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetErrorStationCompleted only when a handler is attached; the result is otherwise
        /// lost.
        /// </summary>
        private void OnGetErrorStationCompleted(object state) {
            if ((this.GetErrorStationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetErrorStationCompleted(this, new GetErrorStationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetErrorStationAsync(string ConsumerID) {
            this.GetErrorStationAsync(ConsumerID, null);
        }

        /// <summary>
        /// Lazily creates the GetErrorStation delegate trio and hands them to InvokeAsync.
        /// </summary>
        public void GetErrorStationAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetErrorStationDelegate == null)) {
                this.onBeginGetErrorStationDelegate = new BeginOperationDelegate(this.OnBeginGetErrorStation);
            }
            if ((this.onEndGetErrorStationDelegate == null)) {
                this.onEndGetErrorStationDelegate = new EndOperationDelegate(this.OnEndGetErrorStation);
            }
            if ((this.onGetErrorStationCompletedDelegate == null)) {
                this.onGetErrorStationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErrorStationCompleted);
            }
            base.InvokeAsync(this.onBeginGetErrorStationDelegate, new object[] {
                        ConsumerID}, this.onEndGetErrorStationDelegate, this.onGetErrorStationCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetErrorString(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetErrorString(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetErrorString(System.IAsyncResult result) {
            return base.Channel.EndGetErrorString(result);
        }

        /// <summary>
        /// Consumer id taken from position 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetErrorString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetErrorString(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetErrorString(System.IAsyncResult result) {
            // The string may be null or empty as sent by the service; it is placed into the
            // results array unchanged.
            string retVal = ((POSPrinter)(this)).EndGetErrorString(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Turns the posted InvokeAsyncCompletedEventArgs into GetErrorStringCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnGetErrorStringCompleted(object state) {
            if ((this.GetErrorStringCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetErrorStringCompleted(this, new GetErrorStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetErrorStringAsync(string ConsumerID) {
            this.GetErrorStringAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the GetErrorString delegates and starts the asynchronous call.
        /// </summary>
        public void GetErrorStringAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetErrorStringDelegate == null)) {
                this.onBeginGetErrorStringDelegate = new BeginOperationDelegate(this.OnBeginGetErrorString);
            }
            if ((this.onEndGetErrorStringDelegate == null)) {
                this.onEndGetErrorStringDelegate = new EndOperationDelegate(this.OnEndGetErrorString);
            }
            if ((this.onGetErrorStringCompletedDelegate == null)) {
                this.onGetErrorStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErrorStringCompleted);
            }
            base.InvokeAsync(this.onBeginGetErrorStringDelegate, new object[] {
                        ConsumerID}, this.onEndGetErrorStringDelegate, this.onGetErrorStringCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetFontTypefaceList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFontTypefaceList(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FontTypefaceList POSPrinter.EndGetFontTypefaceList(System.IAsyncResult result) {
            return base.Channel.EndGetFontTypefaceList(result);
        }

        /// <summary>
        /// Unpacks the one positional argument, ConsumerID, from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetFontTypefaceList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetFontTypefaceList(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetFontTypefaceList(System.IAsyncResult result) {
            // The returned list reference goes into the results array as it is.
            FontTypefaceList retVal = ((POSPrinter)(this)).EndGetFontTypefaceList(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Delivers the typeface list through GetFontTypefaceListCompleted on the posted callback.
        /// </summary>
        private void OnGetFontTypefaceListCompleted(object state) {
            if ((this.GetFontTypefaceListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFontTypefaceListCompleted(this, new GetFontTypefaceListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetFontTypefaceListAsync(string ConsumerID) {
            this.GetFontTypefaceListAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the GetFontTypefaceList delegates on first use, then starts the call.
        /// </summary>
        public void GetFontTypefaceListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetFontTypefaceListDelegate == null)) {
                this.onBeginGetFontTypefaceListDelegate = new BeginOperationDelegate(this.OnBeginGetFontTypefaceList);
            }
            if ((this.onEndGetFontTypefaceListDelegate == null)) {
                this.onEndGetFontTypefaceListDelegate = new EndOperationDelegate(this.OnEndGetFontTypefaceList);
            }
            if ((this.onGetFontTypefaceListCompletedDelegate == null)) {
                this.onGetFontTypefaceListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFontTypefaceListCompleted);
            }
            base.InvokeAsync(this.onBeginGetFontTypefaceListDelegate, new object[] {
                        ConsumerID}, this.onEndGetFontTypefaceListDelegate, this.onGetFontTypefaceListCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetFlagWhenIdle(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFlagWhenIdle(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetFlagWhenIdle(System.IAsyncResult result) {
            return base.Channel.EndGetFlagWhenIdle(result);
        }

        /// <summary>
        /// Single string argument at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetFlagWhenIdle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetFlagWhenIdle(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetFlagWhenIdle(System.IAsyncResult result) {
            // Boxes the flag into a one-element results array.
            bool retVal = ((POSPrinter)(this)).EndGetFlagWhenIdle(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetFlagWhenIdleCompleted with the boxed flag and the recorded call outcome.
        /// </summary>
        private void OnGetFlagWhenIdleCompleted(object state) {
            if ((this.GetFlagWhenIdleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFlagWhenIdleCompleted(this, new GetFlagWhenIdleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetFlagWhenIdleAsync(string ConsumerID) {
            this.GetFlagWhenIdleAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the GetFlagWhenIdle delegate trio and starts the call through InvokeAsync.
        /// </summary>
        public void GetFlagWhenIdleAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetFlagWhenIdleDelegate == null)) {
                this.onBeginGetFlagWhenIdleDelegate = new BeginOperationDelegate(this.OnBeginGetFlagWhenIdle);
            }
            if ((this.onEndGetFlagWhenIdleDelegate == null)) {
                this.onEndGetFlagWhenIdleDelegate = new EndOperationDelegate(this.OnEndGetFlagWhenIdle);
            }
            if ((this.onGetFlagWhenIdleCompletedDelegate == null)) {
                this.onGetFlagWhenIdleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFlagWhenIdleCompleted);
            }
            base.InvokeAsync(this.onBeginGetFlagWhenIdleDelegate, new object[] {
                        ConsumerID}, this.onEndGetFlagWhenIdleDelegate, this.onGetFlagWhenIdleCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetFlagWhenIdle(ConsumerID, FlagWhenIdle, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetFlagWhenIdle(System.IAsyncResult result) {
            base.Channel.EndSetFlagWhenIdle(result);
        }

        /// <summary>
        /// Unpacks by position: index 0 must be the string id and index 1 the boxed bool, matching
        /// SetFlagWhenIdleAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetFlagWhenIdle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // The unboxing cast needs exactly a boxed bool; any other boxed type at index 1 would
            // throw InvalidCastException.
            bool FlagWhenIdle = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetFlagWhenIdle(ConsumerID, FlagWhenIdle, callback, asyncState);
        }

        /// <summary>
        /// No return value, so null is returned as the results.
        /// </summary>
        private object[] OnEndSetFlagWhenIdle(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetFlagWhenIdle(result);
            return null;
        }

        /// <summary>
        /// Void operation, so only error, cancellation and userState are reported, through plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnSetFlagWhenIdleCompleted(object state) {
            if ((this.SetFlagWhenIdleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetFlagWhenIdleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void SetFlagWhenIdleAsync(string ConsumerID, bool FlagWhenIdle) {
            this.SetFlagWhenIdleAsync(ConsumerID, FlagWhenIdle, null);
        }

        /// <summary>
        /// Caches the SetFlagWhenIdle delegates on first use. Their fields are separate from the
        /// getter's, so the get and set calls do not share delegates.
        /// </summary>
        public void SetFlagWhenIdleAsync(string ConsumerID, bool FlagWhenIdle, object userState) {
            if ((this.onBeginSetFlagWhenIdleDelegate == null)) {
                this.onBeginSetFlagWhenIdleDelegate = new BeginOperationDelegate(this.OnBeginSetFlagWhenIdle);
            }
            if ((this.onEndSetFlagWhenIdleDelegate == null)) {
                this.onEndSetFlagWhenIdleDelegate = new EndOperationDelegate(this.OnEndSetFlagWhenIdle);
            }
            if ((this.onSetFlagWhenIdleCompletedDelegate == null)) {
                this.onSetFlagWhenIdleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetFlagWhenIdleCompleted);
            }
            // Builds the two-element argument array in the order OnBeginSetFlagWhenIdle reads it:
            // id first, then the flag.
            base.InvokeAsync(this.onBeginSetFlagWhenIdleDelegate, new object[] {
                        ConsumerID,
                        FlagWhenIdle}, this.onEndSetFlagWhenIdleDelegate, this.onSetFlagWhenIdleCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetMapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMapCharacterSet(ConsumerID, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetMapCharacterSet(System.IAsyncResult result) {
            return base.Channel.EndGetMapCharacterSet(result);
        }

        /// <summary>
        /// Reads the consumer id from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetMapCharacterSet(ConsumerID, callback, asyncState);
        }

        private object[] OnEndGetMapCharacterSet(System.IAsyncResult result) {
            // Boxes the bool result into a single-element results array.
            bool retVal = ((POSPrinter)(this)).EndGetMapCharacterSet(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetMapCharacterSetCompleted with the typed result when a handler is attached.
        /// </summary>
        private void OnGetMapCharacterSetCompleted(object state) {
            if ((this.GetMapCharacterSetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMapCharacterSetCompleted(this, new GetMapCharacterSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void GetMapCharacterSetAsync(string ConsumerID) {
            this.GetMapCharacterSetAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the GetMapCharacterSet delegates and starts the asynchronous call.
        /// </summary>
        public void GetMapCharacterSetAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetMapCharacterSetDelegate == null)) {
                this.onBeginGetMapCharacterSetDelegate = new BeginOperationDelegate(this.OnBeginGetMapCharacterSet);
            }
            if ((this.onEndGetMapCharacterSetDelegate == null)) {
                this.onEndGetMapCharacterSetDelegate = new EndOperationDelegate(this.OnEndGetMapCharacterSet);
            }
            if ((this.onGetMapCharacterSetCompletedDelegate == null)) {
                this.onGetMapCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapCharacterSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetMapCharacterSetDelegate, new object[] {
                        ConsumerID}, this.onEndGetMapCharacterSetDelegate, this.onGetMapCharacterSetCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetMapCharacterSet(string ConsumerID, bool MapCharacterSet, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMapCharacterSet(ConsumerID, MapCharacterSet, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetMapCharacterSet(System.IAsyncResult result) {
            base.Channel.EndSetMapCharacterSet(result);
        }

        /// <summary>
        /// Position-based unpacking: index 0 must be the string id and index 1 a boxed bool, or the
        /// casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginSetMapCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool MapCharacterSet = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetMapCharacterSet(ConsumerID, MapCharacterSet, callback, asyncState);
        }

        /// <summary>
        /// Completes the setter and returns null results, since the operation produces no value.
        /// </summary>
        private object[] OnEndSetMapCharacterSet(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetMapCharacterSet(result);
            return null;
        }
    }
}
