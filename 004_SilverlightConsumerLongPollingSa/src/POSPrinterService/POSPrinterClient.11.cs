/*
 * Wraps a printer service channel in an event-based asynchronous API, with every operation built
 * from the same five pieces. A public XAsync call lazily caches three delegates in fields and
 * hands them to ClientBase.InvokeAsync, together with the arguments packed into an object array.
 * InvokeAsync first runs the OnBeginX delegate, which unpacks the array and calls the explicit
 * interface BeginX that forwards to the channel. When the reply arrives it runs OnEndX, which
 * calls EndX and packs any return value into an array. The OnXCompleted callback then turns the
 * resulting InvokeAsyncCompletedEventArgs into the operation's completed event, raised only when a
 * handler is attached.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// Starts OpenSession and returns at once, without waiting for the service. The outcome,
        /// including any exception thrown when the call ends, comes back later through the cached
        /// completion delegate. userState is handed back unchanged in the event arguments, so a
        /// caller can tell overlapping calls apart.
        /// </summary>
        public void OpenSessionAsync(string ConsumerID, string EndpointAddress, object userState) {
            // Each delegate is created on the first call and kept in its field. Later calls to
            // this operation on the same client reuse the same instances instead of allocating new
            // ones.
            if ((this.onBeginOpenSessionDelegate == null)) {
                this.onBeginOpenSessionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginOpenSession);
            }
            if ((this.onEndOpenSessionDelegate == null)) {
                this.onEndOpenSessionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndOpenSession);
            }
            if ((this.onOpenSessionCompletedDelegate == null)) {
                this.onOpenSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenSessionCompleted);
            }
            // The array order is a contract with the begin handler: ConsumerID must sit at index 0
            // and EndpointAddress at index 1, because the handler reads them back by position and
            // casts. Reordering them here alone would swap the values or make the cast fail.
            base.InvokeAsync(this.onBeginOpenSessionDelegate, new object[] {
                        ConsumerID,
                        EndpointAddress}, this.onEndOpenSessionDelegate, this.onOpenSessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation that only forwards to the channel ClientBase built.
        /// The attribute keeps it out of default IntelliSense listings, so callers see the XAsync
        /// methods first.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseSession(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginCloseSession and must be given the IAsyncResult that
        /// Begin returned. A service fault surfaces here as an exception, which InvokeAsync catches
        /// and reports as e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndCloseSession(System.IAsyncResult result) {
            base.Channel.EndCloseSession(result);
        }
        
        /// <summary>
        /// Begin handler for InvokeAsync. It receives the array built in CloseSessionAsync and
        /// rebuilds the typed argument from it.
        /// </summary>
        private System.IAsyncResult OnBeginCloseSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // The cast to the interface is required because BeginCloseSession is implemented
            // explicitly, so it cannot be reached through this alone.
            return ((POSPrinter)(this)).BeginCloseSession(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// CloseSession returns nothing, so null is handed back. The completed handler therefore
        /// reads only Error, Cancelled and UserState and never touches Results.
        /// </summary>
        private object[] OnEndCloseSession(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndCloseSession(result);
            return null;
        }
        
        /// <summary>
        /// Completion callback passed to InvokeAsync, which posts it through the synchronization
        /// context captured when the call started. In Silverlight that is normally the UI thread,
        /// so handlers may update controls directly.
        /// </summary>
        private void OnCloseSessionCompleted(object state) {
            // With no subscriber the outcome, error included, is discarded, so attach the handler
            // before calling CloseSessionAsync.
            if ((this.CloseSessionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Only the error, cancellation flag and user state are copied into a plain
                // AsyncCompletedEventArgs, since this operation has no result to carry.
                this.CloseSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Handlers then cannot tell two
        /// concurrent CloseSession calls apart by their state.
        /// </summary>
        public void CloseSessionAsync(string ConsumerID) {
            this.CloseSessionAsync(ConsumerID, null);
        }
        
        public void CloseSessionAsync(string ConsumerID, object userState) {
            // Same lazy caching as OpenSessionAsync. Each operation has its own three fields, so
            // one operation's delegates never serve another.
            if ((this.onBeginCloseSessionDelegate == null)) {
                this.onBeginCloseSessionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginCloseSession);
            }
            if ((this.onEndCloseSessionDelegate == null)) {
                this.onEndCloseSessionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndCloseSession);
            }
            if ((this.onCloseSessionCompletedDelegate == null)) {
                this.onCloseSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseSessionCompleted);
            }
            // Only ConsumerID is packed, at index 0, which is the one slot OnBeginCloseSession
            // reads.
            base.InvokeAsync(this.onBeginCloseSessionDelegate, new object[] {
                        ConsumerID}, this.onEndCloseSessionDelegate, this.onCloseSessionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the timeout request to the channel. The int answer is collected later by
        /// EndGetProviderSessionTimeout.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProviderSessionTimeout(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetProviderSessionTimeout(System.IAsyncResult result) {
            return base.Channel.EndGetProviderSessionTimeout(result);
        }
        
        /// <summary>
        /// Begin handler that takes ConsumerID back from index 0 of the array built in
        /// GetProviderSessionTimeoutAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetProviderSessionTimeout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetProviderSessionTimeout(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, the int result is boxed into a one-element array.
        /// InvokeAsync stores that array as e.Results for the completed handler below.
        /// </summary>
        private object[] OnEndGetProviderSessionTimeout(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetProviderSessionTimeout(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the operation-specific GetProviderSessionTimeoutCompletedEventArgs from
        /// e.Results. Subscribers thus receive the timeout together with Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnGetProviderSessionTimeoutCompleted(object state) {
            if ((this.GetProviderSessionTimeoutCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that InvokeAsync filled from the end
                // handler's array, or from the exception it caught.
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProviderSessionTimeoutCompleted(this, new GetProviderSessionTimeoutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, so the completed event cannot tell this call apart from any
        /// other concurrent timeout request.
        /// </summary>
        public void GetProviderSessionTimeoutAsync(string ConsumerID) {
            this.GetProviderSessionTimeoutAsync(ConsumerID, null);
        }
        
        public void GetProviderSessionTimeoutAsync(string ConsumerID, object userState) {
            // The first call wires the begin, end and completed handlers for this operation. After
            // that the same delegates are reused for every timeout request on this client.
            if ((this.onBeginGetProviderSessionTimeoutDelegate == null)) {
                this.onBeginGetProviderSessionTimeoutDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetProviderSessionTimeout);
            }
            if ((this.onEndGetProviderSessionTimeoutDelegate == null)) {
                this.onEndGetProviderSessionTimeoutDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetProviderSessionTimeout);
            }
            if ((this.onGetProviderSessionTimeoutCompletedDelegate == null)) {
                this.onGetProviderSessionTimeoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProviderSessionTimeoutCompleted);
            }
            // ConsumerID is the only input and travels at index 0 to
            // OnBeginGetProviderSessionTimeout.
            base.InvokeAsync(this.onBeginGetProviderSessionTimeoutDelegate, new object[] {
                        ConsumerID}, this.onEndGetProviderSessionTimeoutDelegate, this.onGetProviderSessionTimeoutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts KeepAlive on the channel. Like the other void operations, its only observable
        /// outcome is success or an error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKeepAlive(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the KeepAlive call. Any fault from the service is raised here and becomes e.Error
        /// in KeepAliveCompleted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndKeepAlive(System.IAsyncResult result) {
            base.Channel.EndKeepAlive(result);
        }
        
        /// <summary>
        /// Takes ConsumerID from index 0 of the array built in KeepAliveAsync and starts the call
        /// through the explicit interface member.
        /// </summary>
        private System.IAsyncResult OnBeginKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginKeepAlive(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// No result, so null is returned and KeepAliveCompleted carries only error, cancellation
        /// and state.
        /// </summary>
        private object[] OnEndKeepAlive(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndKeepAlive(result);
            return null;
        }
        
        /// <summary>
        /// Raises KeepAliveCompleted on the captured context when a handler is attached; otherwise
        /// the outcome is dropped.
        /// </summary>
        private void OnKeepAliveCompleted(object state) {
            if ((this.KeepAliveCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.KeepAliveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void KeepAliveAsync(string ConsumerID) {
            this.KeepAliveAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Each call issues exactly one KeepAlive request; nothing here repeats it. Any periodic
        /// sending has to be arranged by the caller, for example from the KeepAliveCompleted
        /// handler or a timer.
        /// </summary>
        public void KeepAliveAsync(string ConsumerID, object userState) {
            if ((this.onBeginKeepAliveDelegate == null)) {
                this.onBeginKeepAliveDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginKeepAlive);
            }
            if ((this.onEndKeepAliveDelegate == null)) {
                this.onEndKeepAliveDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndKeepAlive);
            }
            if ((this.onKeepAliveCompletedDelegate == null)) {
                this.onKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKeepAliveCompleted);
            }
            // ConsumerID alone goes into the argument array, at the index OnBeginKeepAlive reads.
            base.InvokeAsync(this.onBeginKeepAliveDelegate, new object[] {
                        ConsumerID}, this.onEndKeepAliveDelegate, this.onKeepAliveCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts OpenDevice on the channel for the given consumer. There is no return value;
        /// completion alone signals the result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenDevice(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes OpenDevice and throws if the service reported a fault, which InvokeAsync then
        /// reports through OpenDeviceCompleted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndOpenDevice(System.IAsyncResult result) {
            base.Channel.EndOpenDevice(result);
        }
        
        /// <summary>
        /// Begin handler for OpenDevice. Index 0 must hold the ConsumerID string, otherwise the
        /// cast throws.
        /// </summary>
        private System.IAsyncResult OnBeginOpenDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginOpenDevice(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so the end handler yields null for Results.
        /// </summary>
        private object[] OnEndOpenDevice(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndOpenDevice(result);
            return null;
        }
        
        /// <summary>
        /// Turns the InvokeAsync result into OpenDeviceCompleted with plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private void OnOpenDeviceCompleted(object state) {
            if ((this.OpenDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState to the overload that takes one.
        /// </summary>
        public void OpenDeviceAsync(string ConsumerID) {
            this.OpenDeviceAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts OpenDevice without blocking. The handler attached to OpenDeviceCompleted learns
        /// whether it succeeded by checking e.Error.
        /// </summary>
        public void OpenDeviceAsync(string ConsumerID, object userState) {
            if ((this.onBeginOpenDeviceDelegate == null)) {
                this.onBeginOpenDeviceDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginOpenDevice);
            }
            if ((this.onEndOpenDeviceDelegate == null)) {
                this.onEndOpenDeviceDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndOpenDevice);
            }
            if ((this.onOpenDeviceCompletedDelegate == null)) {
                this.onOpenDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenDeviceCompleted);
            }
            // The argument array holds only ConsumerID, which matches OnBeginOpenDevice reading
            // index 0.
            base.InvokeAsync(this.onBeginOpenDeviceDelegate, new object[] {
                        ConsumerID}, this.onEndOpenDeviceDelegate, this.onOpenDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards CloseDevice to the channel. Its result is observed through EndCloseDevice and
        /// the CloseDeviceCompleted event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseDevice(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends CloseDevice, rethrowing any service fault so InvokeAsync can place it in e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndCloseDevice(System.IAsyncResult result) {
            base.Channel.EndCloseDevice(result);
        }
        
        /// <summary>
        /// Recovers ConsumerID from index 0 and starts CloseDevice through the explicit interface
        /// member.
        /// </summary>
        private System.IAsyncResult OnBeginCloseDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginCloseDevice(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return, so Results stays null for CloseDeviceCompleted.
        /// </summary>
        private object[] OnEndCloseDevice(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndCloseDevice(result);
            return null;
        }
        
        /// <summary>
        /// Raises CloseDeviceCompleted only when a subscriber exists; without one, errors from this
        /// call go unreported.
        /// </summary>
        private void OnCloseDeviceCompleted(object state) {
            if ((this.CloseDeviceCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void CloseDeviceAsync(string ConsumerID) {
            this.CloseDeviceAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily wires the three CloseDevice delegates, then starts the call through InvokeAsync
        /// and returns immediately.
        /// </summary>
        public void CloseDeviceAsync(string ConsumerID, object userState) {
            if ((this.onBeginCloseDeviceDelegate == null)) {
                this.onBeginCloseDeviceDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginCloseDevice);
            }
            if ((this.onEndCloseDeviceDelegate == null)) {
                this.onEndCloseDeviceDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndCloseDevice);
            }
            if ((this.onCloseDeviceCompletedDelegate == null)) {
                this.onCloseDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseDeviceCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDeviceDelegate, new object[] {
                        ConsumerID}, this.onEndCloseDeviceDelegate, this.onCloseDeviceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts PollForUPOSEvent on the channel. The POSPrinterEvent it yields is read by
        /// EndPollForUPOSEvent once the service replies.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPollForUPOSEvent(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the POSPrinterEvent produced by the service for this poll, or throws if the call
        /// failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        POSPrinterEvent POSPrinter.EndPollForUPOSEvent(System.IAsyncResult result) {
            return base.Channel.EndPollForUPOSEvent(result);
        }
        
        /// <summary>
        /// Begin handler that reads ConsumerID from index 0 of the array built in
        /// PollForUPOSEventAsync.
        /// </summary>
        private System.IAsyncResult OnBeginPollForUPOSEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginPollForUPOSEvent(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Whatever EndPollForUPOSEvent returns, null included, becomes the single element of
        /// e.Results.
        /// </summary>
        private object[] OnEndPollForUPOSEvent(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEvent retVal = ((POSPrinter)(this)).EndPollForUPOSEvent(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps e.Results in PollForUPOSEventCompletedEventArgs, so subscribers get the event
        /// object together with Error, Cancelled and UserState.
        /// </summary>
        private void OnPollForUPOSEventCompleted(object state) {
            if ((this.PollForUPOSEventCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PollForUPOSEventCompleted(this, new PollForUPOSEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void PollForUPOSEventAsync(string ConsumerID) {
            this.PollForUPOSEventAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Each call issues one poll. Receiving a stream of events means calling this again, for
        /// example from the PollForUPOSEventCompleted handler, and distinct userState values keep
        /// overlapping polls apart.
        /// </summary>
        public void PollForUPOSEventAsync(string ConsumerID, object userState) {
            if ((this.onBeginPollForUPOSEventDelegate == null)) {
                this.onBeginPollForUPOSEventDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginPollForUPOSEvent);
            }
            if ((this.onEndPollForUPOSEventDelegate == null)) {
                this.onEndPollForUPOSEventDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndPollForUPOSEvent);
            }
            if ((this.onPollForUPOSEventCompletedDelegate == null)) {
                this.onPollForUPOSEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPollForUPOSEventCompleted);
            }
            // Only ConsumerID is packed, at index 0.
            base.InvokeAsync(this.onBeginPollForUPOSEventDelegate, new object[] {
                        ConsumerID}, this.onEndPollForUPOSEventDelegate, this.onPollForUPOSEventCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation in this group with two inputs besides the callback pair. Both are
        /// forwarded to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetEventResponse(string ConsumerID, POSPrinterEventResponse EventResponse, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventResponse(ConsumerID, EventResponse, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SetEventResponse; a fault thrown here becomes e.Error in
        /// SetEventResponseCompleted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetEventResponse(System.IAsyncResult result) {
            base.Channel.EndSetEventResponse(result);
        }
        
        /// <summary>
        /// Reads the two arguments back by position, so their order must match the array built in
        /// SetEventResponseAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventResponse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // EventResponse comes from index 1. If the array has a different type there, this cast
            // throws before the call reaches the channel.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEventResponse EventResponse = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEventResponse)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetEventResponse(ConsumerID, EventResponse, callback, asyncState);
        }
        
        /// <summary>
        /// No return value, so null is handed back and Results stays empty.
        /// </summary>
        private object[] OnEndSetEventResponse(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetEventResponse(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetEventResponseCompleted with plain AsyncCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnSetEventResponseCompleted(object state) {
            if ((this.SetEventResponseCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventResponseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState through together with both arguments.
        /// </summary>
        public void SetEventResponseAsync(string ConsumerID, POSPrinterEventResponse EventResponse) {
            this.SetEventResponseAsync(ConsumerID, EventResponse, null);
        }
        
        /// <summary>
        /// Wires the three SetEventResponse delegates once, then starts the call without blocking.
        /// </summary>
        public void SetEventResponseAsync(string ConsumerID, POSPrinterEventResponse EventResponse, object userState) {
            if ((this.onBeginSetEventResponseDelegate == null)) {
                this.onBeginSetEventResponseDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetEventResponse);
            }
            if ((this.onEndSetEventResponseDelegate == null)) {
                this.onEndSetEventResponseDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetEventResponse);
            }
            if ((this.onSetEventResponseCompletedDelegate == null)) {
                this.onSetEventResponseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventResponseCompleted);
            }
            // ConsumerID goes at index 0 and EventResponse at index 1, matching the reads in
            // OnBeginSetEventResponse.
            base.InvokeAsync(this.onBeginSetEventResponseDelegate, new object[] {
                        ConsumerID,
                        EventResponse}, this.onEndSetEventResponseDelegate, this.onSetEventResponseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests the slip bar code rotation list from the channel. The RotationList comes back
        /// through EndGetSlpBarCodeRotationList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpBarCodeRotationList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the RotationList from the service, or throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RotationList POSPrinter.EndGetSlpBarCodeRotationList(System.IAsyncResult result) {
            return base.Channel.EndGetSlpBarCodeRotationList(result);
        }
        
        /// <summary>
        /// Begin handler that unpacks ConsumerID from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpBarCodeRotationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpBarCodeRotationList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The RotationList is wrapped as the single element of e.Results for the typed completed
        /// event.
        /// </summary>
        private object[] OnEndGetSlpBarCodeRotationList(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList retVal = ((POSPrinter)(this)).EndGetSlpBarCodeRotationList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetSlpBarCodeRotationListCompletedEventArgs from e.Results so subscribers receive
        /// the list directly.
        /// </summary>
        private void OnGetSlpBarCodeRotationListCompleted(object state) {
            if ((this.GetSlpBarCodeRotationListCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpBarCodeRotationListCompleted(this, new GetSlpBarCodeRotationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void GetSlpBarCodeRotationListAsync(string ConsumerID) {
            this.GetSlpBarCodeRotationListAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other operations, using this operation's own three
        /// fields.
        /// </summary>
        public void GetSlpBarCodeRotationListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpBarCodeRotationListDelegate == null)) {
                this.onBeginGetSlpBarCodeRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpBarCodeRotationList);
            }
            if ((this.onEndGetSlpBarCodeRotationListDelegate == null)) {
                this.onEndGetSlpBarCodeRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpBarCodeRotationList);
            }
            if ((this.onGetSlpBarCodeRotationListCompletedDelegate == null)) {
                this.onGetSlpBarCodeRotationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpBarCodeRotationListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpBarCodeRotationListDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpBarCodeRotationListDelegate, this.onGetSlpBarCodeRotationListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests the slip bitmap rotation list. It is a separate service call from the bar code
        /// list, though both return a RotationList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpBitmapRotationList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bitmap RotationList, or throws if the service call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RotationList POSPrinter.EndGetSlpBitmapRotationList(System.IAsyncResult result) {
            return base.Channel.EndGetSlpBitmapRotationList(result);
        }
        
        /// <summary>
        /// Begin handler that reads ConsumerID from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpBitmapRotationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpBitmapRotationList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned list in a one-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetSlpBitmapRotationList(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList retVal = ((POSPrinter)(this)).EndGetSlpBitmapRotationList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSlpBitmapRotationListCompleted with typed arguments built from e.Results.
        /// </summary>
        private void OnGetSlpBitmapRotationListCompleted(object state) {
            if ((this.GetSlpBitmapRotationListCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpBitmapRotationListCompleted(this, new GetSlpBitmapRotationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void GetSlpBitmapRotationListAsync(string ConsumerID) {
            this.GetSlpBitmapRotationListAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts the bitmap rotation list request and returns immediately; the result arrives via
        /// GetSlpBitmapRotationListCompleted.
        /// </summary>
        public void GetSlpBitmapRotationListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpBitmapRotationListDelegate == null)) {
                this.onBeginGetSlpBitmapRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpBitmapRotationList);
            }
            if ((this.onEndGetSlpBitmapRotationListDelegate == null)) {
                this.onEndGetSlpBitmapRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpBitmapRotationList);
            }
            if ((this.onGetSlpBitmapRotationListCompletedDelegate == null)) {
                this.onGetSlpBitmapRotationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpBitmapRotationListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpBitmapRotationListDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpBitmapRotationListDelegate, this.onGetSlpBitmapRotationListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests the slip print side from the channel as a PrinterSide value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpPrintSide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpPrintSide(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the PrinterSide reported by the service, or throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrinterSide POSPrinter.EndGetSlpPrintSide(System.IAsyncResult result) {
            return base.Channel.EndGetSlpPrintSide(result);
        }
        
        /// <summary>
        /// Begin handler that takes ConsumerID from index 0 of the packed arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpPrintSide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpPrintSide(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The PrinterSide result is placed in a one-element array for e.Results.
        /// </summary>
        private object[] OnEndGetSlpPrintSide(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide retVal = ((POSPrinter)(this)).EndGetSlpPrintSide(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetSlpPrintSideCompletedEventArgs from e.Results and raises the event when a
        /// handler is attached.
        /// </summary>
        private void OnGetSlpPrintSideCompleted(object state) {
            if ((this.GetSlpPrintSideCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpPrintSideCompleted(this, new GetSlpPrintSideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void GetSlpPrintSideAsync(string ConsumerID) {
            this.GetSlpPrintSideAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily creates the print side delegates, then hands ConsumerID to InvokeAsync.
        /// </summary>
        public void GetSlpPrintSideAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetSlpPrintSideDelegate == null)) {
                this.onBeginGetSlpPrintSideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetSlpPrintSide);
            }
            if ((this.onEndGetSlpPrintSideDelegate == null)) {
                this.onEndGetSlpPrintSideDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetSlpPrintSide);
            }
            if ((this.onGetSlpPrintSideCompletedDelegate == null)) {
                this.onGetSlpPrintSideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSlpPrintSideCompleted);
            }
            base.InvokeAsync(this.onBeginGetSlpPrintSideDelegate, new object[] {
                        ConsumerID}, this.onEndGetSlpPrintSideDelegate, this.onGetSlpPrintSideCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests the slip cartridge state, returned as PrinterCartridgeStates.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetSlpCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSlpCartridgeState(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the cartridge state from the service, or throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrinterCartridgeStates POSPrinter.EndGetSlpCartridgeState(System.IAsyncResult result) {
            return base.Channel.EndGetSlpCartridgeState(result);
        }
        
        /// <summary>
        /// Begin handler reading ConsumerID from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSlpCartridgeState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetSlpCartridgeState(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the PrinterCartridgeStates result as the sole element of e.Results.
        /// </summary>
        private object[] OnEndGetSlpCartridgeState(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates retVal = ((POSPrinter)(this)).EndGetSlpCartridgeState(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSlpCartridgeStateCompleted with typed arguments when a handler is attached;
        /// otherwise the result is discarded.
        /// </summary>
        private void OnGetSlpCartridgeStateCompleted(object state) {
            if ((this.GetSlpCartridgeStateCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSlpCartridgeStateCompleted(this, new GetSlpCartridgeStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState on to the overload that takes one, so concurrent cartridge state
        /// requests made this way share the same state.
        /// </summary>
        public void GetSlpCartridgeStateAsync(string ConsumerID) {
            this.GetSlpCartridgeStateAsync(ConsumerID, null);
        }
    }
}
