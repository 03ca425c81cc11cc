/*
 * Gives a Silverlight WCF client for a point-of-sale printer service an event-based asynchronous
 * surface built on the channel's Begin/End contract methods. Every operation follows the same
 * chain. The public XxxAsync method lazily builds three cached delegates and hands them, with a
 * packed object array, to ClientBase.InvokeAsync. The begin delegate unpacks that array and calls
 * the explicit POSPrinter.BeginXxx, which forwards to base.Channel; the end delegate calls EndXxx
 * and wraps any return value in an object array; the completed delegate turns the base class's
 * InvokeAsyncCompletedEventArgs into the operation's XxxCompleted event. The packing order in each
 * XxxAsync and the unpacking indices in its OnBeginXxx must stay in step, because that array is
 * the only link between them.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// Starts the page-mode print call without blocking. Each of the three delegates is built
        /// on the first call and reused by later calls on this client instance, so a repeat call
        /// allocates only the argument array. ConsumerID goes to index 0 and Control to index 1,
        /// and the matching begin delegate reads them back by that position.
        /// </summary>
        public void PageModePrintAsync(string ConsumerID, PageModePrintControl Control, object userState) {
            if ((this.onBeginPageModePrintDelegate == null)) {
                this.onBeginPageModePrintDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginPageModePrint);
            }
            if ((this.onEndPageModePrintDelegate == null)) {
                this.onEndPageModePrintDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndPageModePrint);
            }
            if ((this.onPageModePrintCompletedDelegate == null)) {
                this.onPageModePrintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPageModePrintCompleted);
            }
            // InvokeAsync returns at once. When the channel finishes, the end delegate runs, and
            // the completed delegate is posted through the asynchronous operation the base class
            // creates for userState. That normally raises the completed event on the
            // synchronization context that was current when InvokeAsync was called, not on the
            // channel's thread.
            base.InvokeAsync(this.onBeginPageModePrintDelegate, new object[] {
                        ConsumerID,
                        Control}, this.onEndPageModePrintDelegate, this.onPageModePrintCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface implementation, so it can be reached only through a POSPrinter
        /// reference; that is why OnBeginPrintBarCode casts this before calling it. The attribute
        /// hides it from default IntelliSense. All eight print arguments go to the channel
        /// unchanged, together with the callback and state that InvokeAsync supplies.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginPrintBarCode(string ConsumerID, PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, BarCodeTextPosition TextPosition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintBarCode(ConsumerID, Station, Data, Symbology, Height, Width, Alignment, TextPosition, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the bar-code call on the channel. A fault or communication error surfaces here
        /// as an exception. When this is reached through InvokeAsync, the base class catches that
        /// exception and reports it as the completed event's Error instead of throwing it to the
        /// caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndPrintBarCode(System.IAsyncResult result) {
            base.Channel.EndPrintBarCode(result);
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync: rebuilds typed arguments from the array
        /// PrintBarCodeAsync packed. Every index must match that packing order. Putting a string or
        /// enum in an int slot throws InvalidCastException on unboxing. Swapping two int slots,
        /// such as Height at 4 and Width at 5, does not throw; the two values simply reach the
        /// service exchanged.
        /// </summary>
        private System.IAsyncResult OnBeginPrintBarCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            PrinterStation Station = ((PrinterStation)(inValues[1]));
            string Data = ((string)(inValues[2]));
            int Symbology = ((int)(inValues[3]));
            int Height = ((int)(inValues[4]));
            int Width = ((int)(inValues[5]));
            int Alignment = ((int)(inValues[6]));
            BarCodeTextPosition TextPosition = ((BarCodeTextPosition)(inValues[7]));
            return ((POSPrinter)(this)).BeginPrintBarCode(ConsumerID, Station, Data, Symbology, Height, Width, Alignment, TextPosition, callback, asyncState);
        }
        
        /// <summary>
        /// The bar-code operation returns nothing, so the end delegate hands back null and the
        /// completed event carries no result values.
        /// </summary>
        private object[] OnEndPrintBarCode(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndPrintBarCode(result);
            return null;
        }
        
        /// <summary>
        /// Runs after the end delegate. If no handler is attached, the outcome is dropped,
        /// including any error. Because there is no result, plain AsyncCompletedEventArgs is
        /// enough; it passes on the error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnPrintBarCodeCompleted(object state) {
            if ((this.PrintBarCodeCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PrintBarCodeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Several bar-code prints started through this overload all
        /// report the same null UserState, so their completions can't be told apart by it.
        /// </summary>
        public void PrintBarCodeAsync(string ConsumerID, PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, BarCodeTextPosition TextPosition) {
            this.PrintBarCodeAsync(ConsumerID, Station, Data, Symbology, Height, Width, Alignment, TextPosition, null);
        }
        
        /// <summary>
        /// Packs the arguments in the order OnBeginPrintBarCode reads them: ConsumerID 0, Station
        /// 1, Data 2, Symbology 3, Height 4, Width 5, Alignment 6, TextPosition 7. The ints and
        /// enums are boxed into the array here and unboxed by exact type there. A parameter added
        /// to this method needs a matching slot in both places.
        /// </summary>
        public void PrintBarCodeAsync(string ConsumerID, PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, BarCodeTextPosition TextPosition, object userState) {
            if ((this.onBeginPrintBarCodeDelegate == null)) {
                this.onBeginPrintBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginPrintBarCode);
            }
            if ((this.onEndPrintBarCodeDelegate == null)) {
                this.onEndPrintBarCodeDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndPrintBarCode);
            }
            if ((this.onPrintBarCodeCompletedDelegate == null)) {
                this.onPrintBarCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintBarCodeCompleted);
            }
            base.InvokeAsync(this.onBeginPrintBarCodeDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data,
                        Symbology,
                        Height,
                        Width,
                        Alignment,
                        TextPosition}, this.onEndPrintBarCodeDelegate, this.onPrintBarCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the bitmap print request, with FileName, Width and Alignment, to the channel
        /// unchanged. Like every Begin/End member here, it is an explicit interface member hidden
        /// from default IntelliSense.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginPrintBitmap(string ConsumerID, PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintBitmap(ConsumerID, Station, FileName, Width, Alignment, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndPrintBitmap(System.IAsyncResult result) {
            base.Channel.EndPrintBitmap(result);
        }
        
        /// <summary>
        /// Unpacks the five-slot array built by PrintBitmapAsync: ConsumerID 0, Station 1, FileName
        /// 2, Width 3, Alignment 4. Width and Alignment are both int, so exchanging their slots in
        /// either method would compile and run but send the two values swapped.
        /// </summary>
        private System.IAsyncResult OnBeginPrintBitmap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            PrinterStation Station = ((PrinterStation)(inValues[1]));
            string FileName = ((string)(inValues[2]));
            int Width = ((int)(inValues[3]));
            int Alignment = ((int)(inValues[4]));
            return ((POSPrinter)(this)).BeginPrintBitmap(ConsumerID, Station, FileName, Width, Alignment, callback, asyncState);
        }
        
        /// <summary>
        /// No return value to carry, so the results handed to the completed args are null.
        /// </summary>
        private object[] OnEndPrintBitmap(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndPrintBitmap(result);
            return null;
        }
        
        /// <summary>
        /// Raises PrintBitmapCompleted with only the error, the cancelled flag and userState;
        /// nothing is raised when no handler is attached.
        /// </summary>
        private void OnPrintBitmapCompleted(object state) {
            if ((this.PrintBitmapCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PrintBitmapCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState, which is the value the completed handler then sees as
        /// UserState.
        /// </summary>
        public void PrintBitmapAsync(string ConsumerID, PrinterStation Station, string FileName, int Width, int Alignment) {
            this.PrintBitmapAsync(ConsumerID, Station, FileName, Width, Alignment, null);
        }
        
        /// <summary>
        /// Uses the same lazy, per-instance delegate setup as the other operations. The order of
        /// the array here is the contract with OnBeginPrintBitmap.
        /// </summary>
        public void PrintBitmapAsync(string ConsumerID, PrinterStation Station, string FileName, int Width, int Alignment, object userState) {
            if ((this.onBeginPrintBitmapDelegate == null)) {
                this.onBeginPrintBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginPrintBitmap);
            }
            if ((this.onEndPrintBitmapDelegate == null)) {
                this.onEndPrintBitmapDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndPrintBitmap);
            }
            if ((this.onPrintBitmapCompletedDelegate == null)) {
                this.onPrintBitmapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintBitmapCompleted);
            }
            base.InvokeAsync(this.onBeginPrintBitmapDelegate, new object[] {
                        ConsumerID,
                        Station,
                        FileName,
                        Width,
                        Alignment}, this.onEndPrintBitmapDelegate, this.onPrintBitmapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service for a boolean receipt-station setting. The value is not available until
        /// the matching End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLetterQuality(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool decoded from the service reply; an error reply throws here instead of
        /// returning a value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetRecLetterQuality(System.IAsyncResult result) {
            return base.Channel.EndGetRecLetterQuality(result);
        }
        
        /// <summary>
        /// Slot 0 is the only argument this operation packs, so GetRecLetterQualityAsync must put
        /// ConsumerID there.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecLetterQuality(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The end delegate must return object[], so the bool is boxed into a one-element array.
        /// The completed args receive that array as e.Results, with the value at index 0.
        /// </summary>
        private object[] OnEndGetRecLetterQuality(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetRecLetterQuality(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, this passes e.Results into
        /// GetRecLetterQualityCompletedEventArgs so the handler can get at the returned bool. If
        /// the end call threw, e.Error is set and no result array was produced.
        /// </summary>
        private void OnGetRecLetterQualityCompleted(object state) {
            if ((this.GetRecLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLetterQualityCompleted(this, new GetRecLetterQualityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the query with a null userState.
        /// </summary>
        public void GetRecLetterQualityAsync(string ConsumerID) {
            this.GetRecLetterQualityAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use and packs only ConsumerID, the one value
        /// OnBeginGetRecLetterQuality reads back.
        /// </summary>
        public void GetRecLetterQualityAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLetterQualityDelegate == null)) {
                this.onBeginGetRecLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLetterQuality);
            }
            if ((this.onEndGetRecLetterQualityDelegate == null)) {
                this.onEndGetRecLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLetterQuality);
            }
            if ((this.onGetRecLetterQualityCompletedDelegate == null)) {
                this.onGetRecLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLetterQualityDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLetterQualityDelegate, this.onGetRecLetterQualityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the new letter-quality flag. The reply carries no value, which is why the matching
        /// End member is void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginSetRecLetterQuality(string ConsumerID, bool RecLetterQuality, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRecLetterQuality(ConsumerID, RecLetterQuality, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void POSPrinter.EndSetRecLetterQuality(System.IAsyncResult result) {
            base.Channel.EndSetRecLetterQuality(result);
        }
        
        /// <summary>
        /// Slot 0 holds ConsumerID and slot 1 the flag. The (bool) unbox throws if anything other
        /// than a boxed bool sits in slot 1.
        /// </summary>
        private System.IAsyncResult OnBeginSetRecLetterQuality(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            bool RecLetterQuality = ((bool)(inValues[1]));
            return ((POSPrinter)(this)).BeginSetRecLetterQuality(ConsumerID, RecLetterQuality, callback, asyncState);
        }
        
        /// <summary>
        /// The set operation returns nothing, so no result array is produced.
        /// </summary>
        private object[] OnEndSetRecLetterQuality(System.IAsyncResult result) {
            ((POSPrinter)(this)).EndSetRecLetterQuality(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetRecLetterQualityCompleted with plain AsyncCompletedEventArgs, because there is
        /// no value to return; the handler learns only success, error or cancellation, plus its
        /// userState.
        /// </summary>
        private void OnSetRecLetterQualityCompleted(object state) {
            if ((this.SetRecLetterQualityCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRecLetterQualityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload of the setter.
        /// </summary>
        public void SetRecLetterQualityAsync(string ConsumerID, bool RecLetterQuality) {
            this.SetRecLetterQualityAsync(ConsumerID, RecLetterQuality, null);
        }
        
        /// <summary>
        /// Packs ConsumerID then RecLetterQuality, the order OnBeginSetRecLetterQuality unpacks.
        /// </summary>
        public void SetRecLetterQualityAsync(string ConsumerID, bool RecLetterQuality, object userState) {
            if ((this.onBeginSetRecLetterQualityDelegate == null)) {
                this.onBeginSetRecLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginSetRecLetterQuality);
            }
            if ((this.onEndSetRecLetterQualityDelegate == null)) {
                this.onEndSetRecLetterQualityDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndSetRecLetterQuality);
            }
            if ((this.onSetRecLetterQualityCompletedDelegate == null)) {
                this.onSetRecLetterQualityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRecLetterQualityCompleted);
            }
            base.InvokeAsync(this.onBeginSetRecLetterQualityDelegate, new object[] {
                        ConsumerID,
                        RecLetterQuality}, this.onEndSetRecLetterQualityDelegate, this.onSetRecLetterQualityCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Queries a boolean receipt-station status; same Begin/End shape as the other
        /// parameterless getters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecEmpty(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetRecEmpty(System.IAsyncResult result) {
            return base.Channel.EndGetRecEmpty(result);
        }
        
        /// <summary>
        /// Reads only slot 0, matching the single-element array packed in GetRecEmptyAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecEmpty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecEmpty(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the bool into a one-element result array so it can travel through InvokeAsync to
        /// the completed args.
        /// </summary>
        private object[] OnEndGetRecEmpty(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetRecEmpty(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes e.Results on to GetRecEmptyCompletedEventArgs. When the call failed, the handler
        /// should check Error before reading the result.
        /// </summary>
        private void OnGetRecEmptyCompleted(object state) {
            if ((this.GetRecEmptyCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecEmptyCompleted(this, new GetRecEmptyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecEmptyAsync(string ConsumerID) {
            this.GetRecEmptyAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Creates the delegates on first use; each later call reuses them and allocates only the
        /// one-slot argument array.
        /// </summary>
        public void GetRecEmptyAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecEmptyDelegate == null)) {
                this.onBeginGetRecEmptyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecEmpty);
            }
            if ((this.onEndGetRecEmptyDelegate == null)) {
                this.onEndGetRecEmptyDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecEmpty);
            }
            if ((this.onGetRecEmptyCompletedDelegate == null)) {
                this.onGetRecEmptyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecEmptyCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecEmptyDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecEmptyDelegate, this.onGetRecEmptyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Another parameterless boolean status query, forwarded unchanged to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecNearEnd(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool POSPrinter.EndGetRecNearEnd(System.IAsyncResult result) {
            return base.Channel.EndGetRecNearEnd(result);
        }
        
        /// <summary>
        /// Unpacks ConsumerID from slot 0 before calling the explicit Begin member through a
        /// POSPrinter cast.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecNearEnd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecNearEnd(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool result so the completed args can expose it through e.Results index 0.
        /// </summary>
        private object[] OnEndGetRecNearEnd(System.IAsyncResult result) {
            bool retVal = ((POSPrinter)(this)).EndGetRecNearEnd(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRecNearEndCompleted with the results array, error, cancelled flag and
        /// userState; if no handler is attached, the result is discarded.
        /// </summary>
        private void OnGetRecNearEndCompleted(object state) {
            if ((this.GetRecNearEndCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecNearEndCompleted(this, new GetRecNearEndCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecNearEndAsync(string ConsumerID) {
            this.GetRecNearEndAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Same three-delegate setup; ConsumerID is the only packed argument.
        /// </summary>
        public void GetRecNearEndAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecNearEndDelegate == null)) {
                this.onBeginGetRecNearEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecNearEnd);
            }
            if ((this.onEndGetRecNearEndDelegate == null)) {
                this.onEndGetRecNearEndDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecNearEnd);
            }
            if ((this.onGetRecNearEndCompletedDelegate == null)) {
                this.onGetRecNearEndCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecNearEndCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecNearEndDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecNearEndDelegate, this.onGetRecNearEndCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Queries an integer value from the service; the value is available only at the End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecSidewaysMaxChars(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetRecSidewaysMaxChars(System.IAsyncResult result) {
            return base.Channel.EndGetRecSidewaysMaxChars(result);
        }
        
        /// <summary>
        /// Reads ConsumerID from slot 0, the only slot GetRecSidewaysMaxCharsAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecSidewaysMaxChars(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecSidewaysMaxChars(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into a one-element array, so the completed args must unbox it as int.
        /// </summary>
        private object[] OnEndGetRecSidewaysMaxChars(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetRecSidewaysMaxChars(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards e.Results, holding the boxed int, to GetRecSidewaysMaxCharsCompletedEventArgs
        /// along with the error, cancelled flag and userState.
        /// </summary>
        private void OnGetRecSidewaysMaxCharsCompleted(object state) {
            if ((this.GetRecSidewaysMaxCharsCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecSidewaysMaxCharsCompleted(this, new GetRecSidewaysMaxCharsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecSidewaysMaxCharsAsync(string ConsumerID) {
            this.GetRecSidewaysMaxCharsAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the delegates, then starts the call with a one-slot argument
        /// array.
        /// </summary>
        public void GetRecSidewaysMaxCharsAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecSidewaysMaxCharsDelegate == null)) {
                this.onBeginGetRecSidewaysMaxCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecSidewaysMaxChars);
            }
            if ((this.onEndGetRecSidewaysMaxCharsDelegate == null)) {
                this.onEndGetRecSidewaysMaxCharsDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecSidewaysMaxChars);
            }
            if ((this.onGetRecSidewaysMaxCharsCompletedDelegate == null)) {
                this.onGetRecSidewaysMaxCharsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecSidewaysMaxCharsCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecSidewaysMaxCharsDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecSidewaysMaxCharsDelegate, this.onGetRecSidewaysMaxCharsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Another integer query with the same Begin/End shape as the sideways character count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecSidewaysMaxLines(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetRecSidewaysMaxLines(System.IAsyncResult result) {
            return base.Channel.EndGetRecSidewaysMaxLines(result);
        }
        
        /// <summary>
        /// Slot 0 is ConsumerID, the only argument for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecSidewaysMaxLines(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecSidewaysMaxLines(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int result into a one-element array for InvokeAsync to hand to the completed
        /// args.
        /// </summary>
        private object[] OnEndGetRecSidewaysMaxLines(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetRecSidewaysMaxLines(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRecSidewaysMaxLinesCompleted only when a handler is attached, passing the
        /// results array on unchanged.
        /// </summary>
        private void OnGetRecSidewaysMaxLinesCompleted(object state) {
            if ((this.GetRecSidewaysMaxLinesCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecSidewaysMaxLinesCompleted(this, new GetRecSidewaysMaxLinesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecSidewaysMaxLinesAsync(string ConsumerID) {
            this.GetRecSidewaysMaxLinesAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching; ConsumerID is packed alone.
        /// </summary>
        public void GetRecSidewaysMaxLinesAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecSidewaysMaxLinesDelegate == null)) {
                this.onBeginGetRecSidewaysMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecSidewaysMaxLines);
            }
            if ((this.onEndGetRecSidewaysMaxLinesDelegate == null)) {
                this.onEndGetRecSidewaysMaxLinesDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecSidewaysMaxLines);
            }
            if ((this.onGetRecSidewaysMaxLinesCompletedDelegate == null)) {
                this.onGetRecSidewaysMaxLinesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecSidewaysMaxLinesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecSidewaysMaxLinesDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecSidewaysMaxLinesDelegate, this.onGetRecSidewaysMaxLinesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Integer query forwarded unchanged to the channel together with the callback and state
        /// from InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecLinesToPaperCut(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecLinesToPaperCut(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int POSPrinter.EndGetRecLinesToPaperCut(System.IAsyncResult result) {
            return base.Channel.EndGetRecLinesToPaperCut(result);
        }
        
        /// <summary>
        /// Unpacks ConsumerID from slot 0 for the explicit Begin member.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecLinesToPaperCut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecLinesToPaperCut(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the int result in a one-element array, where the completed args find it at index
        /// 0.
        /// </summary>
        private object[] OnEndGetRecLinesToPaperCut(System.IAsyncResult result) {
            int retVal = ((POSPrinter)(this)).EndGetRecLinesToPaperCut(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards e.Results, error, cancelled flag and userState to
        /// GetRecLinesToPaperCutCompletedEventArgs; if no handler is attached, nothing happens.
        /// </summary>
        private void OnGetRecLinesToPaperCutCompleted(object state) {
            if ((this.GetRecLinesToPaperCutCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecLinesToPaperCutCompleted(this, new GetRecLinesToPaperCutCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecLinesToPaperCutAsync(string ConsumerID) {
            this.GetRecLinesToPaperCutAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use and starts the call with ConsumerID as the only
        /// packed argument.
        /// </summary>
        public void GetRecLinesToPaperCutAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecLinesToPaperCutDelegate == null)) {
                this.onBeginGetRecLinesToPaperCutDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecLinesToPaperCut);
            }
            if ((this.onEndGetRecLinesToPaperCutDelegate == null)) {
                this.onEndGetRecLinesToPaperCutDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecLinesToPaperCut);
            }
            if ((this.onGetRecLinesToPaperCutCompletedDelegate == null)) {
                this.onGetRecLinesToPaperCutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecLinesToPaperCutCompleted);
            }
            base.InvokeAsync(this.onBeginGetRecLinesToPaperCutDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecLinesToPaperCutDelegate, this.onGetRecLinesToPaperCutCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Requests a RotationList from the service; unlike the other getters, the result is a
        /// reference type rather than a bool or int.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult POSPrinter.BeginGetRecBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRecBarCodeRotationList(ConsumerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RotationList POSPrinter.EndGetRecBarCodeRotationList(System.IAsyncResult result) {
            return base.Channel.EndGetRecBarCodeRotationList(result);
        }
        
        /// <summary>
        /// Reads slot 0 only, matching the one-element array packed in
        /// GetRecBarCodeRotationListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRecBarCodeRotationList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            return ((POSPrinter)(this)).BeginGetRecBarCodeRotationList(ConsumerID, callback, asyncState);
        }
        
        /// <summary>
        /// RotationList is a reference type, so the array holds the very instance the End call
        /// returned; if that call returns null, the handler receives a null element rather than an
        /// empty list.
        /// </summary>
        private object[] OnEndGetRecBarCodeRotationList(System.IAsyncResult result) {
            RotationList retVal = ((POSPrinter)(this)).EndGetRecBarCodeRotationList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes the results array, whose index 0 is the RotationList, to
        /// GetRecBarCodeRotationListCompletedEventArgs; with no handler attached, the list is
        /// dropped.
        /// </summary>
        private void OnGetRecBarCodeRotationListCompleted(object state) {
            if ((this.GetRecBarCodeRotationListCompleted != null)) {
                System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRecBarCodeRotationListCompleted(this, new GetRecBarCodeRotationListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void GetRecBarCodeRotationListAsync(string ConsumerID) {
            this.GetRecBarCodeRotationListAsync(ConsumerID, null);
        }
        
        /// <summary>
        /// Same lazy, per-instance delegate setup used by every operation here; it must pack
        /// ConsumerID at index 0 for OnBeginGetRecBarCodeRotationList.
        /// </summary>
        public void GetRecBarCodeRotationListAsync(string ConsumerID, object userState) {
            if ((this.onBeginGetRecBarCodeRotationListDelegate == null)) {
                this.onBeginGetRecBarCodeRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginGetRecBarCodeRotationList);
            }
            if ((this.onEndGetRecBarCodeRotationListDelegate == null)) {
                this.onEndGetRecBarCodeRotationListDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndGetRecBarCodeRotationList);
            }
            if ((this.onGetRecBarCodeRotationListCompletedDelegate == null)) {
                this.onGetRecBarCodeRotationListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRecBarCodeRotationListCompleted);
            }
            // Returns at once; the RotationList arrives later through
            // GetRecBarCodeRotationListCompleted, posted through the operation created for
            // userState.
            base.InvokeAsync(this.onBeginGetRecBarCodeRotationListDelegate, new object[] {
                        ConsumerID}, this.onEndGetRecBarCodeRotationListDelegate, this.onGetRecBarCodeRotationListCompletedDelegate, userState);
        }
    }
}
