/*
 * Gives callers non-blocking access to operations of the POSPrinter service contract over a WCF
 * channel, in three layers per operation. Explicit Begin/End interface members forward straight to
 * base.Channel. Private OnBegin/OnEnd adapters convert between those members and the object-array
 * shape that ClientBase.InvokeAsync expects. Public XxxAsync methods pair with XxxCompleted
 * events: each packs its arguments into an array, creates its three delegates on first use and
 * caches them in instance fields, then hands everything to InvokeAsync, which calls the begin
 * adapter, later the end adapter, and finally posts the completed callback. Get operations return
 * one value wrapped in a one-element array, while Set operations return null and report only
 * error, cancellation and user state.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// Callback that InvokeAsync posts once SetMapCharacterSet has finished. It runs through
        /// the synchronization context captured when the call started, so when the call began on
        /// the UI thread, handlers also run there and may touch controls directly.
        /// </summary>
        private void OnSetMapCharacterSetCompleted(object state) {
            // When nothing is subscribed, the outcome is dropped, including any exception that the
            // End call raised and InvokeAsync stored as Error.
            if ((this.SetMapCharacterSetCompleted != null)) {
                // The cast holds because InvokeAsync passes its own InvokeAsyncCompletedEventArgs
                // as the posted state object.
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // SetMapCharacterSet has no return value, so e.Results is not forwarded and
                // subscribers only see Error, Cancelled and the caller's UserState.
                this.SetMapCharacterSetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand overload that passes a null userState, for callers that have only one such
        /// call in flight and do not need to tell completions apart.
        /// </summary>
        public void SetMapCharacterSetAsync(string ConsumerID, bool MapCharacterSet) {
            this.SetMapCharacterSetAsync(ConsumerID, MapCharacterSet, null);
        }
        
        /// <summary>
        /// Starts the call and returns without waiting; the outcome arrives only through
        /// SetMapCharacterSetCompleted. userState comes back unchanged in the event's UserState,
        /// which lets a caller match completions to requests.
        /// </summary>
        public void SetMapCharacterSetAsync(string ConsumerID, bool MapCharacterSet, object userState) {
            // Each delegate is built only when its field is still null, so later calls reuse the
            // same instances instead of allocating new ones.
            if ((this.onBeginSetMapCharacterSetDelegate == null)) {
                this.onBeginSetMapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetMapCharacterSet);
            }
            if ((this.onEndSetMapCharacterSetDelegate == null)) {
                this.onEndSetMapCharacterSetDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetMapCharacterSet);
            }
            // SendOrPostCallback is the shape InvokeAsync needs for the completion step it posts
            // back to the caller's context.
            if ((this.onSetMapCharacterSetCompletedDelegate == null)) {
                this.onSetMapCharacterSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMapCharacterSetCompleted);
            }
            // The begin adapter unpacks this array by position, so ConsumerID must stay in slot 0
            // and MapCharacterSet in slot 1. The bool is boxed here and unboxed there.
            base.InvokeAsync(this.onBeginSetMapCharacterSetDelegate, new object[] {
                        ConsumerID,
                        MapCharacterSet}, this.onEndSetMapCharacterSetDelegate, this.onSetMapCharacterSetCompletedDelegate, userState);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this member from default IntelliSense listings. Because
        /// it is an explicit interface implementation, callers reach it only through a POSPrinter
        /// reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetMapMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Forwards ConsumerID, callback and asyncState unchanged, so the channel proxy decides
            // when the callback fires. The IAsyncResult it returns must later go to EndGetMapMode.
            return base.Channel.BeginGetMapMode(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult from BeginGetMapMode on the same channel. Service faults and
        /// communication failures surface here as exceptions.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MapMode POSPrinter.EndGetMapMode(System.IAsyncResult result) {
            return base.Channel.EndGetMapMode(result);
        }
        
        /// <summary>
        /// Matches BeginOperationDelegate. inValues[0] holds the ConsumerID that GetMapModeAsync
        /// put there.
        /// </summary>
        private System.IAsyncResult OnBeginGetMapMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // The cast to POSPrinter is what lets the class reach its own explicitly implemented
            // member, which is not visible through the class type.
            return ((POSPrinter)(this)).BeginGetMapMode(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate. If EndGetMapMode throws, InvokeAsync records the exception
        /// as the completion's Error, and Results is left without a value.
        /// </summary>
        private object[] OnEndGetMapMode(System.IAsyncResult result) {
            MapMode retVal = ((POSPrinter)(this)).EndGetMapMode(result);
            // The lone MapMode is boxed into slot 0. InvokeAsync keeps this array and passes it on
            // as e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the typed completion for GetMapMode from the state that InvokeAsync posts.
        /// </summary>
        private void OnGetMapModeCompleted(object state) {
            if ((this.GetMapModeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The whole Results array goes to GetMapModeCompletedEventArgs, along with the
                // error, cancellation and user-state fields. For example, a successful call
                // arrives here as a one-element array holding the returned MapMode.
                this.GetMapModeCompleted(this, new GetMapModeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetMapModeAsync(string ConsumerID) {
            this.GetMapModeAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts a GetMapMode request. The service's MapMode is delivered later through
        /// GetMapModeCompleted and is never returned from this method.
        /// </summary>
        public void GetMapModeAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetMapModeDelegate == null)) {
                this.onBeginGetMapModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetMapMode);
            }
            if ((this.onEndGetMapModeDelegate == null)) {
                this.onEndGetMapModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetMapMode);
            }
            if ((this.onGetMapModeCompletedDelegate == null)) {
                this.onGetMapModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMapModeCompleted);
            }
            // A single-slot array, because the only input is ConsumerID. Every operation in this
            // file puts ConsumerID first, in both its parameter list and its array.
            base.InvokeAsync(this.onBeginGetMapModeDelegate, new object[] {
                        ConsumerID}, this.onEndGetMapModeDelegate, this.onGetMapModeCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the new MapMode to the channel together with the consumer identifier and the
        /// async plumbing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetMapMode(string ConsumerID, MapMode MapMode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetMapMode(ConsumerID, MapMode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetMapMode(System.IAsyncResult result) {
            base.Channel.EndSetMapMode(result);
        }
        
        /// <summary>
        /// Slot order mirrors the array that SetMapModeAsync builds: slot 0 is ConsumerID, slot 1
        /// is MapMode.
        /// </summary>
        private System.IAsyncResult OnBeginSetMapMode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Casts the boxed slot back to MapMode. The cast succeeds because SetMapModeAsync
            // stored a MapMode in that position.
            MapMode MapMode = ((MapMode)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetMapMode(ConsumerID, MapMode, callback, asyncState);
        }
        
        /// <summary>
        /// Calls the End member only to finish the call and let any exception reach InvokeAsync.
        /// </summary>
        private object[] OnEndSetMapMode(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetMapMode(result);
            // A null array means there are no results. OnSetMapModeCompleted never reads Results,
            // so nothing downstream indexes it.
            return null;
        }
        
        /// <summary>
        /// Completion for SetMapMode. Subscribers learn only whether the change succeeded, was
        /// cancelled or failed.
        /// </summary>
        private void OnSetMapModeCompleted(object state) {
            if ((this.SetMapModeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetMapModeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetMapModeAsync(string ConsumerID, MapMode MapMode) {
            this.SetMapModeAsync(ConsumerID, MapMode, null);
        }
        
        /// <summary>
        /// Example: SetMapModeAsync("A", m) builds {"A", m}. OnBeginSetMapMode then reads "A" from
        /// slot 0 and m from slot 1.
        /// </summary>
        public void SetMapModeAsync(string ConsumerID, MapMode MapMode, object userState) {
            if ((this.onBeginSetMapModeDelegate == null)) {
                this.onBeginSetMapModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetMapMode);
            }
            if ((this.onEndSetMapModeDelegate == null)) {
                this.onEndSetMapModeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetMapMode);
            }
            if ((this.onSetMapModeCompletedDelegate == null)) {
                this.onSetMapModeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetMapModeCompleted);
            }
            // Returns as soon as InvokeAsync has started the request; SetMapModeCompleted reports
            // the outcome.
            base.InvokeAsync(this.onBeginSetMapModeDelegate, new object[] {
                        ConsumerID,
                        MapMode}, this.onEndSetMapModeDelegate, this.onSetMapModeCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of GetPageModeArea; it forwards unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModeArea(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModeArea(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Point POSPrinter.EndGetPageModeArea(System.IAsyncResult result) {
            return base.Channel.EndGetPageModeArea(result);
        }
        
        /// <summary>
        /// Unpacks the single ConsumerID slot and starts the request through the explicit interface
        /// member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModeArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModeArea(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Point in a one-element array, which becomes e.Results for
        /// GetPageModeAreaCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetPageModeArea(System.IAsyncResult result) {
            Point retVal = ((POSPrinter)(this)).EndGetPageModeArea(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the posted InvokeAsyncCompletedEventArgs into GetPageModeAreaCompletedEventArgs
        /// and raises the event, provided there is a subscriber.
        /// </summary>
        private void OnGetPageModeAreaCompleted(object state) {
            if ((this.GetPageModeAreaCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are passed through in that argument
                // order.
                this.GetPageModeAreaCompleted(this, new GetPageModeAreaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetPageModeAreaAsync(string ConsumerID) {
            this.GetPageModeAreaAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Requests the page-mode area. The Point arrives in GetPageModeAreaCompleted, on the
        /// context that was current when this was called.
        /// </summary>
        public void GetPageModeAreaAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModeAreaDelegate == null)) {
                this.onBeginGetPageModeAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModeArea);
            }
            if ((this.onEndGetPageModeAreaDelegate == null)) {
                this.onEndGetPageModeAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModeArea);
            }
            if ((this.onGetPageModeAreaCompletedDelegate == null)) {
                this.onGetPageModeAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModeAreaCompleted);
            }
            // Slot 0 is ConsumerID, the only input for this operation.
            base.InvokeAsync(this.onBeginGetPageModeAreaDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModeAreaDelegate, this.onGetPageModeAreaCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of GetPageModeDescriptor, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModeDescriptor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModeDescriptor(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetPageModeDescriptor(System.IAsyncResult result) {
            return base.Channel.EndGetPageModeDescriptor(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from slot 0, then starts the call through the explicit member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModeDescriptor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModeDescriptor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Example: if the service returns 3, this produces {3}. The int is boxed in slot 0 and
        /// reaches subscribers through the event's Results.
        /// </summary>
        private object[] OnEndGetPageModeDescriptor(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetPageModeDescriptor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPageModeDescriptorCompleted with the boxed int array as Results.
        /// </summary>
        private void OnGetPageModeDescriptorCompleted(object state) {
            if ((this.GetPageModeDescriptorCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPageModeDescriptorCompleted(this, new GetPageModeDescriptorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetPageModeDescriptorAsync(string ConsumerID) {
            this.GetPageModeDescriptorAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts the descriptor request; the value is delivered only through
        /// GetPageModeDescriptorCompleted.
        /// </summary>
        public void GetPageModeDescriptorAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModeDescriptorDelegate == null)) {
                this.onBeginGetPageModeDescriptorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModeDescriptor);
            }
            if ((this.onEndGetPageModeDescriptorDelegate == null)) {
                this.onEndGetPageModeDescriptorDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModeDescriptor);
            }
            if ((this.onGetPageModeDescriptorCompletedDelegate == null)) {
                this.onGetPageModeDescriptorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModeDescriptorCompleted);
            }
            // A single-slot array holding only ConsumerID.
            base.InvokeAsync(this.onBeginGetPageModeDescriptorDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModeDescriptorDelegate, this.onGetPageModeDescriptorCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of GetPageModeHorizontalPosition, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModeHorizontalPosition(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModeHorizontalPosition(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetPageModeHorizontalPosition(System.IAsyncResult result) {
            return base.Channel.EndGetPageModeHorizontalPosition(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from slot 0 and starts the call through the explicit member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModeHorizontalPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModeHorizontalPosition(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the int position in a one-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetPageModeHorizontalPosition(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetPageModeHorizontalPosition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPageModeHorizontalPositionCompleted with the posted results, error,
        /// cancellation and user state.
        /// </summary>
        private void OnGetPageModeHorizontalPositionCompleted(object state) {
            if ((this.GetPageModeHorizontalPositionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPageModeHorizontalPositionCompleted(this, new GetPageModeHorizontalPositionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetPageModeHorizontalPositionAsync(string ConsumerID) {
            this.GetPageModeHorizontalPositionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts the read of the horizontal position; the outcome comes back through
        /// GetPageModeHorizontalPositionCompleted.
        /// </summary>
        public void GetPageModeHorizontalPositionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModeHorizontalPositionDelegate == null)) {
                this.onBeginGetPageModeHorizontalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModeHorizontalPosition);
            }
            if ((this.onEndGetPageModeHorizontalPositionDelegate == null)) {
                this.onEndGetPageModeHorizontalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModeHorizontalPosition);
            }
            if ((this.onGetPageModeHorizontalPositionCompletedDelegate == null)) {
                this.onGetPageModeHorizontalPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModeHorizontalPositionCompleted);
            }
            base.InvokeAsync(this.onBeginGetPageModeHorizontalPositionDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModeHorizontalPositionDelegate, this.onGetPageModeHorizontalPositionCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the new horizontal position to the channel together with ConsumerID and the
        /// async plumbing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetPageModeHorizontalPosition(string ConsumerID, int PageModeHorizontalPosition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPageModeHorizontalPosition(ConsumerID, PageModeHorizontalPosition, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetPageModeHorizontalPosition(System.IAsyncResult result) {
            base.Channel.EndSetPageModeHorizontalPosition(result);
        }
        
        /// <summary>
        /// Slot 0 is ConsumerID and slot 1 is the position, matching
        /// SetPageModeHorizontalPositionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetPageModeHorizontalPosition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // (int) on an object is an unboxing cast, which succeeds only because the Async method
            // boxed an int. A boxed long or short in this slot would throw InvalidCastException.
            int PageModeHorizontalPosition = ((int)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetPageModeHorizontalPosition(ConsumerID, PageModeHorizontalPosition, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call so that InvokeAsync can record any exception as the completion's
        /// Error.
        /// </summary>
        private object[] OnEndSetPageModeHorizontalPosition(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPageModeHorizontalPosition(result);
            // Null, because a Set call produces no values to forward.
            return null;
        }
        
        /// <summary>
        /// Completion for the horizontal-position change. It uses plain AsyncCompletedEventArgs
        /// because there is no result to carry.
        /// </summary>
        private void OnSetPageModeHorizontalPositionCompleted(object state) {
            if ((this.SetPageModeHorizontalPositionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPageModeHorizontalPositionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetPageModeHorizontalPositionAsync(string ConsumerID, int PageModeHorizontalPosition) {
            this.SetPageModeHorizontalPositionAsync(ConsumerID, PageModeHorizontalPosition, null);
        }
        
        /// <summary>
        /// Example: SetPageModeHorizontalPositionAsync("c1", 120) builds {"c1", 120}. The begin
        /// adapter unboxes 120 from slot 1 and sends it to the channel.
        /// </summary>
        public void SetPageModeHorizontalPositionAsync(string ConsumerID, int PageModeHorizontalPosition, object userState) {
            if ((this.onBeginSetPageModeHorizontalPositionDelegate == null)) {
                this.onBeginSetPageModeHorizontalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetPageModeHorizontalPosition);
            }
            if ((this.onEndSetPageModeHorizontalPositionDelegate == null)) {
                this.onEndSetPageModeHorizontalPositionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetPageModeHorizontalPosition);
            }
            if ((this.onSetPageModeHorizontalPositionCompletedDelegate == null)) {
                this.onSetPageModeHorizontalPositionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPageModeHorizontalPositionCompleted);
            }
            // Returns immediately; SetPageModeHorizontalPositionCompleted reports whether the
            // change went through.
            base.InvokeAsync(this.onBeginSetPageModeHorizontalPositionDelegate, new object[] {
                        ConsumerID,
                        PageModeHorizontalPosition}, this.onEndSetPageModeHorizontalPositionDelegate, this.onSetPageModeHorizontalPositionCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of GetPageModePrintArea, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModePrintArea(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModePrintArea(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Rectangle POSPrinter.EndGetPageModePrintArea(System.IAsyncResult result) {
            return base.Channel.EndGetPageModePrintArea(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from slot 0 and starts the call through the explicit member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModePrintArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModePrintArea(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the Rectangle in a one-element array that becomes e.Results.
        /// </summary>
        private object[] OnEndGetPageModePrintArea(System.IAsyncResult result) {
            Rectangle retVal = ((POSPrinter)(this)).EndGetPageModePrintArea(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPageModePrintAreaCompleted with the posted fields, provided there is a
        /// subscriber.
        /// </summary>
        private void OnGetPageModePrintAreaCompleted(object state) {
            if ((this.GetPageModePrintAreaCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPageModePrintAreaCompleted(this, new GetPageModePrintAreaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetPageModePrintAreaAsync(string ConsumerID) {
            this.GetPageModePrintAreaAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts the print-area read; the Rectangle arrives in GetPageModePrintAreaCompleted.
        /// </summary>
        public void GetPageModePrintAreaAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModePrintAreaDelegate == null)) {
                this.onBeginGetPageModePrintAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModePrintArea);
            }
            if ((this.onEndGetPageModePrintAreaDelegate == null)) {
                this.onEndGetPageModePrintAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModePrintArea);
            }
            if ((this.onGetPageModePrintAreaCompletedDelegate == null)) {
                this.onGetPageModePrintAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModePrintAreaCompleted);
            }
            base.InvokeAsync(this.onBeginGetPageModePrintAreaDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModePrintAreaDelegate, this.onGetPageModePrintAreaCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the new Rectangle and ConsumerID to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetPageModePrintArea(string ConsumerID, Rectangle PageModePrintArea, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPageModePrintArea(ConsumerID, PageModePrintArea, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetPageModePrintArea(System.IAsyncResult result) {
            base.Channel.EndSetPageModePrintArea(result);
        }
        
        /// <summary>
        /// Slot 0 is ConsumerID and slot 1 is the Rectangle, as built by SetPageModePrintAreaAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetPageModePrintArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Casts slot 1 back to Rectangle. The cast fails if anything else is stored there.
            Rectangle PageModePrintArea = ((Rectangle)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetPageModePrintArea(ConsumerID, PageModePrintArea, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call; any exception propagates to InvokeAsync, which reports it as Error.
        /// </summary>
        private object[] OnEndSetPageModePrintArea(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPageModePrintArea(result);
            return null;
        }
        
        /// <summary>
        /// Completion for the print-area change, carrying only Error, Cancelled and UserState.
        /// </summary>
        private void OnSetPageModePrintAreaCompleted(object state) {
            if ((this.SetPageModePrintAreaCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPageModePrintAreaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetPageModePrintAreaAsync(string ConsumerID, Rectangle PageModePrintArea) {
            this.SetPageModePrintAreaAsync(ConsumerID, PageModePrintArea, null);
        }
        
        /// <summary>
        /// Sends a new print area without blocking; SetPageModePrintAreaCompleted reports the
        /// result.
        /// </summary>
        public void SetPageModePrintAreaAsync(string ConsumerID, Rectangle PageModePrintArea, object userState) {
            if ((this.onBeginSetPageModePrintAreaDelegate == null)) {
                this.onBeginSetPageModePrintAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetPageModePrintArea);
            }
            if ((this.onEndSetPageModePrintAreaDelegate == null)) {
                this.onEndSetPageModePrintAreaDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetPageModePrintArea);
            }
            if ((this.onSetPageModePrintAreaCompletedDelegate == null)) {
                this.onSetPageModePrintAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPageModePrintAreaCompleted);
            }
            // Array order must stay ConsumerID, then PageModePrintArea, to match the indices that
            // OnBeginSetPageModePrintArea reads.
            base.InvokeAsync(this.onBeginSetPageModePrintAreaDelegate, new object[] {
                        ConsumerID,
                        PageModePrintArea}, this.onEndSetPageModePrintAreaDelegate, this.onSetPageModePrintAreaCompletedDelegate, userState);
        }

        /// <summary>
        /// Begin half of GetPageModePrintDirection, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetPageModePrintDirection(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageModePrintDirection(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PageModePrintDirection POSPrinter.EndGetPageModePrintDirection(System.IAsyncResult result) {
            return base.Channel.EndGetPageModePrintDirection(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from slot 0 and starts the call through the explicit member.
        /// </summary>
        private System.IAsyncResult OnBeginGetPageModePrintDirection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetPageModePrintDirection(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the direction in a one-element array; it reaches subscribers through the event's
        /// Results.
        /// </summary>
        private object[] OnEndGetPageModePrintDirection(System.IAsyncResult result) {
            PageModePrintDirection retVal = ((POSPrinter)(this)).EndGetPageModePrintDirection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPageModePrintDirectionCompleted with the posted results, error, cancellation
        /// and user state.
        /// </summary>
        private void OnGetPageModePrintDirectionCompleted(object state) {
            if ((this.GetPageModePrintDirectionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPageModePrintDirectionCompleted(this, new GetPageModePrintDirectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetPageModePrintDirectionAsync(string ConsumerID) {
            this.GetPageModePrintDirectionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Starts the direction read; the value is delivered through
        /// GetPageModePrintDirectionCompleted.
        /// </summary>
        public void GetPageModePrintDirectionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetPageModePrintDirectionDelegate == null)) {
                this.onBeginGetPageModePrintDirectionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetPageModePrintDirection);
            }
            if ((this.onEndGetPageModePrintDirectionDelegate == null)) {
                this.onEndGetPageModePrintDirectionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetPageModePrintDirection);
            }
            if ((this.onGetPageModePrintDirectionCompletedDelegate == null)) {
                this.onGetPageModePrintDirectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageModePrintDirectionCompleted);
            }
            base.InvokeAsync(this.onBeginGetPageModePrintDirectionDelegate, new object[] {
                        ConsumerID}, this.onEndGetPageModePrintDirectionDelegate, this.onGetPageModePrintDirectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the new direction and ConsumerID to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetPageModePrintDirection(string ConsumerID, PageModePrintDirection PageModePrintDirection, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetPageModePrintDirection(ConsumerID, PageModePrintDirection, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetPageModePrintDirection(System.IAsyncResult result) {
            base.Channel.EndSetPageModePrintDirection(result);
        }
        
        /// <summary>
        /// Slot 0 is ConsumerID and slot 1 is the direction, matching
        /// SetPageModePrintDirectionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetPageModePrintDirection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Casts the boxed slot back to PageModePrintDirection. The cast succeeds because the
            // Async method stored that type in the slot.
            PageModePrintDirection PageModePrintDirection = ((PageModePrintDirection)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetPageModePrintDirection(ConsumerID, PageModePrintDirection, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call so that a fault becomes the completion's Error.
        /// </summary>
        private object[] OnEndSetPageModePrintDirection(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetPageModePrintDirection(result);
            // Null, because this Set operation yields no values.
            return null;
        }
        
        /// <summary>
        /// Completion for the direction change, reported through plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnSetPageModePrintDirectionCompleted(object state) {
            if ((this.SetPageModePrintDirectionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetPageModePrintDirectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SetPageModePrintDirectionAsync(string ConsumerID, PageModePrintDirection PageModePrintDirection) {
            this.SetPageModePrintDirectionAsync(ConsumerID, PageModePrintDirection, null);
        }
        
        /// <summary>
        /// Sends a new print direction without blocking; SetPageModePrintDirectionCompleted reports
        /// the outcome.
        /// </summary>
        public void SetPageModePrintDirectionAsync(string ConsumerID, PageModePrintDirection PageModePrintDirection, object userState) {
            if ((this.onBeginSetPageModePrintDirectionDelegate == null)) {
                this.onBeginSetPageModePrintDirectionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetPageModePrintDirection);
            }
            if ((this.onEndSetPageModePrintDirectionDelegate == null)) {
                this.onEndSetPageModePrintDirectionDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetPageModePrintDirection);
            }
            if ((this.onSetPageModePrintDirectionCompletedDelegate == null)) {
                this.onSetPageModePrintDirectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPageModePrintDirectionCompleted);
            }
            // Slot 0 is ConsumerID and slot 1 is the direction. The delegates passed here were
            // cached by the null checks above and are reused on later calls.
            base.InvokeAsync(this.onBeginSetPageModePrintDirectionDelegate, new object[] {
                        ConsumerID,
                        PageModePrintDirection}, this.onEndSetPageModePrintDirectionDelegate, this.onSetPageModePrintDirectionCompletedDelegate, userState);
        }
    }
}
