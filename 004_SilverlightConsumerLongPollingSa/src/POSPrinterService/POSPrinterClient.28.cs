/*
 * Exposes a remote print-device service as event-based asynchronous calls, each taking a
 * ConsumerID string and reporting back through a matching Completed event. Every operation follows
 * the same order: the public XAsync method builds three delegates on first use and hands them to
 * ClientBase.InvokeAsync. InvokeAsync calls the private OnBegin delegate to start the request on
 * the channel. When the reply arrives it calls OnEnd, which packs the result into an object array,
 * and then posts OnCompleted, which raises the event with typed arguments. The delegates are
 * cached in instance fields and reused by later calls to the same operation. OpenAsync and
 * CloseAsync use the same three-step pattern for the channel's open and close.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// Starts a device-service-description request without blocking. userState passes through
        /// InvokeAsync unchanged and comes back as UserState on the completion event, so a caller
        /// with several overlapping requests can tell the replies apart.
        /// </summary>
        public void GetDeviceServiceDescriptionAsync(string ConsumerID, object userState) {
            // Each delegate is created only while its field is still null, so the first call
            // builds it and every later call on this client reuses the same instance.
            if ((this.onBeginGetDeviceServiceDescriptionDelegate == null)) {
                this.onBeginGetDeviceServiceDescriptionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetDeviceServiceDescription);
            }
            if ((this.onEndGetDeviceServiceDescriptionDelegate == null)) {
                this.onEndGetDeviceServiceDescriptionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetDeviceServiceDescription);
            }
            // The completion callback is a SendOrPostCallback because InvokeAsync posts it through
            // the synchronization context captured when the call began. Handlers therefore run in
            // that context, in Silverlight typically the UI thread, and not on the thread that
            // received the reply.
            if ((this.onGetDeviceServiceDescriptionCompletedDelegate == null)) {
                this.onGetDeviceServiceDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceServiceDescriptionCompleted);
            }
            // The argument array must match what the OnBegin method reads: ConsumerID goes at
            // index 0 and is read back from index 0.
            base.InvokeAsync(this.onBeginGetDeviceServiceDescriptionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceServiceDescriptionDelegate, this.onGetDeviceServiceDescriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is an explicit interface implementation, reachable only through a POSPrinter
        /// reference, which is why the OnBegin methods cast this to POSPrinter before calling it.
        /// The attribute only affects whether editors list the member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel proxy. callback and asyncState pass through, so
            // InvokeAsync's own callback fires when the reply comes in.
            return base.Channel.BeginGetDeviceServiceVersion(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by the matching Begin call. Any fault or
        /// communication error from the exchange is rethrown from this End call, not from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UposVersion POSPrinter.EndGetDeviceServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetDeviceServiceVersion(result);
        }
        
        /// <summary>
        /// Adapts the generic BeginOperationDelegate shape, an object array in, to the typed Begin
        /// call. For GetDeviceServiceVersionAsync("c1", s), inValues is { "c1" }, so ConsumerID
        /// becomes "c1" and s travels on as asyncState.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null ConsumerID passes through this cast as null. Only an element of another type
            // would make the cast throw.
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetDeviceServiceVersion(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Runs once the reply arrives. If EndGetDeviceServiceVersion throws, InvokeAsync catches
        /// the exception and delivers it as Error on the completion event instead of a result.
        /// </summary>
        private object[] OnEndGetDeviceServiceVersion(System.IAsyncResult result) {
            UposVersion retVal = ((POSPrinter)(this)).EndGetDeviceServiceVersion(result);
            // The single UposVersion result goes at index 0, where the typed event arguments built
            // in the completion handler read it through Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// state is the InvokeAsyncCompletedEventArgs that InvokeAsync posts after the OnEnd step.
        /// This handler only repackages it for subscribers.
        /// </summary>
        private void OnGetDeviceServiceVersionCompleted(object state) {
            // With no subscriber, both the result and any error are dropped silently. Nothing is
            // thrown back to the code that started the call.
            if ((this.GetDeviceServiceVersionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied across unchanged, so a failed
                // call reaches handlers with Error set and no usable result.
                this.GetDeviceServiceVersionCompleted(this, new GetDeviceServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null userState, suited to callers that keep only
        /// one request of this kind in flight.
        /// </summary>
        public void GetDeviceServiceVersionAsync(string ConsumerID) {
            this.GetDeviceServiceVersionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Same lazy setup as the other operations, but with its own three fields, so delegates for
        /// different operations never mix.
        /// </summary>
        public void GetDeviceServiceVersionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetDeviceServiceVersionDelegate == null)) {
                this.onBeginGetDeviceServiceVersionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetDeviceServiceVersion);
            }
            if ((this.onEndGetDeviceServiceVersionDelegate == null)) {
                this.onEndGetDeviceServiceVersionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetDeviceServiceVersion);
            }
            if ((this.onGetDeviceServiceVersionCompletedDelegate == null)) {
                this.onGetDeviceServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDeviceServiceVersionCompleted);
            }
            // If this is called again before the first reply, a second independent request starts.
            // Both share the cached delegates, and only userState tells their completion events
            // apart.
            base.InvokeAsync(this.onBeginGetDeviceServiceVersionDelegate, new object[] {
                        ConsumerID}, this.onEndGetDeviceServiceVersionDelegate, this.onGetDeviceServiceVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the physical-device-description read on the channel; the matching End member
        /// below collects the string reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhysicalDeviceDescription(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetPhysicalDeviceDescription(System.IAsyncResult result) {
            return base.Channel.EndGetPhysicalDeviceDescription(result);
        }
        
        /// <summary>
        /// Reads ConsumerID back from index 0 of the array built by
        /// GetPhysicalDeviceDescriptionAsync and starts the call through the explicit interface
        /// member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPhysicalDeviceDescription(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPhysicalDeviceDescription(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The string reply goes into a one-element array as is. A null reply is stored as null at
        /// index 0, not as an empty array.
        /// </summary>
        private object[] OnEndGetPhysicalDeviceDescription(System.IAsyncResult result) {
            string retVal = ((POSPrinter)(this)).EndGetPhysicalDeviceDescription(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPhysicalDeviceDescriptionCompleted only when a handler is attached. The typed
        /// arguments get the same four values InvokeAsync produced.
        /// </summary>
        private void OnGetPhysicalDeviceDescriptionCompleted(object state) {
            if ((this.GetPhysicalDeviceDescriptionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhysicalDeviceDescriptionCompleted(this, new GetPhysicalDeviceDescriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so handlers of this event see UserState as null.
        /// </summary>
        public void GetPhysicalDeviceDescriptionAsync(string ConsumerID) {
            this.GetPhysicalDeviceDescriptionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// The three fields checked here are specific to the description operation, and each is
        /// filled at most once per client in sequential use.
        /// </summary>
        public void GetPhysicalDeviceDescriptionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPhysicalDeviceDescriptionDelegate == null)) {
                this.onBeginGetPhysicalDeviceDescriptionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPhysicalDeviceDescription);
            }
            if ((this.onEndGetPhysicalDeviceDescriptionDelegate == null)) {
                this.onEndGetPhysicalDeviceDescriptionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPhysicalDeviceDescription);
            }
            if ((this.onGetPhysicalDeviceDescriptionCompletedDelegate == null)) {
                this.onGetPhysicalDeviceDescriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhysicalDeviceDescriptionCompleted);
            }
            // InvokeAsync first calls OnBeginGetPhysicalDeviceDescription with the one-element
            // array, then OnEndGetPhysicalDeviceDescription, and finally posts
            // OnGetPhysicalDeviceDescriptionCompleted.
            base.InvokeAsync(this.onBeginGetPhysicalDeviceDescriptionDelegate, new object[] {
                        ConsumerID}, this.onEndGetPhysicalDeviceDescriptionDelegate, this.onGetPhysicalDeviceDescriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the physical-device-name read; callers normally go through
        /// GetPhysicalDeviceNameAsync, not this member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPhysicalDeviceName(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetPhysicalDeviceName(System.IAsyncResult result) {
            return base.Channel.EndGetPhysicalDeviceName(result);
        }
        
        /// <summary>
        /// Unpacks the single ConsumerID argument. The array always has exactly one element because
        /// GetPhysicalDeviceNameAsync builds it that way.
        /// </summary>
        private System.IAsyncResult OnBeginGetPhysicalDeviceName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPhysicalDeviceName(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the name so InvokeAsync can hand it to the completion step as a generic result
        /// array.
        /// </summary>
        private object[] OnEndGetPhysicalDeviceName(System.IAsyncResult result) {
            string retVal = ((POSPrinter)(this)).EndGetPhysicalDeviceName(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted state into GetPhysicalDeviceNameCompletedEventArgs for subscribers;
        /// when none are attached the reply is lost.
        /// </summary>
        private void OnGetPhysicalDeviceNameCompleted(object state) {
            if ((this.GetPhysicalDeviceNameCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPhysicalDeviceNameCompleted(this, new GetPhysicalDeviceNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with no userState.
        /// </summary>
        public void GetPhysicalDeviceNameAsync(string ConsumerID) {
            this.GetPhysicalDeviceNameAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Builds the name-operation delegates on first use, then queues the request. Results come
        /// back only through GetPhysicalDeviceNameCompleted, never as a return value.
        /// </summary>
        public void GetPhysicalDeviceNameAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPhysicalDeviceNameDelegate == null)) {
                this.onBeginGetPhysicalDeviceNameDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPhysicalDeviceName);
            }
            if ((this.onEndGetPhysicalDeviceNameDelegate == null)) {
                this.onEndGetPhysicalDeviceNameDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPhysicalDeviceName);
            }
            if ((this.onGetPhysicalDeviceNameCompletedDelegate == null)) {
                this.onGetPhysicalDeviceNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPhysicalDeviceNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetPhysicalDeviceNameDelegate, new object[] {
                        ConsumerID}, this.onEndGetPhysicalDeviceNameDelegate, this.onGetPhysicalDeviceNameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the character-set capability query, whose reply is a CharacterSetCapability value
        /// instead of a string or bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapCharacterSet(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CharacterSetCapability POSPrinter.EndGetCapCharacterSet(System.IAsyncResult result) {
            return base.Channel.EndGetCapCharacterSet(result);
        }
        
        /// <summary>
        /// Same index-0 unpacking as the other operations; the argument order is fixed by
        /// GetCapCharacterSetAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapCharacterSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapCharacterSet(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The CharacterSetCapability result is stored at index 0 for
        /// GetCapCharacterSetCompletedEventArgs to read.
        /// </summary>
        private object[] OnEndGetCapCharacterSet(System.IAsyncResult result) {
            CharacterSetCapability retVal = ((POSPrinter)(this)).EndGetCapCharacterSet(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome to GetCapCharacterSetCompleted subscribers, keeping UserState so
        /// overlapping queries can be matched.
        /// </summary>
        private void OnGetCapCharacterSetCompleted(object state) {
            if ((this.GetCapCharacterSetCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapCharacterSetCompleted(this, new GetCapCharacterSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapCharacterSetAsync(string ConsumerID) {
            this.GetCapCharacterSetAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Queues the capability query; the three cached delegates are shared by all character-set
        /// requests from this client.
        /// </summary>
        public void GetCapCharacterSetAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapCharacterSetDelegate == null)) {
                this.onBeginGetCapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapCharacterSet);
            }
            if ((this.onEndGetCapCharacterSetDelegate == null)) {
                this.onEndGetCapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapCharacterSet);
            }
            if ((this.onGetCapCharacterSetCompletedDelegate == null)) {
                this.onGetCapCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapCharacterSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapCharacterSetDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapCharacterSetDelegate, this.onGetCapCharacterSetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the concurrent-JrnRec capability query; its reply is a bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapConcurrentJrnRec(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapConcurrentJrnRec(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapConcurrentJrnRec(System.IAsyncResult result) {
            return base.Channel.EndGetCapConcurrentJrnRec(result);
        }
        
        /// <summary>
        /// Extracts ConsumerID and starts the call through the POSPrinter interface view of this
        /// client.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapConcurrentJrnRec(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapConcurrentJrnRec(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The bool result is stored boxed at index 0, so whatever reads Results gets an object
        /// that must be converted back to bool.
        /// </summary>
        private object[] OnEndGetCapConcurrentJrnRec(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapConcurrentJrnRec(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If Error is set, no meaningful bool arrives at index 0, and handlers should check Error
        /// before reading the result.
        /// </summary>
        private void OnGetCapConcurrentJrnRecCompleted(object state) {
            if ((this.GetCapConcurrentJrnRecCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapConcurrentJrnRecCompleted(this, new GetCapConcurrentJrnRecCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapConcurrentJrnRecAsync(string ConsumerID) {
            this.GetCapConcurrentJrnRecAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Sets up the JrnRec delegates on first use and starts the query with ConsumerID as the
        /// only argument.
        /// </summary>
        public void GetCapConcurrentJrnRecAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapConcurrentJrnRecDelegate == null)) {
                this.onBeginGetCapConcurrentJrnRecDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapConcurrentJrnRec);
            }
            if ((this.onEndGetCapConcurrentJrnRecDelegate == null)) {
                this.onEndGetCapConcurrentJrnRecDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapConcurrentJrnRec);
            }
            if ((this.onGetCapConcurrentJrnRecCompletedDelegate == null)) {
                this.onGetCapConcurrentJrnRecCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapConcurrentJrnRecCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapConcurrentJrnRecDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapConcurrentJrnRecDelegate, this.onGetCapConcurrentJrnRecCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the concurrent-JrnSlp capability query; like the other capability checks it
        /// returns a bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapConcurrentJrnSlp(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapConcurrentJrnSlp(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapConcurrentJrnSlp(System.IAsyncResult result) {
            return base.Channel.EndGetCapConcurrentJrnSlp(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from index 0; the array comes from GetCapConcurrentJrnSlpAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapConcurrentJrnSlp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapConcurrentJrnSlp(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool reply into a one-element result array.
        /// </summary>
        private object[] OnEndGetCapConcurrentJrnSlp(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapConcurrentJrnSlp(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCapConcurrentJrnSlpCompleted with the copied outcome, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnGetCapConcurrentJrnSlpCompleted(object state) {
            if ((this.GetCapConcurrentJrnSlpCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapConcurrentJrnSlpCompleted(this, new GetCapConcurrentJrnSlpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapConcurrentJrnSlpAsync(string ConsumerID) {
            this.GetCapConcurrentJrnSlpAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Registers the JrnSlp delegates once and queues the request through InvokeAsync.
        /// </summary>
        public void GetCapConcurrentJrnSlpAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapConcurrentJrnSlpDelegate == null)) {
                this.onBeginGetCapConcurrentJrnSlpDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapConcurrentJrnSlp);
            }
            if ((this.onEndGetCapConcurrentJrnSlpDelegate == null)) {
                this.onEndGetCapConcurrentJrnSlpDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapConcurrentJrnSlp);
            }
            if ((this.onGetCapConcurrentJrnSlpCompletedDelegate == null)) {
                this.onGetCapConcurrentJrnSlpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapConcurrentJrnSlpCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapConcurrentJrnSlpDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapConcurrentJrnSlpDelegate, this.onGetCapConcurrentJrnSlpCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the concurrent page-mode capability query, returning a bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapConcurrentPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapConcurrentPageMode(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapConcurrentPageMode(System.IAsyncResult result) {
            return base.Channel.EndGetCapConcurrentPageMode(result);
        }
        
        /// <summary>
        /// Same unpacking as the other single-argument operations: one string at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapConcurrentPageMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapConcurrentPageMode(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is placed at index 0 so GetCapConcurrentPageModeCompletedEventArgs can
        /// expose it.
        /// </summary>
        private object[] OnEndGetCapConcurrentPageMode(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapConcurrentPageMode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers of GetCapConcurrentPageModeCompleted run in the context captured when the
        /// request was started.
        /// </summary>
        private void OnGetCapConcurrentPageModeCompleted(object state) {
            if ((this.GetCapConcurrentPageModeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapConcurrentPageModeCompleted(this, new GetCapConcurrentPageModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapConcurrentPageModeAsync(string ConsumerID) {
            this.GetCapConcurrentPageModeAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily creates the page-mode delegates and queues the call; repeated calls reuse them.
        /// </summary>
        public void GetCapConcurrentPageModeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapConcurrentPageModeDelegate == null)) {
                this.onBeginGetCapConcurrentPageModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapConcurrentPageMode);
            }
            if ((this.onEndGetCapConcurrentPageModeDelegate == null)) {
                this.onEndGetCapConcurrentPageModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapConcurrentPageMode);
            }
            if ((this.onGetCapConcurrentPageModeCompletedDelegate == null)) {
                this.onGetCapConcurrentPageModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapConcurrentPageModeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapConcurrentPageModeDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapConcurrentPageModeDelegate, this.onGetCapConcurrentPageModeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the concurrent-RecSlp capability query on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapConcurrentRecSlp(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapConcurrentRecSlp(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapConcurrentRecSlp(System.IAsyncResult result) {
            return base.Channel.EndGetCapConcurrentRecSlp(result);
        }
        
        /// <summary>
        /// Unpacks ConsumerID and delegates to the explicit Begin member.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapConcurrentRecSlp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapConcurrentRecSlp(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool reply for the completion step.
        /// </summary>
        private object[] OnEndGetCapConcurrentRecSlp(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapConcurrentRecSlp(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes the outcome to GetCapConcurrentRecSlpCompleted subscribers, if any are attached.
        /// </summary>
        private void OnGetCapConcurrentRecSlpCompleted(object state) {
            if ((this.GetCapConcurrentRecSlpCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapConcurrentRecSlpCompleted(this, new GetCapConcurrentRecSlpCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapConcurrentRecSlpAsync(string ConsumerID) {
            this.GetCapConcurrentRecSlpAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Sets up the RecSlp delegates once, then starts an independent request on each call.
        /// </summary>
        public void GetCapConcurrentRecSlpAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapConcurrentRecSlpDelegate == null)) {
                this.onBeginGetCapConcurrentRecSlpDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapConcurrentRecSlp);
            }
            if ((this.onEndGetCapConcurrentRecSlpDelegate == null)) {
                this.onEndGetCapConcurrentRecSlpDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapConcurrentRecSlp);
            }
            if ((this.onGetCapConcurrentRecSlpCompletedDelegate == null)) {
                this.onGetCapConcurrentRecSlpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapConcurrentRecSlpCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapConcurrentRecSlpDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapConcurrentRecSlpDelegate, this.onGetCapConcurrentRecSlpCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the cover-sensor capability query; the reply is a bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapCoverSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapCoverSensor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapCoverSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapCoverSensor(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from the argument array built by GetCapCoverSensorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapCoverSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapCoverSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the cover-sensor result at index 0.
        /// </summary>
        private object[] OnEndGetCapCoverSensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapCoverSensor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCapCoverSensorCompleted with the result, error, cancel flag and user state.
        /// </summary>
        private void OnGetCapCoverSensorCompleted(object state) {
            if ((this.GetCapCoverSensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapCoverSensorCompleted(this, new GetCapCoverSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapCoverSensorAsync(string ConsumerID) {
            this.GetCapCoverSensorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Caches the cover-sensor delegates on first use and queues the request, the same way as
        /// every operation above.
        /// </summary>
        public void GetCapCoverSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapCoverSensorDelegate == null)) {
                this.onBeginGetCapCoverSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetCapCoverSensor);
            }
            if ((this.onEndGetCapCoverSensorDelegate == null)) {
                this.onEndGetCapCoverSensorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetCapCoverSensor);
            }
            if ((this.onGetCapCoverSensorCompletedDelegate == null)) {
                this.onGetCapCoverSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapCoverSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapCoverSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapCoverSensorDelegate, this.onGetCapCoverSensorCompletedDelegate, userState);
        }

        /// <summary>
        /// Opening takes no arguments, so inValues is ignored and the call goes to this client's
        /// own ICommunicationObject BeginOpen instead of the channel.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }

        /// <summary>
        /// Open has no return value, so null is returned as the result array, and the open event
        /// carries no Results.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result)
        {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            // Returning null here works because OnOpenCompleted never reads Results.
            return null;
        }

        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because there is nothing to report beyond Error,
        /// Cancelled and UserState.
        /// </summary>
        private void OnOpenCompleted(object state)
        {
            if ((this.OpenCompleted != null))
            {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync()
        {
            // Opens with a null userState.
            this.OpenAsync(null);
        }

        /// <summary>
        /// The three open delegates are cached in their own fields, separate from those of the
        /// service operations.
        /// </summary>
        public void OpenAsync(object userState)
        {
            if ((this.onBeginOpenDelegate == null))
            {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null))
            {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null))
            {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }

            // null is passed for inValues because OnBeginOpen takes nothing from it. Completion is
            // reported only through OpenCompleted.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        /// <summary>
        /// Mirrors OnBeginOpen for closing: no arguments are read, and the call goes to
        /// ICommunicationObject BeginClose on this client.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }

        /// <summary>
        /// Close produces no value, so the result array is null, as with open.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result)
        {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }

        /// <summary>
        /// Raises CloseCompleted with plain AsyncCompletedEventArgs when a handler is attached;
        /// otherwise any close error is dropped.
        /// </summary>
        private void OnCloseCompleted(object state)
        {
            if ((this.CloseCompleted != null))
            {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Closes with a null userState.
        /// </summary>
        public void CloseAsync()
        {
            this.CloseAsync(null);
        }
    }
}
