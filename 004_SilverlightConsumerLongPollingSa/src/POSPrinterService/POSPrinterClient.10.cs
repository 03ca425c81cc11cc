/*
 * Exposes the POSPrinter service contract to Silverlight callers as event-based asynchronous calls
 * on top of a WCF ClientBase channel. A caller invokes PrintImmediateAsync, which packs its
 * arguments into an object array and hands three cached delegates to ClientBase.InvokeAsync. The
 * begin delegate unpacks the array and starts the call on the channel, and the end delegate
 * completes it. The completion delegate then raises PrintImmediateCompleted with any error, the
 * cancellation flag and the caller's state object.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        /// <summary>
        /// Completion events typed with plain AsyncCompletedEventArgs, such as this one, belong to
        /// operations that return no value. The Get...CompletedEventArgs types carry the returned
        /// value as well.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFreezeEventsCompleted;

        public event System.EventHandler<GetOutputIDCompletedEventArgs> GetOutputIDCompleted;

        public event System.EventHandler<GetPowerNotifyCompletedEventArgs> GetPowerNotifyCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPowerNotifyCompleted;

        public event System.EventHandler<GetPowerStateCompletedEventArgs> GetPowerStateCompleted;

        public event System.EventHandler<GetStateCompletedEventArgs> GetStateCompleted;

        public event System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> GetDeviceControlDescriptionCompleted;

        public event System.EventHandler<GetDeviceControlVersionCompletedEventArgs> GetDeviceControlVersionCompleted;

        public event System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> GetDeviceServiceDescriptionCompleted;

        public event System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> GetDeviceServiceVersionCompleted;

        public event System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> GetPhysicalDeviceDescriptionCompleted;

        public event System.EventHandler<GetPhysicalDeviceNameCompletedEventArgs> GetPhysicalDeviceNameCompleted;

        public event System.EventHandler<GetCapCharacterSetCompletedEventArgs> GetCapCharacterSetCompleted;

        public event System.EventHandler<GetCapConcurrentJrnRecCompletedEventArgs> GetCapConcurrentJrnRecCompleted;

        public event System.EventHandler<GetCapConcurrentJrnSlpCompletedEventArgs> GetCapConcurrentJrnSlpCompleted;

        public event System.EventHandler<GetCapConcurrentPageModeCompletedEventArgs> GetCapConcurrentPageModeCompleted;

        public event System.EventHandler<GetCapConcurrentRecSlpCompletedEventArgs> GetCapConcurrentRecSlpCompleted;

        public event System.EventHandler<GetCapCoverSensorCompletedEventArgs> GetCapCoverSensorCompleted;

        /// <summary>
        /// These report when the client's channel finishes opening or closing, not the completion
        /// of a service operation.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginPrintImmediate(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintImmediate(ConsumerID, Station, Data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndPrintImmediate(System.IAsyncResult result) {
            base.Channel.EndPrintImmediate(result);
        }
        
        /// <summary>
        /// InvokeAsync calls this with the array built in PrintImmediateAsync. The indexes 0, 1 and
        /// 2 must stay in step with the order of that array, or a cast will fail or the arguments
        /// will be swapped.
        /// </summary>
        private System.IAsyncResult OnBeginPrintImmediate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            string Data = ((string)(inValues[2]));
            // The call is routed through the interface cast so that it reaches the explicit
            // implementation above.
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginPrintImmediate(ConsumerID, Station, Data, callback, asyncState);
        }
        
        /// <summary>
        /// PrintImmediate has no return value or out parameters, so there are no results to hand
        /// back and null is returned after the call is ended.
        /// </summary>
        private object[] OnEndPrintImmediate(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndPrintImmediate(result);
            return null;
        }
        
        /// <summary>
        /// The argument is the InvokeAsyncCompletedEventArgs that ClientBase passes through the
        /// SendOrPostCallback. When no handler is attached, the result, including any error, is
        /// discarded.
        /// </summary>
        private void OnPrintImmediateCompleted(object state) {
            if ((this.PrintImmediateCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                // A fresh AsyncCompletedEventArgs is built, so handlers see only Error, Cancelled
                // and the userState given to PrintImmediateAsync. Any error surfaces here, not as
                // an exception from the Async call.
                this.PrintImmediateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PrintImmediateAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data) {
            // This overload passes null as userState, so handlers cannot tell this call apart from
            // other calls that also pass null.
            this.PrintImmediateAsync(ConsumerID, Station, Data, null);
        }
        
        public void PrintImmediateAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, object userState) {
            // Each delegate is created on the first call only and then reused, so repeated calls
            // do not allocate new delegates.
            if ((this.onBeginPrintImmediateDelegate == null)) {
                this.onBeginPrintImmediateDelegate = new BeginOperationDelegate(this.OnBeginPrintImmediate);
            }
            if ((this.onEndPrintImmediateDelegate == null)) {
                this.onEndPrintImmediateDelegate = new EndOperationDelegate(this.OnEndPrintImmediate);
            }
            if ((this.onPrintImmediateCompletedDelegate == null)) {
                this.onPrintImmediateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintImmediateCompleted);
            }
            // The argument order must match the indexes read back in OnBeginPrintImmediate.
            base.InvokeAsync(this.onBeginPrintImmediateDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data}, this.onEndPrintImmediateDelegate, this.onPrintImmediateCompletedDelegate, userState);
        }
    }
}
