/*
 * Wraps operations of the POSPrinter service contract in event-based asynchronous methods. The
 * operations cover the page-mode vertical position, the special rotation, and the journal line
 * character count, height, spacing and line-character list. The operations share one chain. A
 * public XxxAsync method lazily builds three cached delegates and passes them to
 * ClientBase.InvokeAsync, together with its arguments packed into an object array. InvokeAsync
 * calls OnBeginXxx, which unpacks the array by position and starts the call through the POSPrinter
 * interface. When the reply arrives, OnEndXxx turns the outcome into an object array.
 * OnXxxCompleted then raises the public XxxCompleted event. The array order written by each
 * XxxAsync method must match the indexes its OnBegin method reads.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {

        /// <summary>
        /// InvokeAsync calls this with the array built by GetPageModeVerticalPositionAsync. The
        /// IAsyncResult returned here is the one InvokeAsync later passes to
        /// OnEndGetPageModeVerticalPosition.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModeVerticalPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the only slot the public method fills. The cast accepts a null string,
            // which then passes unchanged into the service call.
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModeVerticalPosition(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Runs once the reply is in. The int is wrapped in a one-element array because InvokeAsync
        /// carries results as object[] and exposes that array as Results on the completion args.
        /// </summary>
        private object[] OnEndGetPageModeVerticalPosition(System.IAsyncResult result) {
            // If the service call failed, this End call throws. InvokeAsync records the exception
            // as Error on the completion args instead of letting it escape to the caller.
            int retVal = ((POSPrinter)(this)).EndGetPageModeVerticalPosition(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when
        /// GetPageModeVerticalPositionAsync ran. A call started on a UI thread therefore raises its
        /// event back on that thread.
        /// </summary>
        private void OnGetPageModeVerticalPositionCompleted(object state) {
            // With no subscriber the outcome is discarded. The service call still happened, but
            // nothing observes its value or its error.
            if ((this.GetPageModeVerticalPositionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The whole Results array is handed over together with Error, Cancelled and the
                // caller's UserState, so a handler can match the reply to the request that started
                // it.
                this.GetPageModeVerticalPositionCompleted(this, new GetPageModeVerticalPositionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state. If several such calls overlap, their completions cannot be
        /// told apart by UserState.
        /// </summary>
        public void GetPageModeVerticalPositionAsync(string ConsumerID) {
            this.GetPageModeVerticalPositionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Returns at once without waiting for the service. The value arrives later only through
        /// the GetPageModeVerticalPositionCompleted event.
        /// </summary>
        public void GetPageModeVerticalPositionAsync(string ConsumerID, object userState) {
            // The three delegates are created on the first call and kept in fields, so later calls
            // on the same client reuse them rather than allocating new ones.
            if ((this.onBeginGetPageModeVerticalPositionDelegate == null)) {
                this.onBeginGetPageModeVerticalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModeVerticalPosition);
            }
            if ((this.onEndGetPageModeVerticalPositionDelegate == null)) {
                this.onEndGetPageModeVerticalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModeVerticalPosition);
            }
            if ((this.onGetPageModeVerticalPositionCompletedDelegate == null)) {
                this.onGetPageModeVerticalPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModeVerticalPositionCompleted);
            }
            // The one-element array is the contract with OnBeginGetPageModeVerticalPosition, which
            // reads the consumer ID back from index 0.
            base.InvokeAsync(this.onBeginGetPageModeVerticalPositionDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModeVerticalPositionDelegate, this.onGetPageModeVerticalPositionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through a
        /// POSPrinter reference. The Advanced setting keeps it out of default member listings in
        /// editors.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetPageModeVerticalPosition(string ConsumerID, int PageModeVerticalPosition, System.AsyncCallback callback, object asyncState) {
            // Passes the consumer ID, new position, callback and state to the channel unchanged.
            // The IAsyncResult returned is the one EndSetPageModeVerticalPosition must later
            // receive.
            return base.Channel.BeginSetPageModeVerticalPosition(ConsumerID, PageModeVerticalPosition, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the set call. It has no result, so its only observable outcome is returning
        /// normally or throwing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetPageModeVerticalPosition(System.IAsyncResult result) {
            base.Channel.EndSetPageModeVerticalPosition(result);
        }
        
        /// <summary>
        /// Unpacks the array built by SetPageModeVerticalPositionAsync by position. For example, a
        /// call with ("c1", 120) packs {"c1", 120}, so index 0 yields "c1" and index 1 yields 120.
        /// </summary>
        private System.IAsyncResult OnBeginSetPageModeVerticalPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxing succeeds only if the element is a boxed int. The public method's int
            // parameter guarantees that.
            int PageModeVerticalPosition = ((int)(inValues[1]));
            // Casting this to POSPrinter is what makes the explicitly implemented
            // BeginSetPageModeVerticalPosition above callable from inside the class.
            return ((POSPrinter)(this)).BeginSetPageModeVerticalPosition(ConsumerID, PageModeVerticalPosition, callback, asyncState);
        }
        
        /// <summary>
        /// The End call still runs so that a failure is raised and captured as Error. Null is
        /// returned because a set operation has no values to carry.
        /// </summary>
        private object[] OnEndSetPageModeVerticalPosition(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPageModeVerticalPosition(result);
            return null;
        }
        
        /// <summary>
        /// Unlike the get callbacks, this raises plain AsyncCompletedEventArgs. Handlers learn only
        /// whether the call succeeded, failed or was cancelled.
        /// </summary>
        private void OnSetPageModeVerticalPositionCompleted(object state) {
            if ((this.SetPageModeVerticalPositionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Results from the completion state is not forwarded here, which matches
                // OnEndSetPageModeVerticalPosition returning null.
                this.SetPageModeVerticalPositionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state, so handlers see UserState as null for calls started
        /// this way.
        /// </summary>
        public void SetPageModeVerticalPositionAsync(string ConsumerID, int PageModeVerticalPosition) {
            this.SetPageModeVerticalPositionAsync(ConsumerID, PageModeVerticalPosition, null);
        }
        
        public void SetPageModeVerticalPositionAsync(string ConsumerID, int PageModeVerticalPosition, object userState) {
            // Each delegate field is checked separately, but all three are filled on the first
            // call and stay set for the client's lifetime.
            if ((this.onBeginSetPageModeVerticalPositionDelegate == null)) {
                this.onBeginSetPageModeVerticalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetPageModeVerticalPosition);
            }
            if ((this.onEndSetPageModeVerticalPositionDelegate == null)) {
                this.onEndSetPageModeVerticalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetPageModeVerticalPosition);
            }
            if ((this.onSetPageModeVerticalPositionCompletedDelegate == null)) {
                this.onSetPageModeVerticalPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPageModeVerticalPositionCompleted);
            }
            // The consumer ID goes at index 0 and the position at index 1. Swapping them would
            // make the casts in OnBeginSetPageModeVerticalPosition fail at run time.
            base.InvokeAsync(this.onBeginSetPageModeVerticalPositionDelegate, new object[] {
                        ConsumerID,
                        PageModeVerticalPosition}, this.onEndSetPageModeVerticalPositionDelegate, this.onSetPageModeVerticalPositionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the rotation read on the channel. Like the other Begin members, it is hidden
        /// behind the interface and reached from OnBeginGetRotateSpecial.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRotateSpecial(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRotateSpecial(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the read and returns the Rotation value taken from the reply, or throws if the call
        /// failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Rotation POSPrinter.EndGetRotateSpecial(System.IAsyncResult result) {
            return base.Channel.EndGetRotateSpecial(result);
        }
        
        /// <summary>
        /// Reads only index 0 because GetRotateSpecialAsync packs just the consumer ID.
        /// </summary>
        private System.IAsyncResult OnBeginGetRotateSpecial(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRotateSpecial(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The Rotation value is boxed into a one-element array. That array reaches
        /// GetRotateSpecialCompletedEventArgs unchanged through e.Results.
        /// </summary>
        private object[] OnEndGetRotateSpecial(System.IAsyncResult result) {
            Rotation retVal = ((POSPrinter)(this)).EndGetRotateSpecial(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs in the context captured when GetRotateSpecialAsync was called. It raises the event
        /// only when at least one handler is attached.
        /// </summary>
        private void OnGetRotateSpecialCompleted(object state) {
            if ((this.GetRotateSpecialCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRotateSpecialCompleted(this, new GetRotateSpecialCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state variant of GetRotateSpecialAsync.
        /// </summary>
        public void GetRotateSpecialAsync(string ConsumerID) {
            this.GetRotateSpecialAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup as the other operations, but with its own three
        /// fields. Its callbacks never mix with those of another operation.
        /// </summary>
        public void GetRotateSpecialAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRotateSpecialDelegate == null)) {
                this.onBeginGetRotateSpecialDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRotateSpecial);
            }
            if ((this.onEndGetRotateSpecialDelegate == null)) {
                this.onEndGetRotateSpecialDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRotateSpecial);
            }
            if ((this.onGetRotateSpecialCompletedDelegate == null)) {
                this.onGetRotateSpecialCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRotateSpecialCompleted);
            }
            // The caller's userState travels untouched through InvokeAsync and comes back as
            // UserState on GetRotateSpecialCompleted.
            base.InvokeAsync(this.onBeginGetRotateSpecialDelegate, new object[] {
                        ConsumerID}, this.onEndGetRotateSpecialDelegate, this.onGetRotateSpecialCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the new Rotation value to the channel together with the consumer ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetRotateSpecial(string ConsumerID, Rotation RotateSpecial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRotateSpecial(ConsumerID, RotateSpecial, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetRotateSpecial(System.IAsyncResult result) {
            base.Channel.EndSetRotateSpecial(result);
        }
        
        /// <summary>
        /// Mirrors SetRotateSpecialAsync's array, with the consumer ID at index 0 and the Rotation
        /// at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginSetRotateSpecial(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxing to Rotation requires the element to be a boxed Rotation.
            // SetRotateSpecialAsync's typed parameter ensures that.
            Rotation RotateSpecial = ((Rotation)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetRotateSpecial(ConsumerID, RotateSpecial, callback, asyncState);
        }
        
        /// <summary>
        /// No result to return; the End call is kept so that a failed set surfaces as Error on
        /// SetRotateSpecialCompleted.
        /// </summary>
        private object[] OnEndSetRotateSpecial(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetRotateSpecial(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetRotateSpecialCompleted with plain completion args, because a set carries no
        /// value back.
        /// </summary>
        private void OnSetRotateSpecialCompleted(object state) {
            if ((this.SetRotateSpecialCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRotateSpecialCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null user state to the full SetRotateSpecialAsync.
        /// </summary>
        public void SetRotateSpecialAsync(string ConsumerID, Rotation RotateSpecial) {
            this.SetRotateSpecialAsync(ConsumerID, RotateSpecial, null);
        }
        
        public void SetRotateSpecialAsync(string ConsumerID, Rotation RotateSpecial, object userState) {
            if ((this.onBeginSetRotateSpecialDelegate == null)) {
                this.onBeginSetRotateSpecialDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetRotateSpecial);
            }
            if ((this.onEndSetRotateSpecialDelegate == null)) {
                this.onEndSetRotateSpecialDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetRotateSpecial);
            }
            if ((this.onSetRotateSpecialCompletedDelegate == null)) {
                this.onSetRotateSpecialCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRotateSpecialCompleted);
            }
            // Both arguments are boxed into the array here and unboxed again in
            // OnBeginSetRotateSpecial.
            base.InvokeAsync(this.onBeginSetRotateSpecialDelegate, new object[] {
                        ConsumerID,
                        RotateSpecial}, this.onEndSetRotateSpecialDelegate, this.onSetRotateSpecialCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the read of the journal line character count through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetJrnLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLineChars(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Ends that read and returns the int from the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetJrnLineChars(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLineChars(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetJrnLineChars(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The count becomes the only element of the results array passed to
        /// GetJrnLineCharsCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetJrnLineChars(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetJrnLineChars(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetJrnLineCharsCompleted when subscribed. Error on the args is set instead of a
        /// value if the End step threw.
        /// </summary>
        private void OnGetJrnLineCharsCompleted(object state) {
            if ((this.GetJrnLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLineCharsCompleted(this, new GetJrnLineCharsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLineCharsAsync(string ConsumerID) {
            this.GetJrnLineCharsAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily creates the delegates for this operation, then hands them to InvokeAsync with a
        /// one-element argument array.
        /// </summary>
        public void GetJrnLineCharsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLineCharsDelegate == null)) {
                this.onBeginGetJrnLineCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLineChars);
            }
            if ((this.onEndGetJrnLineCharsDelegate == null)) {
                this.onEndGetJrnLineCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLineChars);
            }
            if ((this.onGetJrnLineCharsCompletedDelegate == null)) {
                this.onGetJrnLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLineCharsCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLineCharsDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLineCharsDelegate, this.onGetJrnLineCharsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the new journal line character count along with the consumer ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetJrnLineChars(string ConsumerID, int JrnLineChars, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetJrnLineChars(ConsumerID, JrnLineChars, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetJrnLineChars(System.IAsyncResult result) {
            base.Channel.EndSetJrnLineChars(result);
        }
        
        /// <summary>
        /// For example, SetJrnLineCharsAsync("c1", 42) packs {"c1", 42}, so this reads "c1" from
        /// index 0 and 42 from index 1.
        /// </summary>
        private System.IAsyncResult OnBeginSetJrnLineChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int JrnLineChars = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetJrnLineChars(ConsumerID, JrnLineChars, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is no value to hand on. A thrown End call still reaches
        /// handlers as Error.
        /// </summary>
        private object[] OnEndSetJrnLineChars(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetJrnLineChars(result);
            return null;
        }
        
        /// <summary>
        /// Raises plain AsyncCompletedEventArgs for SetJrnLineChars, carrying only Error, Cancelled
        /// and UserState.
        /// </summary>
        private void OnSetJrnLineCharsCompleted(object state) {
            if ((this.SetJrnLineCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetJrnLineCharsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetJrnLineCharsAsync(string ConsumerID, int JrnLineChars) {
            this.SetJrnLineCharsAsync(ConsumerID, JrnLineChars, null);
        }
        
        /// <summary>
        /// The array order written here is the one OnBeginSetJrnLineChars reads: consumer ID first,
        /// character count second.
        /// </summary>
        public void SetJrnLineCharsAsync(string ConsumerID, int JrnLineChars, object userState) {
            if ((this.onBeginSetJrnLineCharsDelegate == null)) {
                this.onBeginSetJrnLineCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetJrnLineChars);
            }
            if ((this.onEndSetJrnLineCharsDelegate == null)) {
                this.onEndSetJrnLineCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetJrnLineChars);
            }
            if ((this.onSetJrnLineCharsCompletedDelegate == null)) {
                this.onSetJrnLineCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetJrnLineCharsCompleted);
            }
            base.InvokeAsync(this.onBeginSetJrnLineCharsDelegate, new object[] {
                        ConsumerID,
                        JrnLineChars}, this.onEndSetJrnLineCharsDelegate, this.onSetJrnLineCharsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the read of the journal line character list through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetJrnLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLineCharsList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the LineCharsList from the reply, or throws if the call failed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LineCharsList POSPrinter.EndGetJrnLineCharsList(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLineCharsList(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLineCharsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetJrnLineCharsList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The LineCharsList reference is stored as the single element of the results array.
        /// </summary>
        private object[] OnEndGetJrnLineCharsList(System.IAsyncResult result) {
            LineCharsList retVal = ((POSPrinter)(this)).EndGetJrnLineCharsList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes the results array on to GetJrnLineCharsListCompletedEventArgs together with
        /// Error, Cancelled and UserState.
        /// </summary>
        private void OnGetJrnLineCharsListCompleted(object state) {
            if ((this.GetJrnLineCharsListCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLineCharsListCompleted(this, new GetJrnLineCharsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLineCharsListAsync(string ConsumerID) {
            this.GetJrnLineCharsListAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Follows the same lazy delegate setup as the other get operations, keyed to its own
        /// fields.
        /// </summary>
        public void GetJrnLineCharsListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLineCharsListDelegate == null)) {
                this.onBeginGetJrnLineCharsListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLineCharsList);
            }
            if ((this.onEndGetJrnLineCharsListDelegate == null)) {
                this.onEndGetJrnLineCharsListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLineCharsList);
            }
            if ((this.onGetJrnLineCharsListCompletedDelegate == null)) {
                this.onGetJrnLineCharsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLineCharsListCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLineCharsListDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLineCharsListDelegate, this.onGetJrnLineCharsListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the read of the journal line height through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetJrnLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLineHeight(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetJrnLineHeight(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLineHeight(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetJrnLineHeight(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The int height is boxed into a one-element results array for
        /// GetJrnLineHeightCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetJrnLineHeight(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetJrnLineHeight(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetJrnLineHeightCompleted only if a handler is attached; otherwise the height is
        /// dropped.
        /// </summary>
        private void OnGetJrnLineHeightCompleted(object state) {
            if ((this.GetJrnLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLineHeightCompleted(this, new GetJrnLineHeightCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLineHeightAsync(string ConsumerID) {
            this.GetJrnLineHeightAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Begins the asynchronous height read and returns at once. Completion arrives through
        /// GetJrnLineHeightCompleted.
        /// </summary>
        public void GetJrnLineHeightAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLineHeightDelegate == null)) {
                this.onBeginGetJrnLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLineHeight);
            }
            if ((this.onEndGetJrnLineHeightDelegate == null)) {
                this.onEndGetJrnLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLineHeight);
            }
            if ((this.onGetJrnLineHeightCompletedDelegate == null)) {
                this.onGetJrnLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLineHeightCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLineHeightDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLineHeightDelegate, this.onGetJrnLineHeightCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the new journal line height with the consumer ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetJrnLineHeight(string ConsumerID, int JrnLineHeight, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetJrnLineHeight(ConsumerID, JrnLineHeight, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetJrnLineHeight(System.IAsyncResult result) {
            base.Channel.EndSetJrnLineHeight(result);
        }
        
        /// <summary>
        /// Reads the consumer ID from index 0 and the height from index 1, matching
        /// SetJrnLineHeightAsync's array.
        /// </summary>
        private System.IAsyncResult OnBeginSetJrnLineHeight(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int JrnLineHeight = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetJrnLineHeight(ConsumerID, JrnLineHeight, callback, asyncState);
        }
        
        /// <summary>
        /// Null result for a set operation. The End call is still needed so that failures become
        /// Error on the completion args.
        /// </summary>
        private object[] OnEndSetJrnLineHeight(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetJrnLineHeight(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetJrnLineHeightCompleted with plain completion args.
        /// </summary>
        private void OnSetJrnLineHeightCompleted(object state) {
            if ((this.SetJrnLineHeightCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetJrnLineHeightCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetJrnLineHeightAsync(string ConsumerID, int JrnLineHeight) {
            this.SetJrnLineHeightAsync(ConsumerID, JrnLineHeight, null);
        }
        
        public void SetJrnLineHeightAsync(string ConsumerID, int JrnLineHeight, object userState) {
            if ((this.onBeginSetJrnLineHeightDelegate == null)) {
                this.onBeginSetJrnLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetJrnLineHeight);
            }
            if ((this.onEndSetJrnLineHeightDelegate == null)) {
                this.onEndSetJrnLineHeightDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetJrnLineHeight);
            }
            if ((this.onSetJrnLineHeightCompletedDelegate == null)) {
                this.onSetJrnLineHeightCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetJrnLineHeightCompleted);
            }
            // The height is boxed into the array here and must stay at index 1 for
            // OnBeginSetJrnLineHeight's cast.
            base.InvokeAsync(this.onBeginSetJrnLineHeightDelegate, new object[] {
                        ConsumerID,
                        JrnLineHeight}, this.onEndSetJrnLineHeightDelegate, this.onSetJrnLineHeightCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the read of the journal line spacing through the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetJrnLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJrnLineSpacing(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetJrnLineSpacing(System.IAsyncResult result) {
            return base.Channel.EndGetJrnLineSpacing(result);
        }
        
        private System.IAsyncResult OnBeginGetJrnLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetJrnLineSpacing(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the int spacing in a one-element array for GetJrnLineSpacingCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetJrnLineSpacing(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetJrnLineSpacing(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetJrnLineSpacingCompleted in the captured context when a handler is attached.
        /// </summary>
        private void OnGetJrnLineSpacingCompleted(object state) {
            if ((this.GetJrnLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJrnLineSpacingCompleted(this, new GetJrnLineSpacingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJrnLineSpacingAsync(string ConsumerID) {
            this.GetJrnLineSpacingAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Creates this operation's delegates on the first call and reuses them afterwards.
        /// </summary>
        public void GetJrnLineSpacingAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetJrnLineSpacingDelegate == null)) {
                this.onBeginGetJrnLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetJrnLineSpacing);
            }
            if ((this.onEndGetJrnLineSpacingDelegate == null)) {
                this.onEndGetJrnLineSpacingDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetJrnLineSpacing);
            }
            if ((this.onGetJrnLineSpacingCompletedDelegate == null)) {
                this.onGetJrnLineSpacingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJrnLineSpacingCompleted);
            }
            base.InvokeAsync(this.onBeginGetJrnLineSpacingDelegate, new object[] {
                        ConsumerID}, this.onEndGetJrnLineSpacingDelegate, this.onGetJrnLineSpacingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the new journal line spacing with the consumer ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetJrnLineSpacing(string ConsumerID, int JrnLineSpacing, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetJrnLineSpacing(ConsumerID, JrnLineSpacing, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetJrnLineSpacing(System.IAsyncResult result) {
            base.Channel.EndSetJrnLineSpacing(result);
        }
        
        /// <summary>
        /// Reads the consumer ID from index 0 and the spacing from index 1. A mismatch with the
        /// packing order would throw on the int unbox.
        /// </summary>
        private System.IAsyncResult OnBeginSetJrnLineSpacing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int JrnLineSpacing = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetJrnLineSpacing(ConsumerID, JrnLineSpacing, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null; the set has no value, and a failure thrown here reaches handlers as Error.
        /// </summary>
        private object[] OnEndSetJrnLineSpacing(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetJrnLineSpacing(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetJrnLineSpacingCompleted with plain completion args: Error, Cancelled and
        /// UserState only.
        /// </summary>
        private void OnSetJrnLineSpacingCompleted(object state) {
            if ((this.SetJrnLineSpacingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetJrnLineSpacingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards to the overload that takes a user state, passing null, so handlers see
        /// UserState as null.
        /// </summary>
        public void SetJrnLineSpacingAsync(string ConsumerID, int JrnLineSpacing) {
            this.SetJrnLineSpacingAsync(ConsumerID, JrnLineSpacing, null);
        }
    }
}
