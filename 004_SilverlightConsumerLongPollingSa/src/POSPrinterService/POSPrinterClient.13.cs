/*
 * Exposes printer-service operations as event-based asynchronous calls on a client proxy, built on
 * ClientBase's InvokeAsync machinery. Each operation follows the same chain: a public XAsync
 * method caches three delegates and hands its arguments to InvokeAsync as a positional object
 * array. OnBeginX then unpacks that array by index and calls the explicit interface BeginX, which
 * forwards to the channel. OnEndX later finishes the call through EndX. OnXCompleted then raises
 * the public XCompleted event with the error, cancellation flag and user state. No operation here
 * returns data, so completion carries only those three values.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System.ServiceModel;
    using System;
    using System.ComponentModel;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
		/// <summary>
		/// Starts a firmware update without blocking. ConsumerID and FirmwareFileName travel as
		/// elements 0 and 1 of the argument array, and userState comes back unchanged in the
		/// completion event so the caller can tell overlapping calls apart.
		/// </summary>
		public void UpdateFirmwareAsync(string ConsumerID, string FirmwareFileName, object userState) {
            // Each delegate is created on the first call and kept in its field, so later calls
            // reuse the same instances instead of allocating new ones every time.
            if ((this.onBeginUpdateFirmwareDelegate == null)) {
                this.onBeginUpdateFirmwareDelegate = new BeginOperationDelegate(this.OnBeginUpdateFirmware);
            }
            if ((this.onEndUpdateFirmwareDelegate == null)) {
                this.onEndUpdateFirmwareDelegate = new EndOperationDelegate(this.OnEndUpdateFirmware);
            }
            // The completion handler is a SendOrPostCallback because InvokeAsync posts it through
            // an AsyncOperation. It runs on the synchronization context that was current when the
            // call began, which is the UI thread if called from there.
            if ((this.onUpdateFirmwareCompletedDelegate == null)) {
                this.onUpdateFirmwareCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateFirmwareCompleted);
            }
            // The argument order, begin delegate, inputs, end delegate, completion callback and
            // then userState, is fixed by ClientBase.InvokeAsync. The begin delegate receives the
            // array exactly as built here.
            base.InvokeAsync(this.onBeginUpdateFirmwareDelegate, new object[] {
                        ConsumerID,
                        FirmwareFileName}, this.onEndUpdateFirmwareDelegate, this.onUpdateFirmwareCompletedDelegate, userState);
        }
				
		/// <summary>
		/// Explicit implementation of the asynchronous contract pair. It forwards straight to the
		/// underlying channel, which sends ConsumerID and the statistics list and returns the
		/// pending IAsyncResult.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginUpdateStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginUpdateStatistics. A fault or communication error from
        /// the service surfaces as an exception thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndUpdateStatistics(System.IAsyncResult result) {
            base.Channel.EndUpdateStatistics(result);
        }
        
        /// <summary>
        /// Adapter matching BeginOperationDelegate: InvokeAsync supplies the object array built in
        /// UpdateStatisticsAsync. The indexes used below must line up with that array's order.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateStatistics(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Element 0 is always the consumer identifier in every operation of this proxy.
            string ConsumerID = ((string)(inValues[0]));
            // A reference-type cast, so a null StatisticList passes through unchanged and is sent
            // as null. An element of another type throws InvalidCastException here.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList)(inValues[1]));
            // The cast to the interface is required because BeginUpdateStatistics is implemented
            // explicitly and is not reachable through this directly.
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginUpdateStatistics(ConsumerID, StatisticsBuffer, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter matching EndOperationDelegate. Any exception raised by EndUpdateStatistics is
        /// caught by ClientBase and reported as the Error of the completion event rather than
        /// thrown to the caller.
        /// </summary>
        private object[] OnEndUpdateStatistics(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndUpdateStatistics(result);
            // The operation is void, so there are no output values to return. The completion event
            // therefore uses plain AsyncCompletedEventArgs with no Result.
            return null;
        }
        
        /// <summary>
        /// Runs on the posted context once the call ends. It converts ClientBase's
        /// InvokeAsyncCompletedEventArgs into the public event's argument type.
        /// </summary>
        private void OnUpdateStatisticsCompleted(object state) {
            // With no subscriber the outcome is dropped, including any error, so failures go
            // unnoticed unless a handler is attached.
            if ((this.UpdateStatisticsCompleted != null)) {
                // InvokeAsync always passes its InvokeAsyncCompletedEventArgs as the state of the
                // posted callback, which makes this cast hold.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are copied. Since OnEndUpdateStatistics
                // returns null, there are no results to forward.
                this.UpdateStatisticsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Completion handlers then see
        /// UserState as null.
        /// </summary>
        public void UpdateStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer) {
            this.UpdateStatisticsAsync(ConsumerID, StatisticsBuffer, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations. StatisticsBuffer is not copied here,
        /// so changes to the list before the request is serialized may be sent.
        /// </summary>
        public void UpdateStatisticsAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, object userState) {
            if ((this.onBeginUpdateStatisticsDelegate == null)) {
                this.onBeginUpdateStatisticsDelegate = new BeginOperationDelegate(this.OnBeginUpdateStatistics);
            }
            if ((this.onEndUpdateStatisticsDelegate == null)) {
                this.onEndUpdateStatisticsDelegate = new EndOperationDelegate(this.OnEndUpdateStatistics);
            }
            if ((this.onUpdateStatisticsCompletedDelegate == null)) {
                this.onUpdateStatisticsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateStatisticsCompleted);
            }
            // The array is built with ConsumerID at index 0 and StatisticsBuffer at index 1,
            // matching the reads in OnBeginUpdateStatistics.
            base.InvokeAsync(this.onBeginUpdateStatisticsDelegate, new object[] {
                        ConsumerID,
                        StatisticsBuffer}, this.onEndUpdateStatisticsDelegate, this.onUpdateStatisticsCompletedDelegate, userState);
        }
        
		/// <summary>
		/// The service operation is itself named BeginInsertion, so the asynchronous pattern adds
		/// another Begin prefix to it. Timeout is sent as given, with no range check in this proxy.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginBeginInsertion(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginInsertion(ConsumerID, Timeout, callback, asyncState);
        }
        
        /// <summary>
        /// The pattern likewise adds an End prefix to BeginInsertion. It rethrows any fault from
        /// the service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndBeginInsertion(System.IAsyncResult result) {
            base.Channel.EndBeginInsertion(result);
        }
        
        /// <summary>
        /// Unpacks the two inputs placed by BeginInsertionAsync and forwards them through the
        /// interface.
        /// </summary>
        private System.IAsyncResult OnBeginBeginInsertion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxing requires the element to be a boxed int exactly. The array always holds one
            // because the Timeout parameter is typed int.
            int Timeout = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginBeginInsertion(ConsumerID, Timeout, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the operation and returns null because nothing comes back.
        /// </summary>
        private object[] OnEndBeginInsertion(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndBeginInsertion(result);
            return null;
        }
        
        /// <summary>
        /// Raises BeginInsertionCompleted on the posted context. If nobody subscribes, the outcome
        /// is discarded.
        /// </summary>
        private void OnBeginInsertionCompleted(object state) {
            if ((this.BeginInsertionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginInsertionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Omits userState, so it passes null through to the three-argument overload.
        /// </summary>
        public void BeginInsertionAsync(string ConsumerID, int Timeout) {
            this.BeginInsertionAsync(ConsumerID, Timeout, null);
        }
        
        /// <summary>
        /// The Timeout value rides in slot 1 of the argument array and reaches the service
        /// untouched. For example, BeginInsertionAsync("c1", 5000) sends 5000.
        /// </summary>
        public void BeginInsertionAsync(string ConsumerID, int Timeout, object userState) {
            if ((this.onBeginBeginInsertionDelegate == null)) {
                this.onBeginBeginInsertionDelegate = new BeginOperationDelegate(this.OnBeginBeginInsertion);
            }
            if ((this.onEndBeginInsertionDelegate == null)) {
                this.onEndBeginInsertionDelegate = new EndOperationDelegate(this.OnEndBeginInsertion);
            }
            if ((this.onBeginInsertionCompletedDelegate == null)) {
                this.onBeginInsertionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginInsertionCompleted);
            }
            // Order here, ConsumerID then Timeout, must match indexes 0 and 1 read in
            // OnBeginBeginInsertion.
            base.InvokeAsync(this.onBeginBeginInsertionDelegate, new object[] {
                        ConsumerID,
                        Timeout}, this.onEndBeginInsertionDelegate, this.onBeginInsertionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same doubled-prefix naming as BeginInsertion. This forwards ConsumerID and Timeout to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginBeginRemoval(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBeginRemoval(ConsumerID, Timeout, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the removal call started above. A service fault is thrown here and later captured
        /// as the event's Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndBeginRemoval(System.IAsyncResult result) {
            base.Channel.EndBeginRemoval(result);
        }
        
        /// <summary>
        /// Reverses the packing done in BeginRemovalAsync, using index 0 for the id and index 1 for
        /// the timeout.
        /// </summary>
        private System.IAsyncResult OnBeginBeginRemoval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // An element that is not a boxed int, such as a boxed long, makes this unboxing throw
            // InvalidCastException.
            int Timeout = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginBeginRemoval(ConsumerID, Timeout, callback, asyncState);
        }
        
        /// <summary>
        /// Void result, so it returns null.
        /// </summary>
        private object[] OnEndBeginRemoval(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndBeginRemoval(result);
            return null;
        }
        
        /// <summary>
        /// Converts the ClientBase completion state into BeginRemovalCompleted's arguments.
        /// </summary>
        private void OnBeginRemovalCompleted(object state) {
            if ((this.BeginRemovalCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.BeginRemovalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void BeginRemovalAsync(string ConsumerID, int Timeout) {
            this.BeginRemovalAsync(ConsumerID, Timeout, null);
        }
        
        /// <summary>
        /// Delegates for this operation are cached separately from those of BeginInsertion, since
        /// each field is bound to its own OnBegin and OnEnd methods.
        /// </summary>
        public void BeginRemovalAsync(string ConsumerID, int Timeout, object userState) {
            if ((this.onBeginBeginRemovalDelegate == null)) {
                this.onBeginBeginRemovalDelegate = new BeginOperationDelegate(this.OnBeginBeginRemoval);
            }
            if ((this.onEndBeginRemovalDelegate == null)) {
                this.onEndBeginRemovalDelegate = new EndOperationDelegate(this.OnEndBeginRemoval);
            }
            if ((this.onBeginRemovalCompletedDelegate == null)) {
                this.onBeginRemovalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBeginRemovalCompleted);
            }
            // Packs ConsumerID and Timeout for OnBeginBeginRemoval.
            base.InvokeAsync(this.onBeginBeginRemovalDelegate, new object[] {
                        ConsumerID,
                        Timeout}, this.onEndBeginRemovalDelegate, this.onBeginRemovalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the chosen side to the channel. PrinterSide defines Front = 1 and Back = 2, so
        /// a default-initialized value of 0 matches neither named member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginChangePrintSide(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePrintSide(ConsumerID, Side, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ChangePrintSide, surfacing any service error as an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndChangePrintSide(System.IAsyncResult result) {
            base.Channel.EndChangePrintSide(result);
        }
        
        /// <summary>
        /// Unpacks the consumer id and the side from the InvokeAsync argument array.
        /// </summary>
        private System.IAsyncResult OnBeginChangePrintSide(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // The enum was boxed as PrinterSide by ChangePrintSideAsync, so unboxing to the same
            // enum type succeeds.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginChangePrintSide(ConsumerID, Side, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so null is returned.
        /// </summary>
        private object[] OnEndChangePrintSide(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndChangePrintSide(result);
            return null;
        }
        
        /// <summary>
        /// Raises ChangePrintSideCompleted only when a handler is attached.
        /// </summary>
        private void OnChangePrintSideCompleted(object state) {
            if ((this.ChangePrintSideCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangePrintSideCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the full overload.
        /// </summary>
        public void ChangePrintSideAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side) {
            this.ChangePrintSideAsync(ConsumerID, Side, null);
        }
        
        /// <summary>
        /// Lazily builds and caches the three ChangePrintSide delegates, then starts the call.
        /// </summary>
        public void ChangePrintSideAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side, object userState) {
            if ((this.onBeginChangePrintSideDelegate == null)) {
                this.onBeginChangePrintSideDelegate = new BeginOperationDelegate(this.OnBeginChangePrintSide);
            }
            if ((this.onEndChangePrintSideDelegate == null)) {
                this.onEndChangePrintSideDelegate = new EndOperationDelegate(this.OnEndChangePrintSide);
            }
            if ((this.onChangePrintSideCompletedDelegate == null)) {
                this.onChangePrintSideCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePrintSideCompleted);
            }
            // Slot 0 holds ConsumerID and slot 1 holds Side. The boxed value keeps its enum type
            // for the cast in OnBeginChangePrintSide.
            base.InvokeAsync(this.onBeginChangePrintSideDelegate, new object[] {
                        ConsumerID,
                        Side}, this.onEndChangePrintSideDelegate, this.onChangePrintSideCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Only the consumer id is sent. There are no other parameters for this operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginClearPrintArea(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearPrintArea(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ClearPrintArea and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndClearPrintArea(System.IAsyncResult result) {
            base.Channel.EndClearPrintArea(result);
        }
        
        /// <summary>
        /// The array has a single element here, so only index 0 is read.
        /// </summary>
        private System.IAsyncResult OnBeginClearPrintArea(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginClearPrintArea(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing to return, so null.
        /// </summary>
        private object[] OnEndClearPrintArea(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndClearPrintArea(result);
            return null;
        }
        
        /// <summary>
        /// Raises ClearPrintAreaCompleted with error, cancellation and user state.
        /// </summary>
        private void OnClearPrintAreaCompleted(object state) {
            if ((this.ClearPrintAreaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClearPrintAreaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void ClearPrintAreaAsync(string ConsumerID) {
            this.ClearPrintAreaAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Sets up cached delegates and starts the call with a one-element argument array.
        /// </summary>
        public void ClearPrintAreaAsync(string ConsumerID, object userState) {
            if ((this.onBeginClearPrintAreaDelegate == null)) {
                this.onBeginClearPrintAreaDelegate = new BeginOperationDelegate(this.OnBeginClearPrintArea);
            }
            if ((this.onEndClearPrintAreaDelegate == null)) {
                this.onEndClearPrintAreaDelegate = new EndOperationDelegate(this.OnEndClearPrintArea);
            }
            if ((this.onClearPrintAreaCompletedDelegate == null)) {
                this.onClearPrintAreaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearPrintAreaCompleted);
            }
            // A one-element array matches the single read in OnBeginClearPrintArea.
            base.InvokeAsync(this.onBeginClearPrintAreaDelegate, new object[] {
                        ConsumerID}, this.onEndClearPrintAreaDelegate, this.onClearPrintAreaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Percentage is passed as an int with no bounds check in this proxy. Any range rule is
        /// left to the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginCutPaper(string ConsumerID, int Percentage, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCutPaper(ConsumerID, Percentage, callback, asyncState);
        }
        
        /// <summary>
        /// Completes CutPaper, throwing if the service reported a fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndCutPaper(System.IAsyncResult result) {
            base.Channel.EndCutPaper(result);
        }
        
        /// <summary>
        /// Unpacks ConsumerID and Percentage by position.
        /// </summary>
        private System.IAsyncResult OnBeginCutPaper(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Slot 1 must be a boxed int, which CutPaperAsync guarantees through its typed
            // parameter.
            int Percentage = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginCutPaper(ConsumerID, Percentage, callback, asyncState);
        }
        
        /// <summary>
        /// Void call, so null.
        /// </summary>
        private object[] OnEndCutPaper(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndCutPaper(result);
            return null;
        }
        
        /// <summary>
        /// Raises CutPaperCompleted on the posted context.
        /// </summary>
        private void OnCutPaperCompleted(object state) {
            if ((this.CutPaperCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CutPaperCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// For example, CutPaperAsync("c1", 100) forwards to the three-argument overload with a
        /// null userState.
        /// </summary>
        public void CutPaperAsync(string ConsumerID, int Percentage) {
            this.CutPaperAsync(ConsumerID, Percentage, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching. Percentage travels unchanged in slot 1.
        /// </summary>
        public void CutPaperAsync(string ConsumerID, int Percentage, object userState) {
            if ((this.onBeginCutPaperDelegate == null)) {
                this.onBeginCutPaperDelegate = new BeginOperationDelegate(this.OnBeginCutPaper);
            }
            if ((this.onEndCutPaperDelegate == null)) {
                this.onEndCutPaperDelegate = new EndOperationDelegate(this.OnEndCutPaper);
            }
            if ((this.onCutPaperCompletedDelegate == null)) {
                this.onCutPaperCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCutPaperCompleted);
            }
            // Packs id then percentage, the order OnBeginCutPaper expects.
            base.InvokeAsync(this.onBeginCutPaperDelegate, new object[] {
                        ConsumerID,
                        Percentage}, this.onEndCutPaperDelegate, this.onCutPaperCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards seven values to the channel. Station is a byte-backed enum (Slip 0, Journal 1,
        /// Receipt 2, Scanner 4), and LineStyle is Unknown 0, Solid 1 or Clear 2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginDrawRuledLine(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList, int LineDirection, int LineWidth, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle, int LineColor, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDrawRuledLine(ConsumerID, Station, PositionList, LineDirection, LineWidth, LineStyle, LineColor, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the ruled-line call and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndDrawRuledLine(System.IAsyncResult result) {
            base.Channel.EndDrawRuledLine(result);
        }
        
        /// <summary>
        /// Unpacks the seven inputs in the exact order DrawRuledLineAsync placed them. Any
        /// reordering on one side must be mirrored on the other.
        /// </summary>
        private System.IAsyncResult OnBeginDrawRuledLine(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxes to PrinterStation. The value was boxed with that enum type, so the byte
            // backing causes no mismatch.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            // Reference cast, so a null PositionList is forwarded as null without error.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList)(inValues[2]));
            // LineDirection, LineWidth and LineColor are all ints at indexes 3, 4 and 6. Swapping
            // any two would not throw and would silently send mixed-up values.
            int LineDirection = ((int)(inValues[3]));
            int LineWidth = ((int)(inValues[4]));
            // Index 5 holds the line style. It sits between LineWidth and LineColor, so the three
            // int reads are not consecutive.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle)(inValues[5]));
            int LineColor = ((int)(inValues[6]));
            // Calls through the interface, since the Begin method is an explicit implementation.
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginDrawRuledLine(ConsumerID, Station, PositionList, LineDirection, LineWidth, LineStyle, LineColor, callback, asyncState);
        }
        
        /// <summary>
        /// Void result, so null.
        /// </summary>
        private object[] OnEndDrawRuledLine(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndDrawRuledLine(result);
            return null;
        }
        
        /// <summary>
        /// Raises DrawRuledLineCompleted when subscribed. Otherwise the result and any error are
        /// dropped.
        /// </summary>
        private void OnDrawRuledLineCompleted(object state) {
            if ((this.DrawRuledLineCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DrawRuledLineCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Seven-argument form that passes a null userState.
        /// </summary>
        public void DrawRuledLineAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList, int LineDirection, int LineWidth, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle, int LineColor) {
            this.DrawRuledLineAsync(ConsumerID, Station, PositionList, LineDirection, LineWidth, LineStyle, LineColor, null);
        }
        
        /// <summary>
        /// Caches delegates on first use, then packs all seven parameters for InvokeAsync.
        /// </summary>
        public void DrawRuledLineAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList, int LineDirection, int LineWidth, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle, int LineColor, object userState) {
            if ((this.onBeginDrawRuledLineDelegate == null)) {
                this.onBeginDrawRuledLineDelegate = new BeginOperationDelegate(this.OnBeginDrawRuledLine);
            }
            if ((this.onEndDrawRuledLineDelegate == null)) {
                this.onEndDrawRuledLineDelegate = new EndOperationDelegate(this.OnEndDrawRuledLine);
            }
            if ((this.onDrawRuledLineCompletedDelegate == null)) {
                this.onDrawRuledLineCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDrawRuledLineCompleted);
            }
            // Order matters here. For a call with Station Receipt, width 2 and color 0, the array
            // is [id, Receipt, list, direction, 2, style, 0], and OnBeginDrawRuledLine reads it
            // back by those indexes.
            base.InvokeAsync(this.onBeginDrawRuledLineDelegate, new object[] {
                        ConsumerID,
                        Station,
                        PositionList,
                        LineDirection,
                        LineWidth,
                        LineStyle,
                        LineColor}, this.onEndDrawRuledLineDelegate, this.onDrawRuledLineCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Here the operation name EndInsertion receives a Begin prefix from the asynchronous
        /// pattern. Only ConsumerID is sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginEndInsertion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndInsertion(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The doubled End prefix completes EndInsertion and rethrows any service fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndEndInsertion(System.IAsyncResult result) {
            base.Channel.EndEndInsertion(result);
        }
        
        /// <summary>
        /// Reads the single id element and forwards it.
        /// </summary>
        private System.IAsyncResult OnBeginEndInsertion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginEndInsertion(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields nothing.
        /// </summary>
        private object[] OnEndEndInsertion(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndEndInsertion(result);
            return null;
        }
        
        /// <summary>
        /// Raises EndInsertionCompleted with the copied error, cancellation and user state.
        /// </summary>
        private void OnEndInsertionCompleted(object state) {
            if ((this.EndInsertionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndInsertionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void EndInsertionAsync(string ConsumerID) {
            this.EndInsertionAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily builds this operation's three delegates and starts the call.
        /// </summary>
        public void EndInsertionAsync(string ConsumerID, object userState) {
            if ((this.onBeginEndInsertionDelegate == null)) {
                this.onBeginEndInsertionDelegate = new BeginOperationDelegate(this.OnBeginEndInsertion);
            }
            if ((this.onEndEndInsertionDelegate == null)) {
                this.onEndEndInsertionDelegate = new EndOperationDelegate(this.OnEndEndInsertion);
            }
            if ((this.onEndInsertionCompletedDelegate == null)) {
                this.onEndInsertionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndInsertionCompleted);
            }
            // A single-element array, as OnBeginEndInsertion reads only index 0.
            base.InvokeAsync(this.onBeginEndInsertionDelegate, new object[] {
                        ConsumerID}, this.onEndEndInsertionDelegate, this.onEndInsertionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the id for EndRemoval. Naming follows the same prefix doubling as EndInsertion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginEndRemoval(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndRemoval(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Completes EndRemoval and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndEndRemoval(System.IAsyncResult result) {
            base.Channel.EndEndRemoval(result);
        }
        
        /// <summary>
        /// Unpacks only the consumer id.
        /// </summary>
        private System.IAsyncResult OnBeginEndRemoval(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginEndRemoval(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Void, so null.
        /// </summary>
        private object[] OnEndEndRemoval(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndEndRemoval(result);
            return null;
        }
        
        /// <summary>
        /// Raises EndRemovalCompleted if a handler exists.
        /// </summary>
        private void OnEndRemovalCompleted(object state) {
            if ((this.EndRemovalCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndRemovalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void EndRemovalAsync(string ConsumerID) {
            this.EndRemovalAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Caches delegates, then starts EndRemoval.
        /// </summary>
        public void EndRemovalAsync(string ConsumerID, object userState) {
            if ((this.onBeginEndRemovalDelegate == null)) {
                this.onBeginEndRemovalDelegate = new BeginOperationDelegate(this.OnBeginEndRemoval);
            }
            if ((this.onEndEndRemovalDelegate == null)) {
                this.onEndEndRemovalDelegate = new EndOperationDelegate(this.OnEndEndRemoval);
            }
            if ((this.onEndRemovalCompletedDelegate == null)) {
                this.onEndRemovalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndRemovalCompleted);
            }
            // One-element argument array.
            base.InvokeAsync(this.onBeginEndRemovalDelegate, new object[] {
                        ConsumerID}, this.onEndEndRemovalDelegate, this.onEndRemovalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Type is a plain int sent without validation. Its meaning is decided by the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginMarkFeed(string ConsumerID, int Type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMarkFeed(ConsumerID, Type, callback, asyncState);
        }
        
        /// <summary>
        /// Completes MarkFeed and rethrows any fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndMarkFeed(System.IAsyncResult result) {
            base.Channel.EndMarkFeed(result);
        }
        
        /// <summary>
        /// Unpacks the id and the Type value from slots 0 and 1.
        /// </summary>
        private System.IAsyncResult OnBeginMarkFeed(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Requires a boxed int in slot 1, which MarkFeedAsync's typed parameter ensures.
            int Type = ((int)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginMarkFeed(ConsumerID, Type, callback, asyncState);
        }
        
        /// <summary>
        /// Void result, so null.
        /// </summary>
        private object[] OnEndMarkFeed(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndMarkFeed(result);
            return null;
        }
        
        /// <summary>
        /// Raises MarkFeedCompleted on the posted context.
        /// </summary>
        private void OnMarkFeedCompleted(object state) {
            if ((this.MarkFeedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.MarkFeedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void MarkFeedAsync(string ConsumerID, int Type) {
            this.MarkFeedAsync(ConsumerID, Type, null);
        }
        
        /// <summary>
        /// Caches delegates on first use, then starts MarkFeed.
        /// </summary>
        public void MarkFeedAsync(string ConsumerID, int Type, object userState) {
            if ((this.onBeginMarkFeedDelegate == null)) {
                this.onBeginMarkFeedDelegate = new BeginOperationDelegate(this.OnBeginMarkFeed);
            }
            if ((this.onEndMarkFeedDelegate == null)) {
                this.onEndMarkFeedDelegate = new EndOperationDelegate(this.OnEndMarkFeed);
            }
            if ((this.onMarkFeedCompletedDelegate == null)) {
                this.onMarkFeedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMarkFeedCompleted);
            }
            // Packs id then Type, the order read back in OnBeginMarkFeed.
            base.InvokeAsync(this.onBeginMarkFeedDelegate, new object[] {
                        ConsumerID,
                        Type}, this.onEndMarkFeedDelegate, this.onMarkFeedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Control selects Data (0), Print (1) or Stamp (2) from PageModePrintControl and is
        /// forwarded as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginPageModePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl Control, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPageModePrint(ConsumerID, Control, callback, asyncState);
        }
        
        /// <summary>
        /// Completes PageModePrint, throwing if the service faulted.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndPageModePrint(System.IAsyncResult result) {
            base.Channel.EndPageModePrint(result);
        }
        
        /// <summary>
        /// Unpacks the id and the control value.
        /// </summary>
        private System.IAsyncResult OnBeginPageModePrint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            // Unboxes slot 1 to PageModePrintControl. The value must have been boxed as that enum
            // type.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl Control = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginPageModePrint(ConsumerID, Control, callback, asyncState);
        }
        
        /// <summary>
        /// Void, so null.
        /// </summary>
        private object[] OnEndPageModePrint(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndPageModePrint(result);
            return null;
        }
        
        /// <summary>
        /// Raises PageModePrintCompleted only when subscribed.
        /// </summary>
        private void OnPageModePrintCompleted(object state) {
            if ((this.PageModePrintCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PageModePrintCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience form that passes a null userState to the three-argument overload.
        /// </summary>
        public void PageModePrintAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl Control) {
            this.PageModePrintAsync(ConsumerID, Control, null);
        }
    }
}
