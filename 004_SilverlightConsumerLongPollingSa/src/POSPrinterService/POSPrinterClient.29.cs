/*
 * Connects a caller to a remote POS printer service through asynchronous calls. CloseAsync starts
 * closing the client and reports completion through delegates it creates once and reuses.
 * CreateChannel hands ClientBase the nested channel class, which routes every service operation.
 * Each operation is a Begin/End pair: the Begin method packs its inputs into an object array in
 * parameter order and passes it to ChannelBase.BeginInvoke with the operation's name, and the End
 * method takes that same IAsyncResult, calls EndInvoke with an empty array and casts any returned
 * object to the declared result type. A caller must call Begin first and then End with the result
 * it got, once for each call.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        
        /// <summary>
        /// Starts closing the client without blocking. Completion is reported later through the
        /// completed delegate, together with the caller's userState. A caller that must know when
        /// the client is closed has to wait for that completion, not for this method to return.
        /// </summary>
        public void CloseAsync(object userState) {
            // Each of the three delegates is created only on the first call and reused after that,
            // so repeated CloseAsync calls allocate no new delegates. The null test alone decides
            // whether a delegate is created.
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<POSPrinter>.BeginOperationDelegate(this.OnBeginClose);
            }
            // The end delegate pairs with OnBeginClose. InvokeAsync runs the begin step first and
            // runs this end step with the IAsyncResult it produced once the close finishes.
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<POSPrinter>.EndOperationDelegate(this.OnEndClose);
            }
            // InvokeAsync needs a SendOrPostCallback to post completion back to the caller's
            // context. That is why OnCloseCompleted is wrapped here rather than called directly.
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // Close takes no inputs, so the argument slot is null. userState passes through
            // unchanged so the completion handler can tell concurrent close requests apart.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this when it needs a channel. Returning the nested class sends every
        /// POSPrinter call through the Begin/End methods below, and each of those methods is bound
        /// to this client.
        /// </summary>
        protected override POSPrinter CreateChannel() {
            return new POSPrinterClientChannel(this);
        }
        
        private partial class POSPrinterClientChannel : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>.ChannelBase<POSPrinter>, POSPrinter {
            /// <summary>
            /// Passing the client to ChannelBase gives the channel that client's endpoint and
            /// binding. The body adds nothing, so all channel state lives in the base class.
            /// </summary>
            public POSPrinterClientChannel(System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Starts PrintImmediate and returns at once. The caller must later pass the returned
            /// IAsyncResult to EndPrintImmediate to see that the call completed or to catch its
            /// fault.
            /// </summary>
            public System.IAsyncResult BeginPrintImmediate(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
                // The array length equals the operation's input count, three here. Each slot maps
                // to a parameter by position, so reordering these assignments would send
                // ConsumerID, Station and Data to the wrong parts of the request.
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                // Station is an enum, so storing it in the object array boxes it. The channel
                // serializes the value from that box.
                _args[1] = Station;
                _args[2] = Data;
                // The name string must match the contract's operation name exactly. A misspelling
                // compiles but fails when the call is invoked.
                System.IAsyncResult _result = base.BeginInvoke("PrintImmediate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// If the reply for this result has not arrived yet, this waits for it. Any service
            /// fault surfaces here as an exception, not in BeginPrintImmediate.
            /// </summary>
            public void EndPrintImmediate(System.IAsyncResult result) {
                // The array would receive out or ref values, and PrintImmediate has none. Every
                // End method in this channel passes an empty array for the same reason.
                object[] _args = new object[0];
                // Nothing is returned because the operation is void, so only normal completion or
                // an exception tells the caller the outcome.
                base.EndInvoke("PrintImmediate", _args, result);
            }
            
            /// <summary>
            /// Six inputs, with the byte array Data at index 2 and Type at index 3. For example, a
            /// three-byte bitmap with Width 200 and Alignment 1 goes out as ConsumerID, Station,
            /// the bytes, Type, 200, 1.
            /// </summary>
            public System.IAsyncResult BeginPrintMemoryBitmap(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, byte[] Data, Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Data;
                _args[3] = Type;
                // Width and Alignment are ints boxed into the array. No range check happens here,
                // so any int value reaches the service.
                _args[4] = Width;
                _args[5] = Alignment;
                System.IAsyncResult _result = base.BeginInvoke("PrintMemoryBitmap", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes a memory bitmap print. Pass only the IAsyncResult returned by
            /// BeginPrintMemoryBitmap, because each End method finishes the call started by its own
            /// Begin.
            /// </summary>
            public void EndPrintMemoryBitmap(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PrintMemoryBitmap", _args, result);
            }
            
            /// <summary>
            /// Same three-slot layout as PrintImmediate. Only the operation name differs, so that
            /// name alone decides which service operation handles the call.
            /// </summary>
            public System.IAsyncResult BeginPrintNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Data;
                System.IAsyncResult _result = base.BeginInvoke("PrintNormal", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPrintNormal(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PrintNormal", _args, result);
            }
            
            /// <summary>
            /// Four slots: Data1 at index 2 and Data2 at index 3, each sent as its own string input
            /// of the request.
            /// </summary>
            public System.IAsyncResult BeginPrintTwoNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data1, string Data2, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Data1;
                _args[3] = Data2;
                System.IAsyncResult _result = base.BeginInvoke("PrintTwoNormal", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPrintTwoNormal(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PrintTwoNormal", _args, result);
            }
            
            /// <summary>
            /// Rotation is a plain int, not an enum, so whatever number is passed is boxed and sent
            /// without any check.
            /// </summary>
            public System.IAsyncResult BeginRotatePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, int Rotation, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Rotation;
                System.IAsyncResult _result = base.BeginInvoke("RotatePrint", _args, callback, asyncState);
                return _result;
            }
            
            public void EndRotatePrint(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RotatePrint", _args, result);
            }
            
            /// <summary>
            /// BitmapNumber comes before Station here, at index 1, whereas PrintBitmap puts Station
            /// right after ConsumerID. Slot order follows each method's own parameter list, so
            /// callers must not assume a shared layout across operations.
            /// </summary>
            public System.IAsyncResult BeginSetBitmap(string ConsumerID, int BitmapNumber, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ConsumerID;
                _args[1] = BitmapNumber;
                _args[2] = Station;
                _args[3] = FileName;
                _args[4] = Width;
                _args[5] = Alignment;
                System.IAsyncResult _result = base.BeginInvoke("SetBitmap", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes SetBitmap. Its void result means success shows only as a return without an
            /// exception.
            /// </summary>
            public void EndSetBitmap(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetBitmap", _args, result);
            }
            
            /// <summary>
            /// Location fills index 1, the slot that Station holds in the print calls. Data follows
            /// at index 2.
            /// </summary>
            public System.IAsyncResult BeginSetLogo(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location, string Data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                _args[1] = Location;
                _args[2] = Data;
                System.IAsyncResult _result = base.BeginInvoke("SetLogo", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetLogo(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetLogo", _args, result);
            }
            
            /// <summary>
            /// Control is an enum at index 2. This channel only forwards it, so the order in which
            /// transaction calls are made is up to the caller.
            /// </summary>
            public System.IAsyncResult BeginTransactionPrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Control;
                System.IAsyncResult _result = base.BeginInvoke("TransactionPrint", _args, callback, asyncState);
                return _result;
            }
            
            public void EndTransactionPrint(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("TransactionPrint", _args, result);
            }
            
            /// <summary>
            /// Same ConsumerID, Station, Data layout as PrintNormal, sent under the ValidateData
            /// name.
            /// </summary>
            public System.IAsyncResult BeginValidateData(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Data;
                System.IAsyncResult _result = base.BeginInvoke("ValidateData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns nothing, so the result of validation is visible only as normal completion or
            /// as an exception thrown here.
            /// </summary>
            public void EndValidateData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ValidateData", _args, result);
            }
            
            /// <summary>
            /// Takes no ConsumerID, so the argument array is empty. BeginInvoke still requires an
            /// array, even a zero-length one.
            /// </summary>
            public System.IAsyncResult BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetWSPOSVersion", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion EndGetWSPOSVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                // EndInvoke returns object. The cast to UposVersion gives null if the reply
                // carried no value, and throws InvalidCastException if the reply holds an object
                // of another type.
                Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion)(base.EndInvoke("GetWSPOSVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Needs no inputs, like GetWSPOSVersion, so this call does not depend on any earlier
            /// call on this channel.
            /// </summary>
            public System.IAsyncResult BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GenerateConsumerID", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGenerateConsumerID(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast to string yields null when the reply has no value, so check the result
                // before passing it on as a ConsumerID.
                string _result = ((string)(base.EndInvoke("GenerateConsumerID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends two strings, ConsumerID at index 0 and EndpointAddress at index 1. The address
            /// is forwarded unchanged, with no format check here.
            /// </summary>
            public System.IAsyncResult BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = EndpointAddress;
                System.IAsyncResult _result = base.BeginInvoke("OpenSession", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes OpenSession. A failure to open surfaces only as an exception from this
            /// call.
            /// </summary>
            public void EndOpenSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("OpenSession", _args, result);
            }
            
            /// <summary>
            /// Single-input call with a one-slot array. A null ConsumerID is stored and sent as is.
            /// </summary>
            public System.IAsyncResult BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("CloseSession", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCloseSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CloseSession", _args, result);
            }
            
            /// <summary>
            /// One-slot request. The timeout value comes back only through
            /// EndGetProviderSessionTimeout.
            /// </summary>
            public System.IAsyncResult BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetProviderSessionTimeout", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The (int) cast unboxes, so the returned object must be a boxed int. A null result
            /// throws NullReferenceException here rather than giving 0.
            /// </summary>
            public int EndGetProviderSessionTimeout(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetProviderSessionTimeout", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot call like CloseSession. Completion, or any fault, is observed only through
            /// EndKeepAlive.
            /// </summary>
            public System.IAsyncResult BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("KeepAlive", _args, callback, asyncState);
                return _result;
            }
            
            public void EndKeepAlive(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("KeepAlive", _args, result);
            }
            
            /// <summary>
            /// Sends only ConsumerID. The device is named by nothing else in this request.
            /// </summary>
            public System.IAsyncResult BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("OpenDevice", _args, callback, asyncState);
                return _result;
            }
            
            public void EndOpenDevice(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("OpenDevice", _args, result);
            }
            
            /// <summary>
            /// Mirrors BeginOpenDevice with the CloseDevice operation name and the same one-slot
            /// array.
            /// </summary>
            public System.IAsyncResult BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("CloseDevice", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCloseDevice(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CloseDevice", _args, result);
            }
            
            /// <summary>
            /// Returns at once even if the service holds the request open. The event is available
            /// only when the reply arrives, and it is read in EndPollForUPOSEvent.
            /// </summary>
            public System.IAsyncResult BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("PollForUPOSEvent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast yields null if no event object came back, so callers must check for null
            /// before reading the event.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEvent EndPollForUPOSEvent(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEvent _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEvent)(base.EndInvoke("PollForUPOSEvent", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// EventResponse, a reference object, sits at index 1 and is serialized as part of the
            /// request. A null value is sent as null.
            /// </summary>
            public System.IAsyncResult BeginSetEventResponse(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEventResponse EventResponse, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = EventResponse;
                System.IAsyncResult _result = base.BeginInvoke("SetEventResponse", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetEventResponse(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetEventResponse", _args, result);
            }
            
            /// <summary>
            /// One-slot query. Its list result is read only in EndGetSlpBarCodeRotationList.
            /// </summary>
            public System.IAsyncResult BeginGetSlpBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpBarCodeRotationList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast to RotationList gives null for an empty reply, not an empty list.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetSlpBarCodeRotationList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList)(base.EndInvoke("GetSlpBarCodeRotationList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same one-slot query shape as GetSlpBarCodeRotationList, under a different operation
            /// name.
            /// </summary>
            public System.IAsyncResult BeginGetSlpBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpBitmapRotationList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Result is cast like the bar code list, so the same null case applies.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetSlpBitmapRotationList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList)(base.EndInvoke("GetSlpBitmapRotationList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query for a PrinterSide value.
            /// </summary>
            public System.IAsyncResult BeginGetSlpPrintSide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpPrintSide", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// PrinterSide is an enum, so the cast unboxes. A null reply throws here instead of
            /// yielding a default side.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide EndGetSlpPrintSide(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide)(base.EndInvoke("GetSlpPrintSide", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query. The state comes back as a PrinterCartridgeStates value.
            /// </summary>
            public System.IAsyncResult BeginGetSlpCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpCartridgeState", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxing cast, as with PrinterSide. A missing value throws rather than giving a
            /// default.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetSlpCartridgeState(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates)(base.EndInvoke("GetSlpCartridgeState", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot getter whose int result is unboxed in the matching End method.
            /// </summary>
            public System.IAsyncResult BeginGetSlpCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same int unboxing rule as EndGetProviderSessionTimeout: a null reply throws.
            /// </summary>
            public int EndGetSlpCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpCurrentCartridge", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Setter with two slots. The new int value goes at index 1 without a range check, so
            /// for example 2 is sent as a boxed 2.
            /// </summary>
            public System.IAsyncResult BeginSetSlpCurrentCartridge(string ConsumerID, int SlpCurrentCartridge, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = SlpCurrentCartridge;
                System.IAsyncResult _result = base.BeginInvoke("SetSlpCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetSlpCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetSlpCurrentCartridge", _args, result);
            }
            
            /// <summary>
            /// Timeout is an int at index 1 and is not validated here. For example, Timeout 1000 is
            /// sent as a boxed 1000.
            /// </summary>
            public System.IAsyncResult BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Timeout;
                System.IAsyncResult _result = base.BeginInvoke("Claim", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes Claim. The void return means only an exception reports that the claim
            /// failed.
            /// </summary>
            public void EndClaim(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Claim", _args, result);
            }
            
            /// <summary>
            /// Sends only ConsumerID, in a one-slot array.
            /// </summary>
            public System.IAsyncResult BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("Release", _args, callback, asyncState);
                return _result;
            }
            
            public void EndRelease(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Release", _args, result);
            }
            
            /// <summary>
            /// Level is an enum boxed at index 1.
            /// </summary>
            public System.IAsyncResult BeginCheckHealth(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.HealthCheckLevel Level, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Level;
                System.IAsyncResult _result = base.BeginInvoke("CheckHealth", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCheckHealth(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CheckHealth", _args, result);
            }
            
            /// <summary>
            /// One-slot call. Its completion is observed only in EndClearOutput.
            /// </summary>
            public System.IAsyncResult BeginClearOutput(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("ClearOutput", _args, callback, asyncState);
                return _result;
            }
            
            public void EndClearOutput(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ClearOutput", _args, result);
            }
            
            /// <summary>
            /// Four slots: Command and Data are ints, and Obj is stored as whatever runtime object
            /// was passed. The channel must be able to serialize that object's type, or the call
            /// fails.
            /// </summary>
            public System.IAsyncResult BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ConsumerID;
                _args[1] = Command;
                _args[2] = Data;
                _args[3] = Obj;
                System.IAsyncResult _result = base.BeginInvoke("DirectIO", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a DirectIOData built from the reply. The cast gives null if none came back.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData EndDirectIO(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData)(base.EndInvoke("DirectIO", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Two strings: ConsumerID, then FirmwareFileName. The file name is forwarded without
            /// any check.
            /// </summary>
            public System.IAsyncResult BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FirmwareFileName;
                System.IAsyncResult _result = base.BeginInvoke("CompareFirmwareVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast to CompareFirmwareResult unboxes if that type is a value type, or yields
            /// null if it is a reference type. Either way, the reply must be that exact type or the
            /// cast throws.
            /// </summary>
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.CompareFirmwareResult EndCompareFirmwareVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.CompareFirmwareResult _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.CompareFirmwareResult)(base.EndInvoke("CompareFirmwareVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// StatisticsBuffer is a reference object at index 1. This channel passes it on without
            /// reading it.
            /// </summary>
            public System.IAsyncResult BeginResetStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("ResetStatistics", _args, callback, asyncState);
                return _result;
            }
            
            public void EndResetStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ResetStatistics", _args, result);
            }
            
            /// <summary>
            /// Same two-slot layout as ResetStatistics. Here the service's reply carries a string.
            /// </summary>
            public System.IAsyncResult BeginRetrieveStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("RetrieveStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast to string gives null when the reply holds no value.
            /// </summary>
            public string EndRetrieveStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("RetrieveStatistics", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same layout as CompareFirmwareVersion but under the UpdateFirmware name, and the End
            /// method returns nothing.
            /// </summary>
            public System.IAsyncResult BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FirmwareFileName;
                System.IAsyncResult _result = base.BeginInvoke("UpdateFirmware", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdateFirmware(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateFirmware", _args, result);
            }
            
            /// <summary>
            /// Same StatisticList layout as ResetStatistics and RetrieveStatistics.
            /// </summary>
            public System.IAsyncResult BeginUpdateStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("UpdateStatistics", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdateStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateStatistics", _args, result);
            }
            
            /// <summary>
            /// The method name adds the Begin prefix to the operation name. The string actually
            /// sent is BeginInsertion, with Timeout at index 1.
            /// </summary>
            public System.IAsyncResult BeginBeginInsertion(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Timeout;
                System.IAsyncResult _result = base.BeginInvoke("BeginInsertion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes the call started by BeginBeginInsertion. The operation name passed to
            /// EndInvoke is still BeginInsertion.
            /// </summary>
            public void EndBeginInsertion(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BeginInsertion", _args, result);
            }
            
            /// <summary>
            /// Same pattern as BeginBeginInsertion. The operation sent is BeginRemoval, with
            /// Timeout at index 1.
            /// </summary>
            public System.IAsyncResult BeginBeginRemoval(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Timeout;
                System.IAsyncResult _result = base.BeginInvoke("BeginRemoval", _args, callback, asyncState);
                return _result;
            }
            
            public void EndBeginRemoval(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("BeginRemoval", _args, result);
            }
            
            /// <summary>
            /// Side is a PrinterSide enum boxed at index 1. The same enum type is the result of
            /// EndGetSlpPrintSide.
            /// </summary>
            public System.IAsyncResult BeginChangePrintSide(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Side;
                System.IAsyncResult _result = base.BeginInvoke("ChangePrintSide", _args, callback, asyncState);
                return _result;
            }
            
            public void EndChangePrintSide(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ChangePrintSide", _args, result);
            }
            
            /// <summary>
            /// One-slot call that sends only ConsumerID.
            /// </summary>
            public System.IAsyncResult BeginClearPrintArea(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("ClearPrintArea", _args, callback, asyncState);
                return _result;
            }
            
            public void EndClearPrintArea(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ClearPrintArea", _args, result);
            }
            
            /// <summary>
            /// Percentage is an int at index 1 with no range check here. For example, 50 is sent as
            /// a boxed 50.
            /// </summary>
            public System.IAsyncResult BeginCutPaper(string ConsumerID, int Percentage, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Percentage;
                System.IAsyncResult _result = base.BeginInvoke("CutPaper", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCutPaper(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CutPaper", _args, result);
            }
            
            /// <summary>
            /// Seven slots in parameter order: ConsumerID, Station, PositionList, LineDirection,
            /// LineWidth, LineStyle, LineColor. LineDirection, LineWidth and LineColor are plain
            /// ints; LineStyle is an enum.
            /// </summary>
            public System.IAsyncResult BeginDrawRuledLine(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList, int LineDirection, int LineWidth, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle, int LineColor, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = PositionList;
                _args[3] = LineDirection;
                _args[4] = LineWidth;
                _args[5] = LineStyle;
                _args[6] = LineColor;
                System.IAsyncResult _result = base.BeginInvoke("DrawRuledLine", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDrawRuledLine(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DrawRuledLine", _args, result);
            }
            
            /// <summary>
            /// The End prefix here belongs to the operation name, so this method starts the
            /// EndInsertion operation. It is completed by EndEndInsertion.
            /// </summary>
            public System.IAsyncResult BeginEndInsertion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("EndInsertion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the call started by BeginEndInsertion.
            /// </summary>
            public void EndEndInsertion(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndInsertion", _args, result);
            }
            
            /// <summary>
            /// Starts the EndRemoval operation, following the same naming pattern as
            /// BeginEndInsertion.
            /// </summary>
            public System.IAsyncResult BeginEndRemoval(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("EndRemoval", _args, callback, asyncState);
                return _result;
            }
            
            public void EndEndRemoval(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndRemoval", _args, result);
            }
            
            /// <summary>
            /// Type here is an int, unlike the BitmapType enum in PrintMemoryBitmap, so any number
            /// is sent as is.
            /// </summary>
            public System.IAsyncResult BeginMarkFeed(string ConsumerID, int Type, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Type;
                System.IAsyncResult _result = base.BeginInvoke("MarkFeed", _args, callback, asyncState);
                return _result;
            }
            
            public void EndMarkFeed(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("MarkFeed", _args, result);
            }
            
            /// <summary>
            /// Control is a PageModePrintControl enum at index 1.
            /// </summary>
            public System.IAsyncResult BeginPageModePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl Control, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Control;
                System.IAsyncResult _result = base.BeginInvoke("PageModePrint", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPageModePrint(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PageModePrint", _args, result);
            }
            
            /// <summary>
            /// Eight slots. Symbology, Height, Width and Alignment are ints at indices 3 to 6, and
            /// TextPosition, an enum, is last at index 7.
            /// </summary>
            public System.IAsyncResult BeginPrintBarCode(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, Silverlight_ConsumerLongPollingSample.POSPrinterService.BarCodeTextPosition TextPosition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = Data;
                _args[3] = Symbology;
                _args[4] = Height;
                _args[5] = Width;
                _args[6] = Alignment;
                _args[7] = TextPosition;
                System.IAsyncResult _result = base.BeginInvoke("PrintBarCode", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPrintBarCode(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PrintBarCode", _args, result);
            }
            
            /// <summary>
            /// Five slots: the FileName string at index 2, then Width and Alignment as ints. It has
            /// no BitmapNumber, unlike SetBitmap.
            /// </summary>
            public System.IAsyncResult BeginPrintBitmap(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ConsumerID;
                _args[1] = Station;
                _args[2] = FileName;
                _args[3] = Width;
                _args[4] = Alignment;
                System.IAsyncResult _result = base.BeginInvoke("PrintBitmap", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPrintBitmap(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PrintBitmap", _args, result);
            }
            
            /// <summary>
            /// One-slot query that returns a bool in EndGetRecLetterQuality.
            /// </summary>
            public System.IAsyncResult BeginGetRecLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetRecLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Unboxing to bool throws on a null reply instead of giving false.
                bool _result = ((bool)(base.EndInvoke("GetRecLetterQuality", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// RecLetterQuality is a bool boxed at index 1.
            /// </summary>
            public System.IAsyncResult BeginSetRecLetterQuality(string ConsumerID, bool RecLetterQuality, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RecLetterQuality;
                System.IAsyncResult _result = base.BeginInvoke("SetRecLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRecLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRecLetterQuality", _args, result);
            }
            
            /// <summary>
            /// One-slot query. Its bool result is unboxed in EndGetRecEmpty.
            /// </summary>
            public System.IAsyncResult BeginGetRecEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecEmpty", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same bool unboxing rule as EndGetRecLetterQuality.
            /// </summary>
            public bool EndGetRecEmpty(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetRecEmpty", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same one-slot query shape as GetRecEmpty, under the GetRecNearEnd name.
            /// </summary>
            public System.IAsyncResult BeginGetRecNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecNearEnd", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetRecNearEnd(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetRecNearEnd", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query whose int result is unboxed in EndGetRecSidewaysMaxChars.
            /// </summary>
            public System.IAsyncResult BeginGetRecSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecSidewaysMaxChars", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecSidewaysMaxChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecSidewaysMaxChars", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same shape as GetRecSidewaysMaxChars, sent under the GetRecSidewaysMaxLines name.
            /// </summary>
            public System.IAsyncResult BeginGetRecSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecSidewaysMaxLines", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecSidewaysMaxLines(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecSidewaysMaxLines", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query whose int reply is unboxed by EndGetRecLinesToPaperCut.
            /// </summary>
            public System.IAsyncResult BeginGetRecLinesToPaperCut(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLinesToPaperCut", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecLinesToPaperCut(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecLinesToPaperCut", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query whose RotationList result is cast in the matching End method.
            /// </summary>
            public System.IAsyncResult BeginGetRecBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecBarCodeRotationList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetRecBarCodeRotationList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList)(base.EndInvoke("GetRecBarCodeRotationList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same shape as GetRecBarCodeRotationList, under a different operation name.
            /// </summary>
            public System.IAsyncResult BeginGetRecBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecBitmapRotationList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetRecBitmapRotationList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList)(base.EndInvoke("GetRecBitmapRotationList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-slot query whose reply is a PrinterCartridgeStates value, like
            /// GetSlpCartridgeState.
            /// </summary>
            public System.IAsyncResult BeginGetRecCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecCartridgeState", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
