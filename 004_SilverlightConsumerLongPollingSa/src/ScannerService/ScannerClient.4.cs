/*
 * A Silverlight-side proxy for a scanner service, exposing each remote operation in two styles:
 * Begin/End pairs sent on the WCF channel, and event-based XAsync methods whose results arrive
 * through XCompleted events. Every event-based call follows one path. XAsync packs its arguments
 * into an object array and calls ClientBase.InvokeAsync, which runs OnBeginX to unpack them and
 * start the channel call. OnEndX then finishes it and boxes any return value, and OnXCompleted
 * turns the InvokeAsync result into event arguments for subscribers. The three delegates for each
 * operation are cached in instance fields, created on first use and reused after that.
 */
namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System;
    
    
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {

        /// <summary>
        /// Convenience overload with no caller state; the Completed event's UserState will be null.
        /// </summary>
        public void OpenDeviceAsync(string ConsumerID) {
            this.OpenDeviceAsync(ConsumerID, null);
        }

        /// <summary>
        /// Builds the begin, end and completed delegates only when their fields are still null, so
        /// repeated calls on one client instance reuse the same three delegate objects rather than
        /// allocating new ones.
        /// </summary>
        public void OpenDeviceAsync(string ConsumerID, object userState) {
            if ((this.onBeginOpenDeviceDelegate == null)) {
                this.onBeginOpenDeviceDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginOpenDevice);
            }
            if ((this.onEndOpenDeviceDelegate == null)) {
                this.onEndOpenDeviceDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndOpenDevice);
            }
            if ((this.onOpenDeviceCompletedDelegate == null)) {
                this.onOpenDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenDeviceCompleted);
            }
            // InvokeAsync passes the array to OnBeginOpenDevice, calls OnEndOpenDevice when the
            // channel finishes, then posts the completed callback through the synchronization
            // context captured at this call, so a call started on the UI thread raises its event
            // there.
            base.InvokeAsync(this.onBeginOpenDeviceDelegate, new object[] {
                        ConsumerID}, this.onEndOpenDeviceDelegate, this.onOpenDeviceCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation that hands the call straight to the channel; callers
        /// inside the class must go through a Scanner-typed reference to reach it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseDevice(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Must be called with the IAsyncResult returned by the matching BeginCloseDevice; any
        /// fault from the service surfaces here as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndCloseDevice(System.IAsyncResult result) {
            base.Channel.EndCloseDevice(result);
        }

        /// <summary>
        /// Reads the consumer ID from slot 0, the only slot CloseDeviceAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginCloseDevice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            // The cast to Scanner is required because BeginCloseDevice is an explicit interface
            // member and cannot be called as this.BeginCloseDevice.
            return ((Scanner)(this)).BeginCloseDevice(consumerID, callback, asyncState);
        }

        /// <summary>
        /// CloseDevice returns nothing, so there are no results to box and null is handed back to
        /// InvokeAsync.
        /// </summary>
        private object[] OnEndCloseDevice(System.IAsyncResult result) {
            ((Scanner)(this)).EndCloseDevice(result);
            return null;
        }

        /// <summary>
        /// If nothing is subscribed to CloseDeviceCompleted, the outcome, including any error, is
        /// dropped here without being reported.
        /// </summary>
        private void OnCloseDeviceCompleted(object state) {
            if ((this.CloseDeviceCompleted != null)) {
                // InvokeAsync always passes its own completed-args type as the state, so this cast
                // matches the delegate wiring in CloseDeviceAsync.
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                // A plain AsyncCompletedEventArgs is enough because the operation has no return
                // value, only error, cancel flag and user state.
                this.CloseDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null user state, so subscribers cannot tell overlapping CloseDevice
        /// calls apart by UserState.
        /// </summary>
        public void CloseDeviceAsync(string ConsumerID) {
            this.CloseDeviceAsync(ConsumerID, null);
        }

        /// <summary>
        /// Same lazy delegate setup as the other XAsync methods, using the CloseDevice set of
        /// fields.
        /// </summary>
        public void CloseDeviceAsync(string ConsumerID, object userState) {
            if ((this.onBeginCloseDeviceDelegate == null)) {
                this.onBeginCloseDeviceDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginCloseDevice);
            }
            if ((this.onEndCloseDeviceDelegate == null)) {
                this.onEndCloseDeviceDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndCloseDevice);
            }
            if ((this.onCloseDeviceCompletedDelegate == null)) {
                this.onCloseDeviceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseDeviceCompleted);
            }
            // The single-element array must line up with OnBeginCloseDevice, which reads index 0
            // as the consumer ID.
            base.InvokeAsync(this.onBeginCloseDeviceDelegate, new object[] {
                        ConsumerID}, this.onEndCloseDeviceDelegate, this.onCloseDeviceCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts the poll on the channel; the name and the ScannerEvent return type suggest the
        /// service holds the request until an event is ready, but the only thing shown here is the
        /// forwarding.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPollForUPOSEvent(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Yields the ScannerEvent the service returned for this poll; a faulted call throws here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEvent Scanner.EndPollForUPOSEvent(System.IAsyncResult result) {
            return base.Channel.EndPollForUPOSEvent(result);
        }

        /// <summary>
        /// Slot 0 carries the consumer ID packed by PollForUPOSEventAsync.
        /// </summary>
        private System.IAsyncResult OnBeginPollForUPOSEvent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginPollForUPOSEvent(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Wraps the ScannerEvent in a one-element array; that array becomes e.Results and is what
        /// PollForUPOSEventCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndPollForUPOSEvent(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEvent retVal = ((Scanner)(this)).EndPollForUPOSEvent(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The raise is skipped entirely when no handler is attached, so nothing observes a poll
        /// result or error in that case.
        /// </summary>
        private void OnPollForUPOSEventCompleted(object state) {
            if ((this.PollForUPOSEventCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the void operations, the results array is forwarded so that subscribers
                // can read the returned event from the typed args.
                this.PollForUPOSEventCompleted(this, new PollForUPOSEventCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state to the two-argument overload.
        /// </summary>
        public void PollForUPOSEventAsync(string ConsumerID) {
            this.PollForUPOSEventAsync(ConsumerID, null);
        }

        /// <summary>
        /// To keep receiving events, a caller would issue a new poll, for example from its
        /// completed handler; this method itself starts exactly one request per call.
        /// </summary>
        public void PollForUPOSEventAsync(string ConsumerID, object userState) {
            if ((this.onBeginPollForUPOSEventDelegate == null)) {
                this.onBeginPollForUPOSEventDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginPollForUPOSEvent);
            }
            if ((this.onEndPollForUPOSEventDelegate == null)) {
                this.onEndPollForUPOSEventDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndPollForUPOSEvent);
            }
            if ((this.onPollForUPOSEventCompletedDelegate == null)) {
                this.onPollForUPOSEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPollForUPOSEventCompleted);
            }
            // Packs only the consumer ID; OnBeginPollForUPOSEvent unpacks it from index 0.
            base.InvokeAsync(this.onBeginPollForUPOSEventDelegate, new object[] {
                        ConsumerID}, this.onEndPollForUPOSEventDelegate, this.onPollForUPOSEventCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends both the consumer ID and the response object on the channel in one request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetEventResponse(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse EventResponse, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEventResponse(ConsumerID, EventResponse, callback, asyncState);
        }

        /// <summary>
        /// Ends the SetEventResponse call; there is no value to return, only a possible fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetEventResponse(System.IAsyncResult result) {
            base.Channel.EndSetEventResponse(result);
        }

        /// <summary>
        /// Unpacks two positional arguments whose order must match the array built in
        /// SetEventResponseAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetEventResponse(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            // Index 1 holds the response; if the array were built in another order the cast would
            // fail, e.g. casting the consumer ID string to ScannerEventResponse throws
            // InvalidCastException.
            Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse eventResponse = ((Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse)(inValues[1]));
            return ((Scanner)(this)).BeginSetEventResponse(consumerID, eventResponse, callback, asyncState);
        }

        /// <summary>
        /// Void operation, so null stands for "no results" when returning to InvokeAsync.
        /// </summary>
        private object[] OnEndSetEventResponse(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetEventResponse(result);
            return null;
        }

        /// <summary>
        /// Reports completion only to existing subscribers; with none attached the call's outcome
        /// goes unseen.
        /// </summary>
        private void OnSetEventResponseCompleted(object state) {
            if ((this.SetEventResponseCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEventResponseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Two-argument form that forwards a null user state.
        /// </summary>
        public void SetEventResponseAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse EventResponse) {
            this.SetEventResponseAsync(ConsumerID, EventResponse, null);
        }

        /// <summary>
        /// Lazily creates the SetEventResponse delegates on first use; later calls find the fields
        /// set and go directly to InvokeAsync.
        /// </summary>
        public void SetEventResponseAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.ScannerService.ScannerEventResponse EventResponse, object userState) {
            if ((this.onBeginSetEventResponseDelegate == null)) {
                this.onBeginSetEventResponseDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetEventResponse);
            }
            if ((this.onEndSetEventResponseDelegate == null)) {
                this.onEndSetEventResponseDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetEventResponse);
            }
            if ((this.onSetEventResponseCompletedDelegate == null)) {
                this.onSetEventResponseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEventResponseCompleted);
            }
            // Order is consumer ID at index 0, response at index 1, matching the reads in
            // OnBeginSetEventResponse.
            base.InvokeAsync(this.onBeginSetEventResponseDelegate, new object[] {
                        ConsumerID,
                        EventResponse}, this.onEndSetEventResponseDelegate, this.onSetEventResponseCompletedDelegate, userState);
        }

        /// <summary>
        /// Queries the service for the AutoDisable setting of the given consumer.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetAutoDisable(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAutoDisable(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns the bool read from the service; it comes back unboxed here and is boxed again in
        /// OnEndGetAutoDisable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetAutoDisable(System.IAsyncResult result) {
            return base.Channel.EndGetAutoDisable(result);
        }

        /// <summary>
        /// Takes the consumer ID from index 0 of the InvokeAsync argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetAutoDisable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetAutoDisable(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Boxes the bool into a one-element array, e.g. true becomes new object[] { true }, which
        /// GetAutoDisableCompletedEventArgs then receives as Results.
        /// </summary>
        private object[] OnEndGetAutoDisable(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetAutoDisable(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Builds typed args from e.Results only when a handler is attached.
        /// </summary>
        private void OnGetAutoDisableCompleted(object state) {
            if ((this.GetAutoDisableCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAutoDisableCompleted(this, new GetAutoDisableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Overload without user state; forwards null.
        /// </summary>
        public void GetAutoDisableAsync(string ConsumerID) {
            this.GetAutoDisableAsync(ConsumerID, null);
        }

        /// <summary>
        /// Sets up the three GetAutoDisable delegates lazily and starts the call through
        /// InvokeAsync.
        /// </summary>
        public void GetAutoDisableAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetAutoDisableDelegate == null)) {
                this.onBeginGetAutoDisableDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetAutoDisable);
            }
            if ((this.onEndGetAutoDisableDelegate == null)) {
                this.onEndGetAutoDisableDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetAutoDisable);
            }
            if ((this.onGetAutoDisableCompletedDelegate == null)) {
                this.onGetAutoDisableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAutoDisableCompleted);
            }
            base.InvokeAsync(this.onBeginGetAutoDisableDelegate, new object[] {
                        ConsumerID}, this.onEndGetAutoDisableDelegate, this.onGetAutoDisableCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the new AutoDisable value together with the consumer ID.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginSetAutoDisable(string ConsumerID, bool AutoDisable, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetAutoDisable(ConsumerID, AutoDisable, callback, asyncState);
        }

        /// <summary>
        /// Completes the SetAutoDisable request; faults appear as exceptions here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Scanner.EndSetAutoDisable(System.IAsyncResult result) {
            base.Channel.EndSetAutoDisable(result);
        }

        /// <summary>
        /// Reads the consumer ID from slot 0 and the flag from slot 1.
        /// </summary>
        private System.IAsyncResult OnBeginSetAutoDisable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            // Unboxing requires slot 1 to hold a boxed bool exactly; SetAutoDisableAsync puts its
            // bool parameter there, so the cast matches.
            bool autoDisable = ((bool)(inValues[1]));
            return ((Scanner)(this)).BeginSetAutoDisable(consumerID, autoDisable, callback, asyncState);
        }

        /// <summary>
        /// No return value, so null is handed back as the results.
        /// </summary>
        private object[] OnEndSetAutoDisable(System.IAsyncResult result) {
            ((Scanner)(this)).EndSetAutoDisable(result);
            return null;
        }

        /// <summary>
        /// Raises SetAutoDisableCompleted with error, cancel flag and user state only, since there
        /// are no results.
        /// </summary>
        private void OnSetAutoDisableCompleted(object state) {
            if ((this.SetAutoDisableCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.SetAutoDisableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards to the three-argument overload with a null user state.
        /// </summary>
        public void SetAutoDisableAsync(string ConsumerID, bool AutoDisable) {
            this.SetAutoDisableAsync(ConsumerID, AutoDisable, null);
        }

        /// <summary>
        /// Lazily initialises the SetAutoDisable delegates, then starts the call.
        /// </summary>
        public void SetAutoDisableAsync(string ConsumerID, bool AutoDisable, object userState) {
            if ((this.onBeginSetAutoDisableDelegate == null)) {
                this.onBeginSetAutoDisableDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginSetAutoDisable);
            }
            if ((this.onEndSetAutoDisableDelegate == null)) {
                this.onEndSetAutoDisableDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndSetAutoDisable);
            }
            if ((this.onSetAutoDisableCompletedDelegate == null)) {
                this.onSetAutoDisableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetAutoDisableCompleted);
            }
            // Array order must stay consumer ID then AutoDisable, because OnBeginSetAutoDisable
            // reads them by position.
            base.InvokeAsync(this.onBeginSetAutoDisableDelegate, new object[] {
                        ConsumerID,
                        AutoDisable}, this.onEndSetAutoDisableDelegate, this.onSetAutoDisableCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the firmware-compare capability query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapCompareFirmwareVersion(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns the capability flag from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
            return base.Channel.EndGetCapCompareFirmwareVersion(result);
        }

        /// <summary>
        /// Unpacks the consumer ID from position 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapCompareFirmwareVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCapCompareFirmwareVersion(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Boxes the flag into a one-element results array for the completed args.
        /// </summary>
        private object[] OnEndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetCapCompareFirmwareVersion(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// If no handler is registered the boxed result is never read.
        /// </summary>
        private void OnGetCapCompareFirmwareVersionCompleted(object state) {
            if ((this.GetCapCompareFirmwareVersionCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapCompareFirmwareVersionCompleted(this, new GetCapCompareFirmwareVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Shortcut overload with a null user state.
        /// </summary>
        public void GetCapCompareFirmwareVersionAsync(string ConsumerID) {
            this.GetCapCompareFirmwareVersionAsync(ConsumerID, null);
        }

        /// <summary>
        /// Creates the GetCapCompareFirmwareVersion delegates on first call, then reuses them on
        /// every later call on this instance.
        /// </summary>
        public void GetCapCompareFirmwareVersionAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapCompareFirmwareVersionDelegate == null)) {
                this.onBeginGetCapCompareFirmwareVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCapCompareFirmwareVersion);
            }
            if ((this.onEndGetCapCompareFirmwareVersionDelegate == null)) {
                this.onEndGetCapCompareFirmwareVersionDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCapCompareFirmwareVersion);
            }
            if ((this.onGetCapCompareFirmwareVersionCompletedDelegate == null)) {
                this.onGetCapCompareFirmwareVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapCompareFirmwareVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapCompareFirmwareVersionDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapCompareFirmwareVersionDelegate, this.onGetCapCompareFirmwareVersionCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts the power-reporting capability query on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapPowerReporting(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns a PowerReporting value instead of a bool; the rest of the wiring matches the
        /// bool capability queries.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.ScannerService.PowerReporting Scanner.EndGetCapPowerReporting(System.IAsyncResult result) {
            return base.Channel.EndGetCapPowerReporting(result);
        }

        /// <summary>
        /// Reads the consumer ID from slot 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapPowerReporting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCapPowerReporting(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Places the PowerReporting result at index 0 of a new array for
        /// GetCapPowerReportingCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCapPowerReporting(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.ScannerService.PowerReporting retVal = ((Scanner)(this)).EndGetCapPowerReporting(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Converts the InvokeAsync args into the typed completed args, but only when a handler is
        /// attached.
        /// </summary>
        private void OnGetCapPowerReportingCompleted(object state) {
            if ((this.GetCapPowerReportingCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapPowerReportingCompleted(this, new GetCapPowerReportingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with no user state.
        /// </summary>
        public void GetCapPowerReportingAsync(string ConsumerID) {
            this.GetCapPowerReportingAsync(ConsumerID, null);
        }

        /// <summary>
        /// Lazy delegate setup, then InvokeAsync with the consumer ID as the only argument.
        /// </summary>
        public void GetCapPowerReportingAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapPowerReportingDelegate == null)) {
                this.onBeginGetCapPowerReportingDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCapPowerReporting);
            }
            if ((this.onEndGetCapPowerReportingDelegate == null)) {
                this.onEndGetCapPowerReportingDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCapPowerReporting);
            }
            if ((this.onGetCapPowerReportingCompletedDelegate == null)) {
                this.onGetCapPowerReportingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapPowerReportingCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapPowerReportingDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapPowerReportingDelegate, this.onGetCapPowerReportingCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the statistics-reporting capability query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapStatisticsReporting(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Yields the boolean capability returned by the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetCapStatisticsReporting(System.IAsyncResult result) {
            return base.Channel.EndGetCapStatisticsReporting(result);
        }

        /// <summary>
        /// Slot 0 is the consumer ID.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapStatisticsReporting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCapStatisticsReporting(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Boxes the result so it can travel through InvokeAsync's object[] results.
        /// </summary>
        private object[] OnEndGetCapStatisticsReporting(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetCapStatisticsReporting(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetCapStatisticsReportingCompleted with the results array when subscribed.
        /// </summary>
        private void OnGetCapStatisticsReportingCompleted(object state) {
            if ((this.GetCapStatisticsReportingCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapStatisticsReportingCompleted(this, new GetCapStatisticsReportingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void GetCapStatisticsReportingAsync(string ConsumerID) {
            this.GetCapStatisticsReportingAsync(ConsumerID, null);
        }

        /// <summary>
        /// Caches the three delegates in their fields on first use and starts the request.
        /// </summary>
        public void GetCapStatisticsReportingAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapStatisticsReportingDelegate == null)) {
                this.onBeginGetCapStatisticsReportingDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCapStatisticsReporting);
            }
            if ((this.onEndGetCapStatisticsReportingDelegate == null)) {
                this.onEndGetCapStatisticsReportingDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCapStatisticsReporting);
            }
            if ((this.onGetCapStatisticsReportingCompletedDelegate == null)) {
                this.onGetCapStatisticsReportingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapStatisticsReportingCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapStatisticsReportingDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapStatisticsReportingDelegate, this.onGetCapStatisticsReportingCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the firmware-update capability query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapUpdateFirmware(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns whether the service reports the capability.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetCapUpdateFirmware(System.IAsyncResult result) {
            return base.Channel.EndGetCapUpdateFirmware(result);
        }

        /// <summary>
        /// Reads the consumer ID from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapUpdateFirmware(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCapUpdateFirmware(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Wraps the bool in a one-element array for the event args.
        /// </summary>
        private object[] OnEndGetCapUpdateFirmware(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetCapUpdateFirmware(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Skips event creation when no handler is subscribed.
        /// </summary>
        private void OnGetCapUpdateFirmwareCompleted(object state) {
            if ((this.GetCapUpdateFirmwareCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapUpdateFirmwareCompleted(this, new GetCapUpdateFirmwareCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards to the overload that takes a user state, passing null.
        /// </summary>
        public void GetCapUpdateFirmwareAsync(string ConsumerID) {
            this.GetCapUpdateFirmwareAsync(ConsumerID, null);
        }

        /// <summary>
        /// Lazily builds the GetCapUpdateFirmware delegates, then starts the call.
        /// </summary>
        public void GetCapUpdateFirmwareAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapUpdateFirmwareDelegate == null)) {
                this.onBeginGetCapUpdateFirmwareDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCapUpdateFirmware);
            }
            if ((this.onEndGetCapUpdateFirmwareDelegate == null)) {
                this.onEndGetCapUpdateFirmwareDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCapUpdateFirmware);
            }
            if ((this.onGetCapUpdateFirmwareCompletedDelegate == null)) {
                this.onGetCapUpdateFirmwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapUpdateFirmwareCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapUpdateFirmwareDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapUpdateFirmwareDelegate, this.onGetCapUpdateFirmwareCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the statistics-update capability query to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCapUpdateStatistics(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns the boolean answer from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool Scanner.EndGetCapUpdateStatistics(System.IAsyncResult result) {
            return base.Channel.EndGetCapUpdateStatistics(result);
        }

        /// <summary>
        /// Takes the consumer ID from index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetCapUpdateStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCapUpdateStatistics(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Boxes the answer into the results array.
        /// </summary>
        private object[] OnEndGetCapUpdateStatistics(System.IAsyncResult result) {
            bool retVal = ((Scanner)(this)).EndGetCapUpdateStatistics(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetCapUpdateStatisticsCompleted with typed args only if a handler is attached.
        /// </summary>
        private void OnGetCapUpdateStatisticsCompleted(object state) {
            if ((this.GetCapUpdateStatisticsCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCapUpdateStatisticsCompleted(this, new GetCapUpdateStatisticsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Null user state shortcut.
        /// </summary>
        public void GetCapUpdateStatisticsAsync(string ConsumerID) {
            this.GetCapUpdateStatisticsAsync(ConsumerID, null);
        }

        /// <summary>
        /// Same lazy three-delegate setup and InvokeAsync call as the other capability queries.
        /// </summary>
        public void GetCapUpdateStatisticsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetCapUpdateStatisticsDelegate == null)) {
                this.onBeginGetCapUpdateStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.BeginOperationDelegate(this.OnBeginGetCapUpdateStatistics);
            }
            if ((this.onEndGetCapUpdateStatisticsDelegate == null)) {
                this.onEndGetCapUpdateStatisticsDelegate = new System.ServiceModel.ClientBase<Scanner>.EndOperationDelegate(this.OnEndGetCapUpdateStatistics);
            }
            if ((this.onGetCapUpdateStatisticsCompletedDelegate == null)) {
                this.onGetCapUpdateStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCapUpdateStatisticsCompleted);
            }
            base.InvokeAsync(this.onBeginGetCapUpdateStatisticsDelegate, new object[] {
                        ConsumerID}, this.onEndGetCapUpdateStatisticsDelegate, this.onGetCapUpdateStatisticsCompletedDelegate, userState);
        }

        /// <summary>
        /// Requests the health-check text for the consumer on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Scanner.BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCheckHealthText(ConsumerID, callback, asyncState);
        }

        /// <summary>
        /// Returns the text from the service as a string; it may be null if the service sends none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string Scanner.EndGetCheckHealthText(System.IAsyncResult result) {
            return base.Channel.EndGetCheckHealthText(result);
        }

        /// <summary>
        /// Reads the consumer ID from slot 0 of the argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetCheckHealthText(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string consumerID = ((string)(inValues[0]));
            return ((Scanner)(this)).BeginGetCheckHealthText(consumerID, callback, asyncState);
        }

        /// <summary>
        /// Puts the string at index 0 of the results array passed on to
        /// GetCheckHealthTextCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetCheckHealthText(System.IAsyncResult result) {
            string retVal = ((Scanner)(this)).EndGetCheckHealthText(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Turns the InvokeAsync outcome into GetCheckHealthTextCompletedEventArgs when a handler
        /// exists.
        /// </summary>
        private void OnGetCheckHealthTextCompleted(object state) {
            if ((this.GetCheckHealthTextCompleted != null)) {
                System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Scanner>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCheckHealthTextCompleted(this, new GetCheckHealthTextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards with a null user state to the overload that takes a user state.
        /// </summary>
        public void GetCheckHealthTextAsync(string ConsumerID) {
            this.GetCheckHealthTextAsync(ConsumerID, null);
        }
    }
}
