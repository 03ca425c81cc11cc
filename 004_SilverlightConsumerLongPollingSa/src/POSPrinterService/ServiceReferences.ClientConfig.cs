#pragma warning disable 1591

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        /// <summary>
        /// Explicit interface implementation, so BeginPrintMemoryBitmap can be called only through
        /// a POSPrinter-typed reference, and EditorBrowsable(Advanced) keeps it out of default
        /// IntelliSense lists. It forwards all six operation arguments, plus callback and state,
        /// unchanged to the channel. The channel sends the request and returns the IAsyncResult
        /// that EndPrintMemoryBitmap must later receive.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginPrintMemoryBitmap(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, byte[] Data, Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintMemoryBitmap(ConsumerID, Station, Data, Type, Width, Alignment, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult returned by BeginPrintMemoryBitmap. Under the Begin/End
        /// async pattern it completes the call and throws any error the call produced. Nothing is
        /// returned because the operation is void.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndPrintMemoryBitmap(System.IAsyncResult result) {
            base.Channel.EndPrintMemoryBitmap(result);
        }
        
        /// <summary>
        /// Unpacks, by position, the array built in PrintMemoryBitmapAsync: 0 ConsumerID, 1
        /// Station, 2 Data, 3 Type, 4 Width, 5 Alignment. For example, PrintMemoryBitmapAsync(id,
        /// s, bytes, t, 200, 1) gives inValues[4] = 200, read back as Width 200, and inValues[5] =
        /// 1, read back as Alignment 1.
        /// </summary>
        private System.IAsyncResult OnBeginPrintMemoryBitmap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            byte[] Data = ((byte[])(inValues[2]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType)(inValues[3]));
            // The int casts are unboxing casts, so a slot boxed as any type other than int, even
            // long, throws InvalidCastException here.
            int Width = ((int)(inValues[4]));
            int Alignment = ((int)(inValues[5]));
            // The cast to the interface is required because BeginPrintMemoryBitmap is implemented
            // explicitly and cannot be called on the class type directly.
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginPrintMemoryBitmap(ConsumerID, Station, Data, Type, Width, Alignment, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this when the call finishes. Returning null leaves e.Results null,
        /// which is why the completion handler builds a plain AsyncCompletedEventArgs that carries
        /// no result.
        /// </summary>
        private object[] OnEndPrintMemoryBitmap(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndPrintMemoryBitmap(result);
            return null;
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts through the synchronization
        /// context captured when the call started, so a call begun on the UI thread raises its
        /// event back on that thread. state is the InvokeAsyncCompletedEventArgs holding Error,
        /// Cancelled and the caller's UserState.
        /// </summary>
        private void OnPrintMemoryBitmapCompleted(object state) {
            // With no handler attached, the outcome of the call, including any Error, is not
            // reported anywhere.
            if ((this.PrintMemoryBitmapCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PrintMemoryBitmapCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState, so handlers cannot tell overlapping
        /// calls of this operation apart by UserState.
        /// </summary>
        public void PrintMemoryBitmapAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, byte[] Data, Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type, int Width, int Alignment) {
            this.PrintMemoryBitmapAsync(ConsumerID, Station, Data, Type, Width, Alignment, null);
        }
        
        public void PrintMemoryBitmapAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, byte[] Data, Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type, int Width, int Alignment, object userState) {
            // The three delegates are created only on the first call and cached in fields. Later
            // calls reuse the same instances instead of allocating new ones each time.
            if ((this.onBeginPrintMemoryBitmapDelegate == null)) {
                this.onBeginPrintMemoryBitmapDelegate = new BeginOperationDelegate(this.OnBeginPrintMemoryBitmap);
            }
            if ((this.onEndPrintMemoryBitmapDelegate == null)) {
                this.onEndPrintMemoryBitmapDelegate = new EndOperationDelegate(this.OnEndPrintMemoryBitmap);
            }
            if ((this.onPrintMemoryBitmapCompletedDelegate == null)) {
                this.onPrintMemoryBitmapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintMemoryBitmapCompleted);
            }
            // The element order here must match the indexes read in OnBeginPrintMemoryBitmap.
            // Reordering only one side either swaps values silently or fails an unboxing cast.
            // InvokeAsync returns at once, and the outcome arrives later through
            // PrintMemoryBitmapCompleted.
            base.InvokeAsync(this.onBeginPrintMemoryBitmapDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data,
                        Type,
                        Width,
                        Alignment}, this.onEndPrintMemoryBitmapDelegate, this.onPrintMemoryBitmapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards ConsumerID, Station and the Data string to the channel unchanged. Like the
        /// other Begin methods here, it is an explicit interface member hidden from default
        /// IntelliSense.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginPrintNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintNormal(ConsumerID, Station, Data, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndPrintNormal(System.IAsyncResult result) {
            base.Channel.EndPrintNormal(result);
        }
        
        /// <summary>
        /// Reads index 0 as ConsumerID, 1 as Station and 2 as Data, in the order PrintNormalAsync
        /// packs them. A null string slot passes through as null, and a slot holding a non-string
        /// throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginPrintNormal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            string Data = ((string)(inValues[2]));
            // Goes through the interface cast because BeginPrintNormal exists only as an explicit
            // implementation.
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginPrintNormal(ConsumerID, Station, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation, so there is nothing to pack, and e.Results stays null for
        /// OnPrintNormalCompleted.
        /// </summary>
        private object[] OnEndPrintNormal(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndPrintNormal(result);
            return null;
        }
        
        /// <summary>
        /// Raised from the posted callback. The userState given to PrintNormalAsync comes back
        /// unchanged as e.UserState, so a caller can match the event to its request.
        /// </summary>
        private void OnPrintNormalCompleted(object state) {
            if ((this.PrintNormalCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PrintNormalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState, so PrintNormalCompleted handlers see UserState as null.
        /// </summary>
        public void PrintNormalAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data) {
            this.PrintNormalAsync(ConsumerID, Station, Data, null);
        }
        
        public void PrintNormalAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, object userState) {
            // Caches the begin, end and completion delegates on first use, the same way as every
            // other operation in this class.
            if ((this.onBeginPrintNormalDelegate == null)) {
                this.onBeginPrintNormalDelegate = new BeginOperationDelegate(this.OnBeginPrintNormal);
            }
            if ((this.onEndPrintNormalDelegate == null)) {
                this.onEndPrintNormalDelegate = new EndOperationDelegate(this.OnEndPrintNormal);
            }
            if ((this.onPrintNormalCompletedDelegate == null)) {
                this.onPrintNormalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintNormalCompleted);
            }
            // Example: PrintNormalAsync(id, station, "Total", tag) sends inValues {id, station,
            // "Total"} and tag as userState, and tag later appears as UserState on
            // PrintNormalCompleted.
            base.InvokeAsync(this.onBeginPrintNormalDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data}, this.onEndPrintNormalDelegate, this.onPrintNormalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends two separate strings, Data1 and Data2, in one request for the given station. They
        /// are forwarded in that order.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginPrintTwoNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data1, string Data2, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrintTwoNormal(ConsumerID, Station, Data1, Data2, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndPrintTwoNormal(System.IAsyncResult result) {
            base.Channel.EndPrintTwoNormal(result);
        }
        
        /// <summary>
        /// Data1 sits at index 2 and Data2 at index 3. Both are strings, so swapping them in
        /// PrintTwoNormalAsync would swap them on the wire with no error at all.
        /// </summary>
        private System.IAsyncResult OnBeginPrintTwoNormal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            string Data1 = ((string)(inValues[2]));
            string Data2 = ((string)(inValues[3]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginPrintTwoNormal(ConsumerID, Station, Data1, Data2, callback, asyncState);
        }
        
        /// <summary>
        /// Void result; only the error or cancellation state reaches the completed handler.
        /// </summary>
        private object[] OnEndPrintTwoNormal(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndPrintTwoNormal(result);
            return null;
        }
        
        /// <summary>
        /// Wraps Error, Cancelled and UserState into a plain AsyncCompletedEventArgs before raising
        /// PrintTwoNormalCompleted.
        /// </summary>
        private void OnPrintTwoNormalCompleted(object state) {
            if ((this.PrintTwoNormalCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.PrintTwoNormalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the five-argument overload.
        /// </summary>
        public void PrintTwoNormalAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data1, string Data2) {
            this.PrintTwoNormalAsync(ConsumerID, Station, Data1, Data2, null);
        }
        
        public void PrintTwoNormalAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data1, string Data2, object userState) {
            if ((this.onBeginPrintTwoNormalDelegate == null)) {
                this.onBeginPrintTwoNormalDelegate = new BeginOperationDelegate(this.OnBeginPrintTwoNormal);
            }
            if ((this.onEndPrintTwoNormalDelegate == null)) {
                this.onEndPrintTwoNormalDelegate = new EndOperationDelegate(this.OnEndPrintTwoNormal);
            }
            if ((this.onPrintTwoNormalCompletedDelegate == null)) {
                this.onPrintTwoNormalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrintTwoNormalCompleted);
            }
            // The four values must stay in the order ConsumerID, Station, Data1, Data2 to match
            // OnBeginPrintTwoNormal.
            base.InvokeAsync(this.onBeginPrintTwoNormalDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data1,
                        Data2}, this.onEndPrintTwoNormalDelegate, this.onPrintTwoNormalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards Rotation as a plain int. No range or value check happens on this side, so any
        /// int passed in reaches the service.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginRotatePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, int Rotation, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRotatePrint(ConsumerID, Station, Rotation, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndRotatePrint(System.IAsyncResult result) {
            base.Channel.EndRotatePrint(result);
        }
        
        private System.IAsyncResult OnBeginRotatePrint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            // RotatePrintAsync boxes an int at index 2, so this unboxing cast matches the packed
            // value.
            int Rotation = ((int)(inValues[2]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginRotatePrint(ConsumerID, Station, Rotation, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation; returning null means no result is attached to the completion.
        /// </summary>
        private object[] OnEndRotatePrint(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndRotatePrint(result);
            return null;
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are reported, because RotatePrint returns nothing.
        /// </summary>
        private void OnRotatePrintCompleted(object state) {
            if ((this.RotatePrintCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.RotatePrintCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the overload that takes one.
        /// </summary>
        public void RotatePrintAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, int Rotation) {
            this.RotatePrintAsync(ConsumerID, Station, Rotation, null);
        }
        
        public void RotatePrintAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, int Rotation, object userState) {
            if ((this.onBeginRotatePrintDelegate == null)) {
                this.onBeginRotatePrintDelegate = new BeginOperationDelegate(this.OnBeginRotatePrint);
            }
            if ((this.onEndRotatePrintDelegate == null)) {
                this.onEndRotatePrintDelegate = new EndOperationDelegate(this.OnEndRotatePrint);
            }
            if ((this.onRotatePrintCompletedDelegate == null)) {
                this.onRotatePrintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRotatePrintCompleted);
            }
            // Packs ConsumerID, Station and Rotation at indexes 0, 1 and 2 for OnBeginRotatePrint.
            base.InvokeAsync(this.onBeginRotatePrintDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Rotation}, this.onEndRotatePrintDelegate, this.onRotatePrintCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the print operations, BitmapNumber comes before Station in this parameter list,
        /// and the packed argument array follows the same order.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetBitmap(string ConsumerID, int BitmapNumber, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetBitmap(ConsumerID, BitmapNumber, Station, FileName, Width, Alignment, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetBitmap(System.IAsyncResult result) {
            base.Channel.EndSetBitmap(result);
        }
        
        /// <summary>
        /// Index map: 0 ConsumerID, 1 BitmapNumber, 2 Station, 3 FileName, 4 Width, 5 Alignment.
        /// Example: SetBitmapAsync(id, 1, s, "a.bmp", 300, 0) unpacks BitmapNumber 1, FileName
        /// "a.bmp", Width 300 and Alignment 0.
        /// </summary>
        private System.IAsyncResult OnBeginSetBitmap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            int BitmapNumber = ((int)(inValues[1]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[2]));
            // FileName travels only as a string. The client never opens or reads the file it
            // names.
            string FileName = ((string)(inValues[3]));
            int Width = ((int)(inValues[4]));
            int Alignment = ((int)(inValues[5]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetBitmap(ConsumerID, BitmapNumber, Station, FileName, Width, Alignment, callback, asyncState);
        }
        
        /// <summary>
        /// No return value, so the completion carries only error, cancellation and user state.
        /// </summary>
        private object[] OnEndSetBitmap(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetBitmap(result);
            return null;
        }
        
        /// <summary>
        /// Raises SetBitmapCompleted on the captured context, if any handler is attached.
        /// </summary>
        private void OnSetBitmapCompleted(object state) {
            if ((this.SetBitmapCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetBitmapCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the seven-argument overload.
        /// </summary>
        public void SetBitmapAsync(string ConsumerID, int BitmapNumber, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment) {
            this.SetBitmapAsync(ConsumerID, BitmapNumber, Station, FileName, Width, Alignment, null);
        }
        
        public void SetBitmapAsync(string ConsumerID, int BitmapNumber, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, object userState) {
            if ((this.onBeginSetBitmapDelegate == null)) {
                this.onBeginSetBitmapDelegate = new BeginOperationDelegate(this.OnBeginSetBitmap);
            }
            if ((this.onEndSetBitmapDelegate == null)) {
                this.onEndSetBitmapDelegate = new EndOperationDelegate(this.OnEndSetBitmap);
            }
            if ((this.onSetBitmapCompletedDelegate == null)) {
                this.onSetBitmapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetBitmapCompleted);
            }
            // Index 1 is BitmapNumber and index 2 is Station here, the reverse of the neighbouring
            // operations, so copying another operation's packing order would break the unboxing
            // casts.
            base.InvokeAsync(this.onBeginSetBitmapDelegate, new object[] {
                        ConsumerID,
                        BitmapNumber,
                        Station,
                        FileName,
                        Width,
                        Alignment}, this.onEndSetBitmapDelegate, this.onSetBitmapCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a PrinterLogoLocation instead of a station. Location and Data are forwarded as
        /// given.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginSetLogo(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location, string Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetLogo(ConsumerID, Location, Data, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndSetLogo(System.IAsyncResult result) {
            base.Channel.EndSetLogo(result);
        }
        
        /// <summary>
        /// Location is unboxed from index 1 as the enum type, and Data is read from index 2.
        /// </summary>
        private System.IAsyncResult OnBeginSetLogo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation)(inValues[1]));
            string Data = ((string)(inValues[2]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginSetLogo(ConsumerID, Location, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation; e.Results stays null.
        /// </summary>
        private object[] OnEndSetLogo(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndSetLogo(result);
            return null;
        }
        
        /// <summary>
        /// Same completion shape as the other void operations: error, cancellation and user state
        /// only.
        /// </summary>
        private void OnSetLogoCompleted(object state) {
            if ((this.SetLogoCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.SetLogoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the four-argument overload.
        /// </summary>
        public void SetLogoAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location, string Data) {
            this.SetLogoAsync(ConsumerID, Location, Data, null);
        }
        
        public void SetLogoAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location, string Data, object userState) {
            if ((this.onBeginSetLogoDelegate == null)) {
                this.onBeginSetLogoDelegate = new BeginOperationDelegate(this.OnBeginSetLogo);
            }
            if ((this.onEndSetLogoDelegate == null)) {
                this.onEndSetLogoDelegate = new EndOperationDelegate(this.OnEndSetLogo);
            }
            if ((this.onSetLogoCompletedDelegate == null)) {
                this.onSetLogoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetLogoCompleted);
            }
            // Packs ConsumerID, Location and Data in the order OnBeginSetLogo reads them.
            base.InvokeAsync(this.onBeginSetLogoDelegate, new object[] {
                        ConsumerID,
                        Location,
                        Data}, this.onEndSetLogoDelegate, this.onSetLogoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Station and Control are both enum values passed straight through to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginTransactionPrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTransactionPrint(ConsumerID, Station, Control, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndTransactionPrint(System.IAsyncResult result) {
            base.Channel.EndTransactionPrint(result);
        }
        
        /// <summary>
        /// Reads Station from index 1 and Control from index 2. Each is an unboxing cast to its own
        /// enum type, so the two slots cannot be swapped.
        /// </summary>
        private System.IAsyncResult OnBeginTransactionPrint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl)(inValues[2]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginTransactionPrint(ConsumerID, Station, Control, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the transaction-print call; any error from it reaches the handler as e.Error.
        /// </summary>
        private object[] OnEndTransactionPrint(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndTransactionPrint(result);
            return null;
        }
        
        /// <summary>
        /// Raises TransactionPrintCompleted with no result payload.
        /// </summary>
        private void OnTransactionPrintCompleted(object state) {
            if ((this.TransactionPrintCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.TransactionPrintCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the four-argument overload.
        /// </summary>
        public void TransactionPrintAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control) {
            this.TransactionPrintAsync(ConsumerID, Station, Control, null);
        }
        
        public void TransactionPrintAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control, object userState) {
            if ((this.onBeginTransactionPrintDelegate == null)) {
                this.onBeginTransactionPrintDelegate = new BeginOperationDelegate(this.OnBeginTransactionPrint);
            }
            if ((this.onEndTransactionPrintDelegate == null)) {
                this.onEndTransactionPrintDelegate = new EndOperationDelegate(this.OnEndTransactionPrint);
            }
            if ((this.onTransactionPrintCompletedDelegate == null)) {
                this.onTransactionPrintCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTransactionPrintCompleted);
            }
            // Array order ConsumerID, Station, Control matches the indexes used in
            // OnBeginTransactionPrint.
            base.InvokeAsync(this.onBeginTransactionPrintDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Control}, this.onEndTransactionPrintDelegate, this.onTransactionPrintCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards ConsumerID, Station and the Data string unchanged. The End half returns
        /// nothing, so only success or an error is reported back.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginValidateData(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateData(ConsumerID, Station, Data, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndValidateData(System.IAsyncResult result) {
            base.Channel.EndValidateData(result);
        }
        
        /// <summary>
        /// Same layout as PrintNormal: 0 ConsumerID, 1 Station, 2 Data.
        /// </summary>
        private System.IAsyncResult OnBeginValidateData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(inValues[1]));
            string Data = ((string)(inValues[2]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginValidateData(ConsumerID, Station, Data, callback, asyncState);
        }
        
        /// <summary>
        /// Void operation; the outcome is carried only by e.Error and e.Cancelled.
        /// </summary>
        private object[] OnEndValidateData(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndValidateData(result);
            return null;
        }
        
        /// <summary>
        /// A failed call shows up as a non-null Error in ValidateDataCompleted, since
        /// EndValidateData returns no value.
        /// </summary>
        private void OnValidateDataCompleted(object state) {
            if ((this.ValidateDataCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the four-argument overload.
        /// </summary>
        public void ValidateDataAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data) {
            this.ValidateDataAsync(ConsumerID, Station, Data, null);
        }
        
        public void ValidateDataAsync(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, object userState) {
            if ((this.onBeginValidateDataDelegate == null)) {
                this.onBeginValidateDataDelegate = new BeginOperationDelegate(this.OnBeginValidateData);
            }
            if ((this.onEndValidateDataDelegate == null)) {
                this.onEndValidateDataDelegate = new EndOperationDelegate(this.OnEndValidateData);
            }
            if ((this.onValidateDataCompletedDelegate == null)) {
                this.onValidateDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateDataCompleted);
            }
            // Packs the three values in the order OnBeginValidateData unpacks them.
            base.InvokeAsync(this.onBeginValidateDataDelegate, new object[] {
                        ConsumerID,
                        Station,
                        Data}, this.onEndValidateDataDelegate, this.onValidateDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no operation arguments, only the callback and state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWSPOSVersion(callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, this End returns the UposVersion from the reply.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGetWSPOSVersion(System.IAsyncResult result) {
            return base.Channel.EndGetWSPOSVersion(result);
        }
        
        /// <summary>
        /// inValues is not read here. GetWSPOSVersionAsync passes null for it, which causes no
        /// error because nothing indexes into it.
        /// </summary>
        private System.IAsyncResult OnBeginGetWSPOSVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGetWSPOSVersion(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the UposVersion in a one-element array. InvokeAsync passes this array to the
        /// completion callback as e.Results, where index 0 holds the version.
        /// </summary>
        private object[] OnEndGetWSPOSVersion(System.IAsyncResult result) {
            Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGetWSPOSVersion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the void operations, it hands e.Results to GetWSPOSVersionCompletedEventArgs, so
        /// the version travels together with Error, Cancelled and UserState.
        /// </summary>
        private void OnGetWSPOSVersionCompleted(object state) {
            if ((this.GetWSPOSVersionCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWSPOSVersionCompleted(this, new GetWSPOSVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the one-argument overload.
        /// </summary>
        public void GetWSPOSVersionAsync() {
            this.GetWSPOSVersionAsync(null);
        }
        
        public void GetWSPOSVersionAsync(object userState) {
            // Delegates are cached on first use, as for every other operation.
            if ((this.onBeginGetWSPOSVersionDelegate == null)) {
                this.onBeginGetWSPOSVersionDelegate = new BeginOperationDelegate(this.OnBeginGetWSPOSVersion);
            }
            if ((this.onEndGetWSPOSVersionDelegate == null)) {
                this.onEndGetWSPOSVersionDelegate = new EndOperationDelegate(this.OnEndGetWSPOSVersion);
            }
            if ((this.onGetWSPOSVersionCompletedDelegate == null)) {
                this.onGetWSPOSVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWSPOSVersionCompleted);
            }
            // Passes null as inValues because the operation has no arguments to pack.
            base.InvokeAsync(this.onBeginGetWSPOSVersionDelegate, null, this.onEndGetWSPOSVersionDelegate, this.onGetWSPOSVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like GetWSPOSVersion, this takes no operation arguments; its End half returns a string.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateConsumerID(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        string Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndGenerateConsumerID(System.IAsyncResult result) {
            // Returns the string from the reply, which OnEndGenerateConsumerID then packs for the
            // completion event.
            return base.Channel.EndGenerateConsumerID(result);
        }
        
        /// <summary>
        /// Ignores inValues, which GenerateConsumerIDAsync passes as null.
        /// </summary>
        private System.IAsyncResult OnBeginGenerateConsumerID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginGenerateConsumerID(callback, asyncState);
        }
        
        /// <summary>
        /// One-element array with the returned string at index 0, delivered to the handler as
        /// e.Results.
        /// </summary>
        private object[] OnEndGenerateConsumerID(System.IAsyncResult result) {
            string retVal = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndGenerateConsumerID(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GenerateConsumerIDCompletedEventArgs from e.Results so the string reaches
        /// GenerateConsumerIDCompleted handlers.
        /// </summary>
        private void OnGenerateConsumerIDCompleted(object state) {
            if ((this.GenerateConsumerIDCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateConsumerIDCompleted(this, new GenerateConsumerIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null userState to the one-argument overload.
        /// </summary>
        public void GenerateConsumerIDAsync() {
            this.GenerateConsumerIDAsync(null);
        }
        
        public void GenerateConsumerIDAsync(object userState) {
            if ((this.onBeginGenerateConsumerIDDelegate == null)) {
                this.onBeginGenerateConsumerIDDelegate = new BeginOperationDelegate(this.OnBeginGenerateConsumerID);
            }
            if ((this.onEndGenerateConsumerIDDelegate == null)) {
                this.onEndGenerateConsumerIDDelegate = new EndOperationDelegate(this.OnEndGenerateConsumerID);
            }
            if ((this.onGenerateConsumerIDCompletedDelegate == null)) {
                this.onGenerateConsumerIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateConsumerIDCompleted);
            }
            // Passes null as inValues; only the delegates and userState matter for this call.
            base.InvokeAsync(this.onBeginGenerateConsumerIDDelegate, null, this.onEndGenerateConsumerIDDelegate, this.onGenerateConsumerIDCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards ConsumerID and EndpointAddress, both plain strings, to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOpenSession(ConsumerID, EndpointAddress, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter.EndOpenSession(System.IAsyncResult result) {
            base.Channel.EndOpenSession(result);
        }
        
        /// <summary>
        /// Index 0 is ConsumerID and index 1 is EndpointAddress. Both are string casts, so swapping
        /// them in the packing would go unnoticed at this point.
        /// </summary>
        private System.IAsyncResult OnBeginOpenSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ConsumerID = ((string)(inValues[0]));
            string EndpointAddress = ((string)(inValues[1]));
            return ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).BeginOpenSession(ConsumerID, EndpointAddress, callback, asyncState);
        }
        
        /// <summary>
        /// Void result; the completion reports only error, cancellation and user state.
        /// </summary>
        private object[] OnEndOpenSession(System.IAsyncResult result) {
            ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter)(this)).EndOpenSession(result);
            return null;
        }
        
        /// <summary>
        /// Raises OpenSessionCompleted on the captured synchronization context when a handler is
        /// attached.
        /// </summary>
        private void OnOpenSessionCompleted(object state) {
            if ((this.OpenSessionCompleted != null)) {
                System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as the user state to the overload that also takes userState.
        /// </summary>
        public void OpenSessionAsync(string ConsumerID, string EndpointAddress) {
            this.OpenSessionAsync(ConsumerID, EndpointAddress, null);
        }
    }
}

#pragma warning restore 1591
