/*
 * Exposes a batch of POSPrinter service queries, each taking a consumer identifier and returning a
 * flag or an integer, through the event-based asynchronous pattern of ClientBase. Every operation
 * follows the same chain. A public ...Async method hands its argument and three cached delegates
 * to base.InvokeAsync. The begin delegate unpacks the argument array and calls an explicit Begin
 * method that forwards to the channel. The end delegate calls the explicit End method and packs
 * its value into an object array. The completion callback is posted back through the
 * synchronization context captured at the start of the call, and raises the matching Completed
 * event. The delegate fields are shared by all calls on one client instance and are created on
 * first use.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// This is the SendOrPostCallback that InvokeAsync posts once GetCapJrn2Color has ended. It
        /// runs in the synchronization context captured when the Async method was called, such as a
        /// UI thread, so handlers can update controls without dispatching themselves.
        /// </summary>
        private void OnGetCapJrn2ColorCompleted(object state) {
            // The subscriber check happens at completion time, not at call time. A handler added
            // after the Async call but before the reply still fires. With no subscriber, the
            // result and any error from the end step are dropped, although the service call was
            // still made.
            if ((this.GetCapJrn2ColorCompleted != null)) {
                // ClientBase always posts its own InvokeAsyncCompletedEventArgs as the state
                // object, so this cast holds. It carries the array returned by the end delegate,
                // or an error captured in its place.
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the results, error, cancellation flag and the caller's userState into the
                // operation-specific args type, with this client as sender, so one handler can
                // serve several client instances.
                this.GetCapJrn2ColorCompleted(this, new GetCapJrn2ColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This convenience overload passes a null userState, so handlers cannot tell overlapping
        /// GetCapJrn2Color calls apart by e.UserState.
        /// </summary>
        public void GetCapJrn2ColorAsync(string ConsumerID) {
            this.GetCapJrn2ColorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// userState is never sent to the service. It only travels with the pending operation and
        /// comes back in e.UserState, which lets a caller match overlapping requests to their
        /// replies. The method returns at once, and the answer arrives only through the event.
        /// </summary>
        public void GetCapJrn2ColorAsync(string ConsumerID, object userState) {
            // Each of the three delegates is created once per client and kept in a field, so
            // repeated calls reuse it instead of allocating new delegate objects. Sharing them
            // across concurrent calls works because they capture only this; per-call data travels
            // in the argument array and userState.
            if ((this.onBeginGetCapJrn2ColorDelegate == null)) {
                this.onBeginGetCapJrn2ColorDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrn2Color);
            }
            if ((this.onEndGetCapJrn2ColorDelegate == null)) {
                this.onEndGetCapJrn2ColorDelegate = new EndOperationDelegate(this.OnEndGetCapJrn2Color);
            }
            if ((this.onGetCapJrn2ColorCompletedDelegate == null)) {
                this.onGetCapJrn2ColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrn2ColorCompleted);
            }
            // InvokeAsync calls the begin delegate with this one-element array, then calls the end
            // delegate with the resulting IAsyncResult, and finally posts the completion callback.
            // The begin side reads the ConsumerID back from index zero, so the array layout must
            // stay in step with it.
            base.InvokeAsync(this.onBeginGetCapJrn2ColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrn2ColorDelegate, this.onGetCapJrn2ColorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is an explicit interface implementation, reachable only through a POSPrinter
        /// reference. The attribute hides it from the editor's member list in favour of
        /// GetCapJrnBoldAsync. It forwards straight to the channel proxy that ClientBase created
        /// for this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnBold(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnBold(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginGetCapJrnBold. The channel's End call either returns
        /// the service's bool or throws, and when it runs under InvokeAsync that exception becomes
        /// the Error of the completed event instead of escaping.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnBold(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnBold(result);
        }
        
        /// <summary>
        /// This adapter matches BeginOperationDelegate. InvokeAsync supplies the packed argument
        /// array, and index 0 holds the ConsumerID placed there by GetCapJrnBoldAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnBold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // The cast to POSPrinter is needed because BeginGetCapJrnBold is an explicit interface
            // member and cannot be called through the class type.
            return ((POSPrinter)(this)).BeginGetCapJrnBold(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// This adapter matches EndOperationDelegate. The bool is boxed into a one-element array
        /// because InvokeAsync carries results as object[].
        /// </summary>
        private object[] OnEndGetCapJrnBold(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnBold(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCapJrnBoldCompleted with the boxed bool from OnEndGetCapJrnBold inside
        /// e.Results, or with e.Error set if the end step threw.
        /// </summary>
        private void OnGetCapJrnBoldCompleted(object state) {
            if ((this.GetCapJrnBoldCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnBoldCompleted(this, new GetCapJrnBoldCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument form with a null userState.
        /// </summary>
        public void GetCapJrnBoldAsync(string ConsumerID) {
            this.GetCapJrnBoldAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// For example, calling GetCapJrnBoldAsync("pos1", 7) sends "pos1" to the service. Later it
        /// raises GetCapJrnBoldCompleted with e.UserState equal to 7 and args built from e.Results,
        /// which holds the bool.
        /// </summary>
        public void GetCapJrnBoldAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnBoldDelegate == null)) {
                this.onBeginGetCapJrnBoldDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnBold);
            }
            if ((this.onEndGetCapJrnBoldDelegate == null)) {
                this.onEndGetCapJrnBoldDelegate = new EndOperationDelegate(this.OnEndGetCapJrnBold);
            }
            if ((this.onGetCapJrnBoldCompletedDelegate == null)) {
                this.onGetCapJrnBoldCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnBoldCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnBoldDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnBoldDelegate, this.onGetCapJrnBoldCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the channel's IAsyncResult unchanged. The callback and asyncState come from
        /// InvokeAsync, so completion is routed back into ClientBase rather than straight to user
        /// code.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnDhigh(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Under InvokeAsync this is reached only through OnEndGetCapJrnDhigh, after the channel
        /// has signalled completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnDhigh(result);
        }
        
        /// <summary>
        /// A null ConsumerID passes through the cast unchanged and reaches the service as null. A
        /// non-string at index 0 would throw, but GetCapJrnDhighAsync only ever stores a string
        /// there.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnDhigh(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool so ClientBase can hand it to OnGetCapJrnDhighCompleted as e.Results.
        /// </summary>
        private object[] OnEndGetCapJrnDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnDhigh(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the GetCapJrnDhigh reply to subscribers, on the context captured when the call
        /// was started.
        /// </summary>
        private void OnGetCapJrnDhighCompleted(object state) {
            if ((this.GetCapJrnDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnDhighCompleted(this, new GetCapJrnDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnDhighAsync(string ConsumerID) {
            this.GetCapJrnDhighAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Several GetCapJrnDhigh calls may be in flight at once on one client. Each gets its own
        /// pending operation inside InvokeAsync, while the three delegate fields below are shared.
        /// </summary>
        public void GetCapJrnDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnDhighDelegate == null)) {
                this.onBeginGetCapJrnDhighDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnDhigh);
            }
            if ((this.onEndGetCapJrnDhighDelegate == null)) {
                this.onEndGetCapJrnDhighDelegate = new EndOperationDelegate(this.OnEndGetCapJrnDhigh);
            }
            if ((this.onGetCapJrnDhighCompletedDelegate == null)) {
                this.onGetCapJrnDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnDhighDelegate, this.onGetCapJrnDhighCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the channel-level entry point for GetCapJrnDwide. Code that holds a POSPrinter
        /// reference can call it directly and manage the IAsyncResult itself, bypassing the event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnDwide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnDwide(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetCapJrnDwide. It must receive the IAsyncResult that the Begin call
        /// returned, not one from another operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnDwide(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnDwide(result);
        }
        
        /// <summary>
        /// Reads the single ConsumerID argument that GetCapJrnDwideAsync packed, then starts the
        /// call through the interface.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnDwide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnDwide(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Produces the object[] that InvokeAsync stores and later exposes as e.Results for
        /// GetCapJrnDwideCompleted.
        /// </summary>
        private object[] OnEndGetCapJrnDwide(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnDwide(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the generic completion args into GetCapJrnDwideCompletedEventArgs so handlers
        /// receive a type specific to this query.
        /// </summary>
        private void OnGetCapJrnDwideCompleted(object state) {
            if ((this.GetCapJrnDwideCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnDwideCompleted(this, new GetCapJrnDwideCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnDwideAsync(string ConsumerID) {
            this.GetCapJrnDwideAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// The null checks make delegate setup idempotent. Only the first call on a client builds
        /// the delegates, and later calls skip straight to InvokeAsync.
        /// </summary>
        public void GetCapJrnDwideAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnDwideDelegate == null)) {
                this.onBeginGetCapJrnDwideDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnDwide);
            }
            if ((this.onEndGetCapJrnDwideDelegate == null)) {
                this.onEndGetCapJrnDwideDelegate = new EndOperationDelegate(this.OnEndGetCapJrnDwide);
            }
            if ((this.onGetCapJrnDwideCompletedDelegate == null)) {
                this.onGetCapJrnDwideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnDwideCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnDwideDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnDwideDelegate, this.onGetCapJrnDwideCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetCapJrnDwideDhigh to the channel. The callback passed here is the one
        /// InvokeAsync created, not a user callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool for GetCapJrnDwideDhigh, or throws the channel's exception,
        /// which InvokeAsync turns into e.Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnDwideDhigh(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnDwideDhigh(result);
        }
        
        /// <summary>
        /// Argument index 0 is the only slot, matching the one-element array built in
        /// GetCapJrnDwideDhighAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnDwideDhigh(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnDwideDhigh(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapJrnDwideDhigh(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnDwideDhigh(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// If nobody subscribed to GetCapJrnDwideDhighCompleted, the reply is discarded silently.
        /// </summary>
        private void OnGetCapJrnDwideDhighCompleted(object state) {
            if ((this.GetCapJrnDwideDhighCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnDwideDhighCompleted(this, new GetCapJrnDwideDhighCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnDwideDhighAsync(string ConsumerID) {
            this.GetCapJrnDwideDhighAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// The delegates are bound to this client, so the completion event fires on the same
        /// instance that started the call.
        /// </summary>
        public void GetCapJrnDwideDhighAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnDwideDhighDelegate == null)) {
                this.onBeginGetCapJrnDwideDhighDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnDwideDhigh);
            }
            if ((this.onEndGetCapJrnDwideDhighDelegate == null)) {
                this.onEndGetCapJrnDwideDhighDelegate = new EndOperationDelegate(this.OnEndGetCapJrnDwideDhigh);
            }
            if ((this.onGetCapJrnDwideDhighCompletedDelegate == null)) {
                this.onGetCapJrnDwideDhighCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnDwideDhighCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnDwideDhighDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnDwideDhighDelegate, this.onGetCapJrnDwideDhighCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the GetCapJrnEmptySensor query on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnEmptySensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the bool reply of GetCapJrnEmptySensor.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnEmptySensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnEmptySensor(result);
        }
        
        /// <summary>
        /// Converts InvokeAsync's untyped arguments back to the typed ConsumerID before calling the
        /// interface method.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnEmptySensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnEmptySensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the EmptySensor flag for ClientBase's result array.
        /// </summary>
        private object[] OnEndGetCapJrnEmptySensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnEmptySensor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Surfaces the EmptySensor reply, error or cancellation state to handlers together with
        /// the original userState.
        /// </summary>
        private void OnGetCapJrnEmptySensorCompleted(object state) {
            if ((this.GetCapJrnEmptySensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnEmptySensorCompleted(this, new GetCapJrnEmptySensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnEmptySensorAsync(string ConsumerID) {
            this.GetCapJrnEmptySensorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Calling this again before a previous GetCapJrnEmptySensor call finishes starts a second
        /// independent request. Both raise the same event, distinguished only by userState.
        /// </summary>
        public void GetCapJrnEmptySensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnEmptySensorDelegate == null)) {
                this.onBeginGetCapJrnEmptySensorDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnEmptySensor);
            }
            if ((this.onEndGetCapJrnEmptySensorDelegate == null)) {
                this.onEndGetCapJrnEmptySensorDelegate = new EndOperationDelegate(this.OnEndGetCapJrnEmptySensor);
            }
            if ((this.onGetCapJrnEmptySensorCompletedDelegate == null)) {
                this.onGetCapJrnEmptySensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnEmptySensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnEmptySensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnEmptySensorDelegate, this.onGetCapJrnEmptySensorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel forwarder for GetCapJrnItalic, hidden from the editor like the other Begin and
        /// End members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnItalic(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnItalic(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes GetCapJrnItalic on the channel and returns its bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnItalic(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnItalic(result);
        }
        
        /// <summary>
        /// Begin adapter for GetCapJrnItalic.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnItalic(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnItalic(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for GetCapJrnItalic; the one-element array becomes e.Results.
        /// </summary>
        private object[] OnEndGetCapJrnItalic(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnItalic(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for GetCapJrnItalic, which turns ClientBase's args into
        /// GetCapJrnItalicCompletedEventArgs.
        /// </summary>
        private void OnGetCapJrnItalicCompleted(object state) {
            if ((this.GetCapJrnItalicCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnItalicCompleted(this, new GetCapJrnItalicCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnItalicAsync(string ConsumerID) {
            this.GetCapJrnItalicAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily binds the Italic delegates, then lets InvokeAsync run the begin, end and
        /// completion chain.
        /// </summary>
        public void GetCapJrnItalicAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnItalicDelegate == null)) {
                this.onBeginGetCapJrnItalicDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnItalic);
            }
            if ((this.onEndGetCapJrnItalicDelegate == null)) {
                this.onEndGetCapJrnItalicDelegate = new EndOperationDelegate(this.OnEndGetCapJrnItalic);
            }
            if ((this.onGetCapJrnItalicCompletedDelegate == null)) {
                this.onGetCapJrnItalicCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnItalicCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnItalicDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnItalicDelegate, this.onGetCapJrnItalicCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetCapJrnNearEndSensor to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the NearEndSensor flag from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnNearEndSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnNearEndSensor(result);
        }
        
        /// <summary>
        /// Unpacks ConsumerID for the NearEndSensor request.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnNearEndSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        private object[] OnEndGetCapJrnNearEndSensor(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnNearEndSensor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCapJrnNearEndSensorCompleted only if at least one handler is attached.
        /// </summary>
        private void OnGetCapJrnNearEndSensorCompleted(object state) {
            if ((this.GetCapJrnNearEndSensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnNearEndSensorCompleted(this, new GetCapJrnNearEndSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnNearEndSensorAsync(string ConsumerID) {
            this.GetCapJrnNearEndSensorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Handlers for GetCapJrnNearEndSensorCompleted should be attached before the reply
        /// arrives; attaching them before this call is the simplest way to guarantee that.
        /// </summary>
        public void GetCapJrnNearEndSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnNearEndSensorDelegate == null)) {
                this.onBeginGetCapJrnNearEndSensorDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnNearEndSensor);
            }
            if ((this.onEndGetCapJrnNearEndSensorDelegate == null)) {
                this.onEndGetCapJrnNearEndSensorDelegate = new EndOperationDelegate(this.OnEndGetCapJrnNearEndSensor);
            }
            if ((this.onGetCapJrnNearEndSensorCompletedDelegate == null)) {
                this.onGetCapJrnNearEndSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnNearEndSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnNearEndSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnNearEndSensorDelegate, this.onGetCapJrnNearEndSensorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards GetCapJrnUnderline to the channel proxy.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnUnderline(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapJrnUnderline(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnUnderline(result);
        }
        
        /// <summary>
        /// Begin adapter for GetCapJrnUnderline; reads argument index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnUnderline(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnUnderline(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter for GetCapJrnUnderline; boxes the bool.
        /// </summary>
        private object[] OnEndGetCapJrnUnderline(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapJrnUnderline(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for GetCapJrnUnderline.
        /// </summary>
        private void OnGetCapJrnUnderlineCompleted(object state) {
            if ((this.GetCapJrnUnderlineCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnUnderlineCompleted(this, new GetCapJrnUnderlineCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnUnderlineAsync(string ConsumerID) {
            this.GetCapJrnUnderlineAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts GetCapJrnUnderline asynchronously; the outcome is reported only through
        /// GetCapJrnUnderlineCompleted.
        /// </summary>
        public void GetCapJrnUnderlineAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnUnderlineDelegate == null)) {
                this.onBeginGetCapJrnUnderlineDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnUnderline);
            }
            if ((this.onEndGetCapJrnUnderlineDelegate == null)) {
                this.onEndGetCapJrnUnderlineDelegate = new EndOperationDelegate(this.OnEndGetCapJrnUnderline);
            }
            if ((this.onGetCapJrnUnderlineCompletedDelegate == null)) {
                this.onGetCapJrnUnderlineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnUnderlineCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnUnderlineDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnUnderlineDelegate, this.onGetCapJrnUnderlineCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the flag queries above, the CartridgeSensor query ends in an int, although it
        /// starts the same way on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns an int rather than a bool; the channel's reply type decides this.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapJrnCartridgeSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnCartridgeSensor(result);
        }
        
        /// <summary>
        /// Begin adapter for GetCapJrnCartridgeSensor.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnCartridgeSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnCartridgeSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into the array exactly as the bools are, so e.Results[0] holds a boxed
        /// int for this operation.
        /// </summary>
        private object[] OnEndGetCapJrnCartridgeSensor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapJrnCartridgeSensor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers of GetCapJrnCartridgeSensorCompleted receive args built from that boxed int.
        /// </summary>
        private void OnGetCapJrnCartridgeSensorCompleted(object state) {
            if ((this.GetCapJrnCartridgeSensorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnCartridgeSensorCompleted(this, new GetCapJrnCartridgeSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnCartridgeSensorAsync(string ConsumerID) {
            this.GetCapJrnCartridgeSensorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Uses its own three delegate fields, separate from every other operation's, so its
        /// completion can never raise another operation's event.
        /// </summary>
        public void GetCapJrnCartridgeSensorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnCartridgeSensorDelegate == null)) {
                this.onBeginGetCapJrnCartridgeSensorDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnCartridgeSensor);
            }
            if ((this.onEndGetCapJrnCartridgeSensorDelegate == null)) {
                this.onEndGetCapJrnCartridgeSensorDelegate = new EndOperationDelegate(this.OnEndGetCapJrnCartridgeSensor);
            }
            if ((this.onGetCapJrnCartridgeSensorCompletedDelegate == null)) {
                this.onGetCapJrnCartridgeSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnCartridgeSensorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnCartridgeSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnCartridgeSensorDelegate, this.onGetCapJrnCartridgeSensorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The Color query also returns an int rather than a flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapJrnColor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapJrnColor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int reply for GetCapJrnColor from the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetCapJrnColor(System.IAsyncResult result) {
            return base.Channel.EndGetCapJrnColor(result);
        }
        
        /// <summary>
        /// Begin adapter for GetCapJrnColor; index 0 is the ConsumerID.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapJrnColor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapJrnColor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int Color reply for ClientBase's result array.
        /// </summary>
        private object[] OnEndGetCapJrnColor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetCapJrnColor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetCapJrnColorCompleted with the boxed int, or with e.Error set.
        /// </summary>
        private void OnGetCapJrnColorCompleted(object state) {
            if ((this.GetCapJrnColorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapJrnColorCompleted(this, new GetCapJrnColorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCapJrnColorAsync(string ConsumerID) {
            this.GetCapJrnColorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Follows the same lazy delegate setup and InvokeAsync chain as every other operation in
        /// this client.
        /// </summary>
        public void GetCapJrnColorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapJrnColorDelegate == null)) {
                this.onBeginGetCapJrnColorDelegate = new BeginOperationDelegate(this.OnBeginGetCapJrnColor);
            }
            if ((this.onEndGetCapJrnColorDelegate == null)) {
                this.onEndGetCapJrnColorDelegate = new EndOperationDelegate(this.OnEndGetCapJrnColor);
            }
            if ((this.onGetCapJrnColorCompletedDelegate == null)) {
                this.onGetCapJrnColorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapJrnColorCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapJrnColorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapJrnColorDelegate, this.onGetCapJrnColorCompletedDelegate, userState);
        }
    }
}
