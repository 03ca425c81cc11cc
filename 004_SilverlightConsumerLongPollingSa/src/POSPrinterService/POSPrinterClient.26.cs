/*
 * Exposes each remote printer query in two calling styles over one shared service channel. The
 * first is a Begin/End pair that forwards straight to base.Channel; the second is an event-based
 * XxxAsync method that runs through ClientBase.InvokeAsync. For the event style, XxxAsync packs
 * the ConsumerID into an object array, and InvokeAsync hands that array to the matching OnBegin
 * method, which unpacks it and calls the interface Begin method. When the reply arrives, OnEnd
 * calls the interface End method and boxes the reply into a one-element array, and OnCompleted
 * wraps the base event args in the operation's typed args and raises its Completed event. The
 * three delegates per operation are cached in instance fields on first use and reused afterwards.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through a
        /// POSPrinter reference. The EditorBrowsable Advanced attribute keeps it out of default
        /// IntelliSense lists. It forwards ConsumerID, callback and state unchanged to the channel,
        /// and the IAsyncResult it returns must later be handed to EndGetCapRecNearEndSensor.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapRecNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by the matching Begin call. Following the Begin/End
        /// pattern, the channel's End call waits for the reply if it has not yet arrived, returns
        /// the bool, and rethrows any fault or communication error raised during the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecNearEndSensor(System.IAsyncResult result) {
            return base.Channel.EndGetCapRecNearEndSensor(result);
        }
        
        /// <summary>
        /// Has the BeginOperationDelegate shape that InvokeAsync calls. InvokeAsync passes back the
        /// same object array built in GetCapRecNearEndSensorAsync, so the index read here must
        /// match the position where that method stored ConsumerID.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapRecNearEndSensor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A non-string at index 0 would throw InvalidCastException here; a null passes the
            // cast and is forwarded as a null ConsumerID.
            string ConsumerID = ((string)(inValues[0]));
            // The cast to POSPrinter is needed because BeginGetCapRecNearEndSensor is implemented
            // explicitly and is not visible as an ordinary member of this class.
            return ((POSPrinter)(this)).BeginGetCapRecNearEndSensor(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this once the Begin operation completes, to turn the typed reply into
        /// the untyped object array it stores as the Results of its completion args.
        /// </summary>
        private object[] OnEndGetCapRecNearEndSensor(System.IAsyncResult result) {
            // An exception thrown by the End call leaves this method, and InvokeAsync then reports
            // it through the Error property of the completion args instead of a result.
            bool retVal = ((POSPrinter)(this)).EndGetCapRecNearEndSensor(result);
            // The bool is boxed as the only element, so the typed args built in
            // OnGetCapRecNearEndSensorCompleted receive a one-element Results array.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// This is the SendOrPostCallback that InvokeAsync posts through the synchronization
        /// context captured when the call started. In a Silverlight UI that means handlers run on
        /// the UI thread, not on the thread that received the reply.
        /// </summary>
        private void OnGetCapRecNearEndSensorCompleted(object state) {
            // With no subscriber, the reply and any error are dropped silently, even though the
            // request still reached the service.
            if ((this.GetCapRecNearEndSensorCompleted != null)) {
                // The state that InvokeAsync passes to this callback is its own
                // InvokeAsyncCompletedEventArgs, so the cast holds as long as this method is only
                // wired through onGetCapRecNearEndSensorCompletedDelegate.
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState unchanged into the
                // operation-specific args, so a handler receives the same userState object that
                // was passed to GetCapRecNearEndSensorAsync.
                this.GetCapRecNearEndSensorCompleted(this, new GetCapRecNearEndSensorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecNearEndSensorAsync(string ConsumerID) {
            // Passing null as userState means handlers cannot use UserState to tell overlapping
            // calls of this operation apart.
            this.GetCapRecNearEndSensorAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecNearEndSensorAsync(string ConsumerID, object userState) {
            // The three delegates are created only on the first call and kept in fields, so later
            // calls reuse the same instances instead of allocating new ones.
            if ((this.onBeginGetCapRecNearEndSensorDelegate == null)) {
                this.onBeginGetCapRecNearEndSensorDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecNearEndSensor);
            }
            if ((this.onEndGetCapRecNearEndSensorDelegate == null)) {
                this.onEndGetCapRecNearEndSensorDelegate = new EndOperationDelegate(this.OnEndGetCapRecNearEndSensor);
            }
            if ((this.onGetCapRecNearEndSensorCompletedDelegate == null)) {
                this.onGetCapRecNearEndSensorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecNearEndSensorCompleted);
            }
            // For example, GetCapRecNearEndSensorAsync("c1", token) builds { "c1" }, and
            // InvokeAsync calls OnBeginGetCapRecNearEndSensor with it. If the service replies
            // true, OnEndGetCapRecNearEndSensor returns { true }, and
            // OnGetCapRecNearEndSensorCompleted raises the event with Results { true } and
            // UserState token. This method returns as soon as the request is started.
            base.InvokeAsync(this.onBeginGetCapRecNearEndSensorDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecNearEndSensorDelegate, this.onGetCapRecNearEndSensorCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecPapercut(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Passes the arguments through without checks, so any rejection of ConsumerID comes
            // from the channel or the service. The channel invokes callback when the reply is
            // ready, and asyncState is carried on the returned IAsyncResult.
            return base.Channel.BeginGetCapRecPapercut(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecPapercut(System.IAsyncResult result) {
            // Must be given the IAsyncResult from BeginGetCapRecPapercut; a result from another
            // operation's Begin call does not belong to this request.
            return base.Channel.EndGetCapRecPapercut(result);
        }
        
        /// <summary>
        /// Uses the same unpacking contract as the other OnBegin adapters: index 0 of inValues
        /// carries the ConsumerID that GetCapRecPapercutAsync placed there.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapRecPapercut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Goes through the explicit interface method rather than base.Channel directly, so
            // both calling styles share one forwarding path.
            return ((POSPrinter)(this)).BeginGetCapRecPapercut(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// A fresh one-element array is built for each call, so separate calls never share a
        /// Results array.
        /// </summary>
        private object[] OnEndGetCapRecPapercut(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecPapercut(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecPapercutCompleted(object state) {
            // The handler list is read here, when the reply is delivered, so subscribers attached
            // after GetCapRecPapercutAsync was called still receive the result.
            if ((this.GetCapRecPapercutCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // A failed End call reaches handlers through Error, with no reply value produced
                // by OnEndGetCapRecPapercut, so handlers should look at Error before the result.
                this.GetCapRecPapercutCompleted(this, new GetCapRecPapercutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecPapercutAsync(string ConsumerID) {
            // Delegates to the two-argument overload with a null userState.
            this.GetCapRecPapercutAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecPapercutAsync(string ConsumerID, object userState) {
            // Lazy creation keeps each delegate bound to this client instance across calls.
            if ((this.onBeginGetCapRecPapercutDelegate == null)) {
                this.onBeginGetCapRecPapercutDelegate = new BeginOperationDelegate(this.OnBeginGetCapRecPapercut);
            }
            if ((this.onEndGetCapRecPapercutDelegate == null)) {
                this.onEndGetCapRecPapercutDelegate = new EndOperationDelegate(this.OnEndGetCapRecPapercut);
            }
            if ((this.onGetCapRecPapercutCompletedDelegate == null)) {
                this.onGetCapRecPapercutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecPapercutCompleted);
            }
            // The array is allocated per call and handed to InvokeAsync, which passes it back
            // unchanged as inValues to OnBeginGetCapRecPapercut.
            base.InvokeAsync(this.onBeginGetCapRecPapercutDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecPapercutDelegate, this.onGetCapRecPapercutCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapRecRight90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Starts the channel request with the ConsumerID; the method does not wait for the
            // reply.
            return base.Channel.BeginGetCapRecRight90(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapRecRight90(System.IAsyncResult result) {
            // Completes the request begun by BeginGetCapRecRight90 and yields the service's bool,
            // or throws if the call failed.
            return base.Channel.EndGetCapRecRight90(result);
        }
        
        /// <summary>
        /// Invoked by InvokeAsync with the array from GetCapRecRight90Async, which holds only the
        /// ConsumerID.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapRecRight90(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapRecRight90(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Its return value becomes e.Results in OnGetCapRecRight90Completed, so adding outputs
        /// here would mean changing the typed args that read those results.
        /// </summary>
        private object[] OnEndGetCapRecRight90(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapRecRight90(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapRecRight90Completed(object state) {
            // Without a subscriber, nothing observes the reply.
            if ((this.GetCapRecRight90Completed != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Creates new typed args for each completion, so handlers of separate calls never
                // share an args instance.
                this.GetCapRecRight90Completed(this, new GetCapRecRight90CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapRecRight90Async(string ConsumerID) {
            // Convenience overload that passes a null userState.
            this.GetCapRecRight90Async(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapRecRight90Async(string ConsumerID, object userState) {
            // Each of the three fields is checked on its own, so a field that is already set is
            // kept and only missing ones are created.
            if ((this.onBeginGetCapRecRight90Delegate == null)) {
                this.onBeginGetCapRecRight90Delegate = new BeginOperationDelegate(this.OnBeginGetCapRecRight90);
            }
            if ((this.onEndGetCapRecRight90Delegate == null)) {
                this.onEndGetCapRecRight90Delegate = new EndOperationDelegate(this.OnEndGetCapRecRight90);
            }
            if ((this.onGetCapRecRight90CompletedDelegate == null)) {
                this.onGetCapRecRight90CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapRecRight90Completed);
            }
            // InvokeAsync runs the begin, end and completed delegates in that order for this
            // single call.
            base.InvokeAsync(this.onBeginGetCapRecRight90Delegate, new object[] {
                        ConsumerID}, this.onEndGetCapRecRight90Delegate, this.onGetCapRecRight90CompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel unchanged; the asyncState supplied here is the one
            // InvokeAsync uses to track this call, not the caller's userState.
            return base.Channel.BeginGetCapCompareFirmwareVersion(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
            // Returns the bool reply or rethrows the channel's error for this request.
            return base.Channel.EndGetCapCompareFirmwareVersion(result);
        }
        
        /// <summary>
        /// Reads the ConsumerID from the position where GetCapCompareFirmwareVersionAsync stored
        /// it; changing the array layout in one place requires the same change in the other.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapCompareFirmwareVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapCompareFirmwareVersion(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync catches an exception thrown from here and delivers it as Error rather than
        /// letting it escape to the caller.
        /// </summary>
        private object[] OnEndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapCompareFirmwareVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapCompareFirmwareVersionCompleted(object state) {
            // Runs on the synchronization context captured when GetCapCompareFirmwareVersionAsync
            // was called.
            if ((this.GetCapCompareFirmwareVersionCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The Cancelled flag and UserState are passed through as InvokeAsync reported
                // them.
                this.GetCapCompareFirmwareVersionCompleted(this, new GetCapCompareFirmwareVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapCompareFirmwareVersionAsync(string ConsumerID) {
            // Handlers of calls made through this overload see a null UserState.
            this.GetCapCompareFirmwareVersionAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapCompareFirmwareVersionAsync(string ConsumerID, object userState) {
            // The three delegates pair this operation's begin, end and completion adapters; mixing
            // adapters from different operations would fail at the string cast or deliver results
            // to the wrong event.
            if ((this.onBeginGetCapCompareFirmwareVersionDelegate == null)) {
                this.onBeginGetCapCompareFirmwareVersionDelegate = new BeginOperationDelegate(this.OnBeginGetCapCompareFirmwareVersion);
            }
            if ((this.onEndGetCapCompareFirmwareVersionDelegate == null)) {
                this.onEndGetCapCompareFirmwareVersionDelegate = new EndOperationDelegate(this.OnEndGetCapCompareFirmwareVersion);
            }
            if ((this.onGetCapCompareFirmwareVersionCompletedDelegate == null)) {
                this.onGetCapCompareFirmwareVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapCompareFirmwareVersionCompleted);
            }
            // Fire-and-forget from the caller's view: the reply arrives only through
            // GetCapCompareFirmwareVersionCompleted.
            base.InvokeAsync(this.onBeginGetCapCompareFirmwareVersionDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapCompareFirmwareVersionDelegate, this.onGetCapCompareFirmwareVersionCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Starts the request on the channel with the caller's ConsumerID and callback.
            return base.Channel.BeginGetCapPowerReporting(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerReporting POSPrinter.EndGetCapPowerReporting(System.IAsyncResult result) {
            // Unlike most operations here, the reply type is PowerReporting rather than bool, and
            // the channel returns it as-is.
            return base.Channel.EndGetCapPowerReporting(result);
        }
        
        /// <summary>
        /// The unpacking is identical to the bool operations; only the end adapter differs.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapPowerReporting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapPowerReporting(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the PowerReporting reply as object in the one-element array, so
        /// GetCapPowerReportingCompletedEventArgs must cast it back to that type.
        /// </summary>
        private object[] OnEndGetCapPowerReporting(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerReporting retVal = ((POSPrinter)(this)).EndGetCapPowerReporting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapPowerReportingCompleted(object state) {
            // No subscriber means the PowerReporting value is discarded.
            if ((this.GetCapPowerReportingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive the untyped Results array holding the PowerReporting
                // value.
                this.GetCapPowerReportingCompleted(this, new GetCapPowerReportingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapPowerReportingAsync(string ConsumerID) {
            // Passes null as userState to the full overload.
            this.GetCapPowerReportingAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapPowerReportingAsync(string ConsumerID, object userState) {
            // The fields are shared by every call on this client, so they are created once and
            // never reset here.
            if ((this.onBeginGetCapPowerReportingDelegate == null)) {
                this.onBeginGetCapPowerReportingDelegate = new BeginOperationDelegate(this.OnBeginGetCapPowerReporting);
            }
            if ((this.onEndGetCapPowerReportingDelegate == null)) {
                this.onEndGetCapPowerReportingDelegate = new EndOperationDelegate(this.OnEndGetCapPowerReporting);
            }
            if ((this.onGetCapPowerReportingCompletedDelegate == null)) {
                this.onGetCapPowerReportingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapPowerReportingCompleted);
            }
            // Packs the ConsumerID at index 0, where OnBeginGetCapPowerReporting expects it.
            base.InvokeAsync(this.onBeginGetCapPowerReportingDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapPowerReportingDelegate, this.onGetCapPowerReportingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // The channel's Begin call returns at once; completion is signalled through callback.
            return base.Channel.BeginGetCapStatisticsReporting(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapStatisticsReporting(System.IAsyncResult result) {
            // Blocks until the reply arrives if the operation has not yet completed.
            return base.Channel.EndGetCapStatisticsReporting(result);
        }
        
        /// <summary>
        /// The cast to POSPrinter reaches the explicit Begin implementation above.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapStatisticsReporting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapStatisticsReporting(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool so it fits the object array that InvokeAsync expects.
        /// </summary>
        private object[] OnEndGetCapStatisticsReporting(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapStatisticsReporting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapStatisticsReportingCompleted(object state) {
            // The event is raised only when at least one handler is attached.
            if ((this.GetCapStatisticsReportingCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers get this client as sender, so one handler can serve several clients.
                this.GetCapStatisticsReportingCompleted(this, new GetCapStatisticsReportingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapStatisticsReportingAsync(string ConsumerID) {
            // Uses null as userState.
            this.GetCapStatisticsReportingAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapStatisticsReportingAsync(string ConsumerID, object userState) {
            // The delegates are created on demand rather than in a constructor, so the first call
            // for this operation pays the allocation.
            if ((this.onBeginGetCapStatisticsReportingDelegate == null)) {
                this.onBeginGetCapStatisticsReportingDelegate = new BeginOperationDelegate(this.OnBeginGetCapStatisticsReporting);
            }
            if ((this.onEndGetCapStatisticsReportingDelegate == null)) {
                this.onEndGetCapStatisticsReportingDelegate = new EndOperationDelegate(this.OnEndGetCapStatisticsReporting);
            }
            if ((this.onGetCapStatisticsReportingCompletedDelegate == null)) {
                this.onGetCapStatisticsReportingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapStatisticsReportingCompleted);
            }
            // The InvokeAsync call links GetCapStatisticsReportingAsync to OnBegin, OnEnd and
            // OnCompleted for this operation.
            base.InvokeAsync(this.onBeginGetCapStatisticsReportingDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapStatisticsReportingDelegate, this.onGetCapStatisticsReportingCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel without touching the arguments.
            return base.Channel.BeginGetCapUpdateFirmware(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapUpdateFirmware(System.IAsyncResult result) {
            // Returns the service's bool for the request begun by BeginGetCapUpdateFirmware.
            return base.Channel.EndGetCapUpdateFirmware(result);
        }
        
        /// <summary>
        /// Expects inValues to hold at least one element; a shorter array would throw
        /// IndexOutOfRangeException.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapUpdateFirmware(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapUpdateFirmware(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The single boxed bool is the whole payload handed back to InvokeAsync.
        /// </summary>
        private object[] OnEndGetCapUpdateFirmware(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapUpdateFirmware(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapUpdateFirmwareCompleted(object state) {
            // Checking for null first avoids a NullReferenceException when nobody has subscribed.
            if ((this.GetCapUpdateFirmwareCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Forwards all four completion values unchanged.
                this.GetCapUpdateFirmwareCompleted(this, new GetCapUpdateFirmwareCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapUpdateFirmwareAsync(string ConsumerID) {
            // Overload without user state.
            this.GetCapUpdateFirmwareAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapUpdateFirmwareAsync(string ConsumerID, object userState) {
            // Reuses the cached delegates when they already exist.
            if ((this.onBeginGetCapUpdateFirmwareDelegate == null)) {
                this.onBeginGetCapUpdateFirmwareDelegate = new BeginOperationDelegate(this.OnBeginGetCapUpdateFirmware);
            }
            if ((this.onEndGetCapUpdateFirmwareDelegate == null)) {
                this.onEndGetCapUpdateFirmwareDelegate = new EndOperationDelegate(this.OnEndGetCapUpdateFirmware);
            }
            if ((this.onGetCapUpdateFirmwareCompletedDelegate == null)) {
                this.onGetCapUpdateFirmwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapUpdateFirmwareCompleted);
            }
            // Starts the operation and returns without waiting for the reply.
            base.InvokeAsync(this.onBeginGetCapUpdateFirmwareDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapUpdateFirmwareDelegate, this.onGetCapUpdateFirmwareCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Starts the channel request for this ConsumerID.
            return base.Channel.BeginGetCapUpdateStatistics(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetCapUpdateStatistics(System.IAsyncResult result) {
            // Ends the request and yields its bool reply, or throws the call's error.
            return base.Channel.EndGetCapUpdateStatistics(result);
        }
        
        /// <summary>
        /// Unpacks the ConsumerID stored by GetCapUpdateStatisticsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapUpdateStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCapUpdateStatistics(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool reply in a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndGetCapUpdateStatistics(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetCapUpdateStatistics(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCapUpdateStatisticsCompleted(object state) {
            // Skips raising the event when there is no subscriber.
            if ((this.GetCapUpdateStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args carry the same UserState the caller passed in.
                this.GetCapUpdateStatisticsCompleted(this, new GetCapUpdateStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCapUpdateStatisticsAsync(string ConsumerID) {
            // Forwards to the overload with a null userState.
            this.GetCapUpdateStatisticsAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCapUpdateStatisticsAsync(string ConsumerID, object userState) {
            // Creates missing delegates once and keeps them for later calls.
            if ((this.onBeginGetCapUpdateStatisticsDelegate == null)) {
                this.onBeginGetCapUpdateStatisticsDelegate = new BeginOperationDelegate(this.OnBeginGetCapUpdateStatistics);
            }
            if ((this.onEndGetCapUpdateStatisticsDelegate == null)) {
                this.onEndGetCapUpdateStatisticsDelegate = new EndOperationDelegate(this.OnEndGetCapUpdateStatistics);
            }
            if ((this.onGetCapUpdateStatisticsCompletedDelegate == null)) {
                this.onGetCapUpdateStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapUpdateStatisticsCompleted);
            }
            // The ConsumerID travels through InvokeAsync inside this array.
            base.InvokeAsync(this.onBeginGetCapUpdateStatisticsDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapUpdateStatisticsDelegate, this.onGetCapUpdateStatisticsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Starts the request whose reply is text rather than a bool.
            return base.Channel.BeginGetCheckHealthText(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string POSPrinter.EndGetCheckHealthText(System.IAsyncResult result) {
            // Returns the string reply; a null string from the service passes through as null.
            return base.Channel.EndGetCheckHealthText(result);
        }
        
        /// <summary>
        /// Same ConsumerID unpacking as the other operations.
        /// </summary>
        private System.IAsyncResult OnBeginGetCheckHealthText(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetCheckHealthText(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// A null reply still yields a one-element array, { null }, so the Results array keeps its
        /// one-element shape.
        /// </summary>
        private object[] OnEndGetCheckHealthText(System.IAsyncResult result) {
            string retVal = ((POSPrinter)(this)).EndGetCheckHealthText(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCheckHealthTextCompleted(object state) {
            // Without subscribers the health text is discarded.
            if ((this.GetCheckHealthTextCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // The string sits in Results for GetCheckHealthTextCompletedEventArgs to read
                // back.
                this.GetCheckHealthTextCompleted(this, new GetCheckHealthTextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCheckHealthTextAsync(string ConsumerID) {
            // Calls the full overload with a null userState.
            this.GetCheckHealthTextAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetCheckHealthTextAsync(string ConsumerID, object userState) {
            // The cached delegates tie this operation's three adapters together.
            if ((this.onBeginGetCheckHealthTextDelegate == null)) {
                this.onBeginGetCheckHealthTextDelegate = new BeginOperationDelegate(this.OnBeginGetCheckHealthText);
            }
            if ((this.onEndGetCheckHealthTextDelegate == null)) {
                this.onEndGetCheckHealthTextDelegate = new EndOperationDelegate(this.OnEndGetCheckHealthText);
            }
            if ((this.onGetCheckHealthTextCompletedDelegate == null)) {
                this.onGetCheckHealthTextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCheckHealthTextCompleted);
            }
            // Packs the ConsumerID and starts the call through InvokeAsync.
            base.InvokeAsync(this.onBeginGetCheckHealthTextDelegate, new object[] {
                        ConsumerID}, this.onEndGetCheckHealthTextDelegate, this.onGetCheckHealthTextCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Forwards the request for this ConsumerID to the channel.
            return base.Channel.BeginGetClaimed(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetClaimed(System.IAsyncResult result) {
            // Returns the bool reply of the matching BeginGetClaimed call.
            return base.Channel.EndGetClaimed(result);
        }
        
        /// <summary>
        /// For example, GetClaimedAsync("c1") stores { "c1" }, and this adapter reads "c1" back
        /// from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetClaimed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetClaimed(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// If the service replies false, this returns { false }, and the handler sees a false
        /// result in the typed args.
        /// </summary>
        private object[] OnEndGetClaimed(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetClaimed(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetClaimedCompleted(object state) {
            // Runs on the captured synchronization context, so handlers can update UI directly
            // there.
            if ((this.GetClaimedCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the completion values into GetClaimedCompletedEventArgs.
                this.GetClaimedCompleted(this, new GetClaimedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetClaimedAsync(string ConsumerID) {
            // Passes a null userState.
            this.GetClaimedAsync(ConsumerID, null);
        }
        
        /// <remarks/>
        public void GetClaimedAsync(string ConsumerID, object userState) {
            // The delegates are created once per client for this operation.
            if ((this.onBeginGetClaimedDelegate == null)) {
                this.onBeginGetClaimedDelegate = new BeginOperationDelegate(this.OnBeginGetClaimed);
            }
            if ((this.onEndGetClaimedDelegate == null)) {
                this.onEndGetClaimedDelegate = new EndOperationDelegate(this.OnEndGetClaimed);
            }
            if ((this.onGetClaimedCompletedDelegate == null)) {
                this.onGetClaimedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetClaimedCompleted);
            }
            // The begin, end and completion adapters are passed together with the ConsumerID
            // array.
            base.InvokeAsync(this.onBeginGetClaimedDelegate, new object[] {
                        ConsumerID}, this.onEndGetClaimedDelegate, this.onGetClaimedCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            // Starts the channel request without waiting for its reply.
            return base.Channel.BeginGetDeviceEnabled(ConsumerID, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetDeviceEnabled(System.IAsyncResult result) {
            // Yields the bool reply or rethrows the channel's error.
            return base.Channel.EndGetDeviceEnabled(result);
        }
        
        /// <summary>
        /// Reads the ConsumerID from index 0 of the array built for this call.
        /// </summary>
        private System.IAsyncResult OnBeginGetDeviceEnabled(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetDeviceEnabled(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool into the one-element Results array.
        /// </summary>
        private object[] OnEndGetDeviceEnabled(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetDeviceEnabled(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDeviceEnabledCompleted(object state) {
            // The event is raised only if a handler is attached.
            if ((this.GetDeviceEnabledCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive this client as sender and the original UserState.
                this.GetDeviceEnabledCompleted(this, new GetDeviceEnabledCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetDeviceEnabledAsync(string ConsumerID) {
            // Forwards to the two-argument overload with a null userState, so handlers of this
            // call see UserState as null.
            this.GetDeviceEnabledAsync(ConsumerID, null);
        }
    }
}
