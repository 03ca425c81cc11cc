/*
 * Wraps a set of get and set operations of the POSPrinter service contract, each keyed by a
 * ConsumerID string, so Silverlight code can call them in two async styles. For every operation,
 * explicit Begin/End interface members pass straight through to base.Channel. Private
 * OnBegin/OnEnd adapters unpack an object[] of arguments and repack results, and an OnCompleted
 * handler turns ClientBase's completion args into a typed event. Each public XxxAsync method
 * lazily creates and caches its three delegates in fields of this partial class. It then hands
 * them to ClientBase.InvokeAsync, which calls begin, then end, then posts completion back to the
 * caller's synchronization context.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;

    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// Explicit interface member: it is reachable only through a POSPrinter reference, and
        /// EditorBrowsableState.Advanced hides it from the default IntelliSense list, so callers
        /// see the XxxAsync/Completed pair first. The IAsyncResult it returns must be passed to
        /// EndGetRecBitmapRotationList on this same client to collect the RotationList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecBitmapRotationList(ConsumerID, callback, asyncState);
        }
        /// <summary>
        /// Any fault or communication error from the call is thrown here, not from Begin. When this
        /// runs inside InvokeAsync, ClientBase catches that exception and reports it as Error in
        /// the completion args.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RotationList POSPrinter.EndGetRecBitmapRotationList(System.IAsyncResult result) {
            return base.Channel.EndGetRecBitmapRotationList(result);
        }
        /// <summary>
        /// Matches BeginOperationDelegate. InvokeAsync passes back the array built in
        /// GetRecBitmapRotationListAsync, so index 0 holds the ConsumerID. The cast on `this` is
        /// needed because the Begin member is an explicit interface implementation and cannot be
        /// called by name on the class.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecBitmapRotationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecBitmapRotationList(consumerID, callback, asyncState);
        }
        /// <summary>
        /// InvokeAsync calls this once the channel completes the Begin call. The single
        /// RotationList is boxed as element 0 of the array that later appears as e.Results, so the
        /// typed event args receive the value at that index.
        /// </summary>
        private object[] OnEndGetRecBitmapRotationList(System.IAsyncResult result) {
            RotationList retVal = ((POSPrinter)(this)).EndGetRecBitmapRotationList(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// ClientBase posts this callback through the AsyncOperation created when
        /// GetRecBitmapRotationListAsync was called. Handlers therefore run on that call's
        /// synchronization context, such as the Silverlight UI thread if the call started there.
        /// With no subscribers the outcome, including any error, is silently dropped.
        /// </summary>
        private void OnGetRecBitmapRotationListCompleted(object state) {
            if ((this.GetRecBitmapRotationListCompleted != null)) {
                // The state object is the InvokeAsyncCompletedEventArgs built by ClientBase.
                // Results is the array from OnEndGetRecBitmapRotationList; Error carries an
                // exception thrown by the begin or end adapter; Cancelled and UserState are passed
                // through unchanged.
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecBitmapRotationListCompleted(this, new GetRecBitmapRotationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Convenience overload that supplies a null userState. A caller that starts several
        /// overlapping requests this way cannot tell their completions apart in the event.
        /// </summary>
        public void GetRecBitmapRotationListAsync(string ConsumerID) {
            this.GetRecBitmapRotationListAsync(ConsumerID, null);
        }
        /// <summary>
        /// userState travels untouched to the Completed event's UserState, which lets a caller
        /// match each result to its request. Each of the three delegates is created only while its
        /// field is still null and then reused on every later call.
        /// </summary>
        public void GetRecBitmapRotationListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecBitmapRotationListDelegate == null)) {
                this.onBeginGetRecBitmapRotationListDelegate = new BeginOperationDelegate(this.OnBeginGetRecBitmapRotationList);
            }
            if ((this.onEndGetRecBitmapRotationListDelegate == null)) {
                this.onEndGetRecBitmapRotationListDelegate = new EndOperationDelegate(this.OnEndGetRecBitmapRotationList);
            }
            if ((this.onGetRecBitmapRotationListCompletedDelegate == null)) {
                this.onGetRecBitmapRotationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecBitmapRotationListCompleted);
            }
            // ConsumerID becomes element 0 of the inValues array read by
            // OnBeginGetRecBitmapRotationList. InvokeAsync returns without waiting, so the only
            // way to get the RotationList is the GetRecBitmapRotationListCompleted event.
            base.InvokeAsync(this.onBeginGetRecBitmapRotationListDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecBitmapRotationListDelegate, this.onGetRecBitmapRotationListCompletedDelegate, userState);
        }
        /// <summary>
        /// Same pass-through shape as the other Begin members. Its IAsyncResult must reach
        /// EndGetRecCartridgeState below, which returns the PrinterCartridgeStates value or throws
        /// the call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecCartridgeState(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrinterCartridgeStates POSPrinter.EndGetRecCartridgeState(System.IAsyncResult result) {
            return base.Channel.EndGetRecCartridgeState(result);
        }
        /// <summary>
        /// Reads ConsumerID from index 0 of the array built in GetRecCartridgeStateAsync and starts
        /// the call through the explicit interface member.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecCartridgeState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecCartridgeState(consumerID, callback, asyncState);
        }
        /// <summary>
        /// PrinterCartridgeStates is boxed into a one-element array. That array is the Results
        /// later passed to GetRecCartridgeStateCompletedEventArgs, so element 0 must remain the
        /// return value.
        /// </summary>
        private object[] OnEndGetRecCartridgeState(System.IAsyncResult result) {
            PrinterCartridgeStates retVal = ((POSPrinter)(this)).EndGetRecCartridgeState(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// This is posted on the caller's synchronization context. The null check means a call made
        /// with no subscribed handler completes without anyone observing its result or error.
        /// </summary>
        private void OnGetRecCartridgeStateCompleted(object state) {
            if ((this.GetRecCartridgeStateCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecCartridgeStateCompleted(this, new GetRecCartridgeStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards with a null userState, so UserState in the Completed event will be null.
        /// </summary>
        public void GetRecCartridgeStateAsync(string ConsumerID) {
            this.GetRecCartridgeStateAsync(ConsumerID, null);
        }
        /// <summary>
        /// The delegate fields are filled lazily and kept for later calls. The userState object is
        /// not inspected here; it only comes back in the event.
        /// </summary>
        public void GetRecCartridgeStateAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecCartridgeStateDelegate == null)) {
                this.onBeginGetRecCartridgeStateDelegate = new BeginOperationDelegate(this.OnBeginGetRecCartridgeState);
            }
            if ((this.onEndGetRecCartridgeStateDelegate == null)) {
                this.onEndGetRecCartridgeStateDelegate = new EndOperationDelegate(this.OnEndGetRecCartridgeState);
            }
            if ((this.onGetRecCartridgeStateCompletedDelegate == null)) {
                this.onGetRecCartridgeStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecCartridgeStateCompleted);
            }
            // A single-element argument array, matching the one read OnBeginGetRecCartridgeState
            // performs at index 0.
            base.InvokeAsync(this.onBeginGetRecCartridgeStateDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecCartridgeStateDelegate, this.onGetRecCartridgeStateCompletedDelegate, userState);
        }
        /// <summary>
        /// Begin half of the current-cartridge getter. Pair it with EndGetRecCurrentCartridge on
        /// the same client to obtain the int result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecCurrentCartridge(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetRecCurrentCartridge(System.IAsyncResult result) {
            return base.Channel.EndGetRecCurrentCartridge(result);
        }
        /// <summary>
        /// Index 0 of inValues is the ConsumerID placed there by GetRecCurrentCartridgeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecCurrentCartridge(consumerID, callback, asyncState);
        }
        /// <summary>
        /// The int result is boxed as element 0, so code reading it from the untyped Results array
        /// must unbox it as int, not as any other numeric type.
        /// </summary>
        private object[] OnEndGetRecCurrentCartridge(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetRecCurrentCartridge(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Wraps ClientBase's untyped completion data in GetRecCurrentCartridgeCompletedEventArgs
        /// and raises the event if it has subscribers.
        /// </summary>
        private void OnGetRecCurrentCartridgeCompleted(object state) {
            if ((this.GetRecCurrentCartridgeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecCurrentCartridgeCompleted(this, new GetRecCurrentCartridgeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetRecCurrentCartridgeAsync(string ConsumerID) {
            this.GetRecCurrentCartridgeAsync(ConsumerID, null);
        }
        /// <summary>
        /// After the three cached delegates exist, a call costs only one new argument array and one
        /// InvokeAsync.
        /// </summary>
        public void GetRecCurrentCartridgeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecCurrentCartridgeDelegate == null)) {
                this.onBeginGetRecCurrentCartridgeDelegate = new BeginOperationDelegate(this.OnBeginGetRecCurrentCartridge);
            }
            if ((this.onEndGetRecCurrentCartridgeDelegate == null)) {
                this.onEndGetRecCurrentCartridgeDelegate = new EndOperationDelegate(this.OnEndGetRecCurrentCartridge);
            }
            if ((this.onGetRecCurrentCartridgeCompletedDelegate == null)) {
                this.onGetRecCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecCurrentCartridgeCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecCurrentCartridgeDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecCurrentCartridgeDelegate, this.onGetRecCurrentCartridgeCompletedDelegate, userState);
        }
        /// <summary>
        /// The only members in this group with a second argument. The setter's Begin passes the
        /// ConsumerID and the new RecCurrentCartridge value to the channel in the same order the
        /// contract declares them.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetRecCurrentCartridge(string ConsumerID, int RecCurrentCartridge, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRecCurrentCartridge(ConsumerID, RecCurrentCartridge, callback, asyncState);
        }
        /// <summary>
        /// Returns nothing on success. A service fault or communication error is still thrown from
        /// here, which is the only way a failed set becomes visible.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetRecCurrentCartridge(System.IAsyncResult result) {
            base.Channel.EndSetRecCurrentCartridge(result);
        }
        /// <summary>
        /// The value at index 1 is unboxed with a direct (int) cast, so it must be a boxed int
        /// exactly; a boxed long or short would throw InvalidCastException.
        /// SetRecCurrentCartridgeAsync ensures this by taking an int parameter.
        /// </summary>
        private System.IAsyncResult OnBeginSetRecCurrentCartridge(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            int recCurrentCartridge = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetRecCurrentCartridge(consumerID, recCurrentCartridge, callback, asyncState);
        }
        /// <summary>
        /// End is still called so the channel completes the request and any fault is raised into
        /// InvokeAsync's Error. With no return value, null is returned instead of an array.
        /// </summary>
        private object[] OnEndSetRecCurrentCartridge(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetRecCurrentCartridge(result);
            return null;
        }
        /// <summary>
        /// There is no result to carry, so the plain AsyncCompletedEventArgs is used and e.Results,
        /// null here, is ignored.
        /// </summary>
        private void OnSetRecCurrentCartridgeCompleted(object state) {
            if ((this.SetRecCurrentCartridgeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRecCurrentCartridgeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void SetRecCurrentCartridgeAsync(string ConsumerID, int RecCurrentCartridge) {
            this.SetRecCurrentCartridgeAsync(ConsumerID, RecCurrentCartridge, null);
        }
        /// <summary>
        /// Caches the setter's begin, end and completion delegates on first use, like the getters
        /// do.
        /// </summary>
        public void SetRecCurrentCartridgeAsync(string ConsumerID, int RecCurrentCartridge, object userState) {
            if ((this.onBeginSetRecCurrentCartridgeDelegate == null)) {
                this.onBeginSetRecCurrentCartridgeDelegate = new BeginOperationDelegate(this.OnBeginSetRecCurrentCartridge);
            }
            if ((this.onEndSetRecCurrentCartridgeDelegate == null)) {
                this.onEndSetRecCurrentCartridgeDelegate = new EndOperationDelegate(this.OnEndSetRecCurrentCartridge);
            }
            if ((this.onSetRecCurrentCartridgeCompletedDelegate == null)) {
                this.onSetRecCurrentCartridgeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRecCurrentCartridgeCompleted);
            }
            // Order matters here: ConsumerID goes at index 0 and RecCurrentCartridge at index 1,
            // which are the positions OnBeginSetRecCurrentCartridge reads. Swapping them would
            // make its (string) cast throw.
            base.InvokeAsync(this.onBeginSetRecCurrentCartridgeDelegate, new object[] {
                        ConsumerID,
                        RecCurrentCartridge}, this.onEndSetRecCurrentCartridgeDelegate, this.onSetRecCurrentCartridgeCompletedDelegate, userState);
        }
        /// <summary>
        /// Begin half of the SlpLineChars getter. The int result is collected from
        /// EndGetSlpLineChars with the IAsyncResult returned here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLineChars(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetSlpLineChars(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLineChars(result);
        }
        /// <summary>
        /// ConsumerID comes from index 0 of the array built in GetSlpLineCharsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLineChars(consumerID, callback, asyncState);
        }
        /// <summary>
        /// The int return is boxed into Results[0] for GetSlpLineCharsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetSlpLineChars(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpLineChars(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raised on the synchronization context captured when GetSlpLineCharsAsync was called.
        /// Handlers should check Error before using the result.
        /// </summary>
        private void OnGetSlpLineCharsCompleted(object state) {
            if ((this.GetSlpLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLineCharsCompleted(this, new GetSlpLineCharsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetSlpLineCharsAsync(string ConsumerID) {
            this.GetSlpLineCharsAsync(ConsumerID, null);
        }
        /// <summary>
        /// Creates the three delegates on first use and starts the call with the caller's
        /// userState.
        /// </summary>
        public void GetSlpLineCharsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLineCharsDelegate == null)) {
                this.onBeginGetSlpLineCharsDelegate = new BeginOperationDelegate(this.OnBeginGetSlpLineChars);
            }
            if ((this.onEndGetSlpLineCharsDelegate == null)) {
                this.onEndGetSlpLineCharsDelegate = new EndOperationDelegate(this.OnEndGetSlpLineChars);
            }
            if ((this.onGetSlpLineCharsCompletedDelegate == null)) {
                this.onGetSlpLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLineCharsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLineCharsDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLineCharsDelegate, this.onGetSlpLineCharsCompletedDelegate, userState);
        }
        /// <summary>
        /// Setter counterpart of GetSlpLineChars. It passes the ConsumerID and the new value to the
        /// channel and returns the IAsyncResult for EndSetSlpLineChars.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetSlpLineChars(string ConsumerID, int SlpLineChars, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSlpLineChars(ConsumerID, SlpLineChars, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetSlpLineChars(System.IAsyncResult result) {
            base.Channel.EndSetSlpLineChars(result);
        }
        /// <summary>
        /// Unpacks the ConsumerID from index 0 and the new SlpLineChars from index 1. The int cast
        /// requires that index 1 hold a boxed int.
        /// </summary>
        private System.IAsyncResult OnBeginSetSlpLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            int slpLineChars = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetSlpLineChars(consumerID, slpLineChars, callback, asyncState);
        }
        /// <summary>
        /// Completes the call only to surface faults. The null return tells InvokeAsync there are
        /// no results.
        /// </summary>
        private object[] OnEndSetSlpLineChars(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetSlpLineChars(result);
            return null;
        }
        /// <summary>
        /// Raises SetSlpLineCharsCompleted with error, cancellation and userState only, since the
        /// set has no return value.
        /// </summary>
        private void OnSetSlpLineCharsCompleted(object state) {
            if ((this.SetSlpLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSlpLineCharsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        public void SetSlpLineCharsAsync(string ConsumerID, int SlpLineChars) {
            this.SetSlpLineCharsAsync(ConsumerID, SlpLineChars, null);
        }
        /// <summary>
        /// Same lazy delegate setup as the other methods.
        /// </summary>
        public void SetSlpLineCharsAsync(string ConsumerID, int SlpLineChars, object userState) {
            if ((this.onBeginSetSlpLineCharsDelegate == null)) {
                this.onBeginSetSlpLineCharsDelegate = new BeginOperationDelegate(this.OnBeginSetSlpLineChars);
            }
            if ((this.onEndSetSlpLineCharsDelegate == null)) {
                this.onEndSetSlpLineCharsDelegate = new EndOperationDelegate(this.OnEndSetSlpLineChars);
            }
            if ((this.onSetSlpLineCharsCompletedDelegate == null)) {
                this.onSetSlpLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSlpLineCharsCompleted);
            }
            // The element order (ConsumerID, SlpLineChars) must match the indices
            // OnBeginSetSlpLineChars reads.
            base.InvokeAsync(this.onBeginSetSlpLineCharsDelegate, new object[] {
                        ConsumerID,
                        SlpLineChars}, this.onEndSetSlpLineCharsDelegate, this.onSetSlpLineCharsCompletedDelegate, userState);
        }
        /// <summary>
        /// Begin half of the SlpLineCharsList getter, which yields a LineCharsList from the
        /// matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLineCharsList(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LineCharsList POSPrinter.EndGetSlpLineCharsList(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLineCharsList(result);
        }
        private System.IAsyncResult OnBeginGetSlpLineCharsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLineCharsList(consumerID, callback, asyncState);
        }
        /// <summary>
        /// Puts the LineCharsList in element 0 of Results. Whatever the channel deserialized, null
        /// included, is passed on unchanged.
        /// </summary>
        private object[] OnEndGetSlpLineCharsList(System.IAsyncResult result) {
            LineCharsList retVal = ((POSPrinter)(this)).EndGetSlpLineCharsList(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Converts the posted completion into GetSlpLineCharsListCompletedEventArgs, but only when
        /// a handler is attached.
        /// </summary>
        private void OnGetSlpLineCharsListCompleted(object state) {
            if ((this.GetSlpLineCharsListCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLineCharsListCompleted(this, new GetSlpLineCharsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetSlpLineCharsListAsync(string ConsumerID) {
            this.GetSlpLineCharsListAsync(ConsumerID, null);
        }
        /// <summary>
        /// The ConsumerID is the only argument, so the inValues array built below has one element.
        /// </summary>
        public void GetSlpLineCharsListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLineCharsListDelegate == null)) {
                this.onBeginGetSlpLineCharsListDelegate = new BeginOperationDelegate(this.OnBeginGetSlpLineCharsList);
            }
            if ((this.onEndGetSlpLineCharsListDelegate == null)) {
                this.onEndGetSlpLineCharsListDelegate = new EndOperationDelegate(this.OnEndGetSlpLineCharsList);
            }
            if ((this.onGetSlpLineCharsListCompletedDelegate == null)) {
                this.onGetSlpLineCharsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLineCharsListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLineCharsListDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLineCharsListDelegate, this.onGetSlpLineCharsListCompletedDelegate, userState);
        }
        /// <summary>
        /// Begin half of the SlpLineHeight getter. EndGetSlpLineHeight returns the int value or
        /// throws the call's fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLineHeight(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetSlpLineHeight(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLineHeight(result);
        }
        /// <summary>
        /// Index 0 is the ConsumerID passed to GetSlpLineHeightAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLineHeight(consumerID, callback, asyncState);
        }
        private object[] OnEndGetSlpLineHeight(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpLineHeight(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Wraps the boxed int result and any error into GetSlpLineHeightCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnGetSlpLineHeightCompleted(object state) {
            if ((this.GetSlpLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLineHeightCompleted(this, new GetSlpLineHeightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetSlpLineHeightAsync(string ConsumerID) {
            this.GetSlpLineHeightAsync(ConsumerID, null);
        }
        /// <summary>
        /// The cached delegates make repeated height queries cost one array and one InvokeAsync
        /// each.
        /// </summary>
        public void GetSlpLineHeightAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLineHeightDelegate == null)) {
                this.onBeginGetSlpLineHeightDelegate = new BeginOperationDelegate(this.OnBeginGetSlpLineHeight);
            }
            if ((this.onEndGetSlpLineHeightDelegate == null)) {
                this.onEndGetSlpLineHeightDelegate = new EndOperationDelegate(this.OnEndGetSlpLineHeight);
            }
            if ((this.onGetSlpLineHeightCompletedDelegate == null)) {
                this.onGetSlpLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLineHeightCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLineHeightDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLineHeightDelegate, this.onGetSlpLineHeightCompletedDelegate, userState);
        }
        /// <summary>
        /// Setter for SlpLineHeight. It forwards both arguments to the channel in contract order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetSlpLineHeight(string ConsumerID, int SlpLineHeight, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSlpLineHeight(ConsumerID, SlpLineHeight, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetSlpLineHeight(System.IAsyncResult result) {
            base.Channel.EndSetSlpLineHeight(result);
        }
        /// <summary>
        /// Reads the ConsumerID from index 0 and the new height from index 1, unboxed as int.
        /// </summary>
        private System.IAsyncResult OnBeginSetSlpLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            int slpLineHeight = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetSlpLineHeight(consumerID, slpLineHeight, callback, asyncState);
        }
        /// <summary>
        /// No result is returned, but End must still run so that a failed set shows up as Error in
        /// the completion args.
        /// </summary>
        private object[] OnEndSetSlpLineHeight(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetSlpLineHeight(result);
            return null;
        }
        private void OnSetSlpLineHeightCompleted(object state) {
            if ((this.SetSlpLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSlpLineHeightCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Overload with a null userState that forwards to the three-argument version below.
        /// </summary>
        public void SetSlpLineHeightAsync(string ConsumerID, int SlpLineHeight) {
            this.SetSlpLineHeightAsync(ConsumerID, SlpLineHeight, null);
        }
        public void SetSlpLineHeightAsync(string ConsumerID, int SlpLineHeight, object userState) {
            if ((this.onBeginSetSlpLineHeightDelegate == null)) {
                this.onBeginSetSlpLineHeightDelegate = new BeginOperationDelegate(this.OnBeginSetSlpLineHeight);
            }
            if ((this.onEndSetSlpLineHeightDelegate == null)) {
                this.onEndSetSlpLineHeightDelegate = new EndOperationDelegate(this.OnEndSetSlpLineHeight);
            }
            if ((this.onSetSlpLineHeightCompletedDelegate == null)) {
                this.onSetSlpLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSlpLineHeightCompleted);
            }
            // ConsumerID goes at index 0 and SlpLineHeight at index 1, matching
            // OnBeginSetSlpLineHeight.
            base.InvokeAsync(this.onBeginSetSlpLineHeightDelegate, new object[] {
                        ConsumerID,
                        SlpLineHeight}, this.onEndSetSlpLineHeightDelegate, this.onSetSlpLineHeightCompletedDelegate, userState);
        }
        /// <summary>
        /// Begin half of the SlpLineSpacing getter. The int result is retrieved through
        /// EndGetSlpLineSpacing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpLineSpacing(ConsumerID, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetSlpLineSpacing(System.IAsyncResult result) {
            return base.Channel.EndGetSlpLineSpacing(result);
        }
        private System.IAsyncResult OnBeginGetSlpLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpLineSpacing(consumerID, callback, asyncState);
        }
        /// <summary>
        /// The int spacing value is boxed as the single element of Results.
        /// </summary>
        private object[] OnEndGetSlpLineSpacing(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetSlpLineSpacing(result);
            return new object[] {
                    retVal};
        }
        /// <summary>
        /// Raised on the caller's captured synchronization context, and only when
        /// GetSlpLineSpacingCompleted has subscribers.
        /// </summary>
        private void OnGetSlpLineSpacingCompleted(object state) {
            if ((this.GetSlpLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpLineSpacingCompleted(this, new GetSlpLineSpacingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        public void GetSlpLineSpacingAsync(string ConsumerID) {
            this.GetSlpLineSpacingAsync(ConsumerID, null);
        }
        /// <summary>
        /// Lazy delegate creation follows the same pattern as the other operations in this class.
        /// </summary>
        public void GetSlpLineSpacingAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpLineSpacingDelegate == null)) {
                this.onBeginGetSlpLineSpacingDelegate = new BeginOperationDelegate(this.OnBeginGetSlpLineSpacing);
            }
            if ((this.onEndGetSlpLineSpacingDelegate == null)) {
                this.onEndGetSlpLineSpacingDelegate = new EndOperationDelegate(this.OnEndGetSlpLineSpacing);
            }
            if ((this.onGetSlpLineSpacingCompletedDelegate == null)) {
                this.onGetSlpLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpLineSpacingDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpLineSpacingDelegate, this.onGetSlpLineSpacingCompletedDelegate, userState);
        }
        /// <summary>
        /// Setter for SlpLineSpacing. Pair it with EndSetSlpLineSpacing to learn whether the call
        /// failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetSlpLineSpacing(string ConsumerID, int SlpLineSpacing, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSlpLineSpacing(ConsumerID, SlpLineSpacing, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetSlpLineSpacing(System.IAsyncResult result) {
            base.Channel.EndSetSlpLineSpacing(result);
        }
        /// <summary>
        /// Expects ConsumerID at index 0 and a boxed int spacing at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginSetSlpLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            int slpLineSpacing = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetSlpLineSpacing(consumerID, slpLineSpacing, callback, asyncState);
        }
        /// <summary>
        /// Calls End only to propagate faults; returning null marks the operation as having no
        /// results.
        /// </summary>
        private object[] OnEndSetSlpLineSpacing(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetSlpLineSpacing(result);
            return null;
        }
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs, so subscribers get only Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnSetSlpLineSpacingCompleted(object state) {
            if ((this.SetSlpLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetSlpLineSpacingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Forwards to the three-argument overload with a null userState, so the completion event
        /// cannot be tied back to this particular call by state.
        /// </summary>
        public void SetSlpLineSpacingAsync(string ConsumerID, int SlpLineSpacing) {
            this.SetSlpLineSpacingAsync(ConsumerID, SlpLineSpacing, null);
        }
    }
}
