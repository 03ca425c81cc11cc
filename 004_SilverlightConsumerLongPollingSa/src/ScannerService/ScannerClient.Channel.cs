/*
 * Sends each Scanner operation through the WCF channel as a pair of calls, one to start it and one
 * to finish it. Each Begin method puts its parameters, in declared order, into an object array and
 * passes that array, the operation name, the caller's callback and the state object to
 * ChannelBase.BeginInvoke, returning the IAsyncResult it gets back. The matching End method passes
 * that IAsyncResult to EndInvoke under the same operation name with an empty argument array, then
 * casts the returned object to the operation's result type. A caller must call Begin first and
 * give its IAsyncResult to the paired End. Most operations take ConsumerID as their first
 * argument.
 */
namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    public partial class ScannerClient : System.ServiceModel.ClientBase<Scanner>, Scanner {
        
        private partial class ScannerClientChannel : System.ServiceModel.ClientBase<Scanner>.ChannelBase<Scanner>, Scanner {
            
            /// <summary>
            /// The array length equals the number of service parameters, here one, with ConsumerID
            /// at index 0 to match its position in the operation. The callback and asyncState are
            /// passed through unchanged, so the caller gets them back when the operation completes.
            /// </summary>
            public System.IAsyncResult BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                // Only starts the request. The IAsyncResult returned here is the handle the caller
                // must later give to EndRelease.
                System.IAsyncResult _result = base.BeginInvoke("Release", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Release has no out values, so the args array is empty. EndInvoke's return value is
            /// ignored because the operation returns nothing, but this call is still what finishes
            /// the operation started by BeginRelease.
            /// </summary>
            public void EndRelease(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Release", _args, result);
            }

            /// <summary>
            /// Two service parameters give an array of length two, with ConsumerID in slot 0 and
            /// the Level enum value boxed into slot 1. Swapping the slots would send each value in
            /// the other's parameter position.
            /// </summary>
            public System.IAsyncResult BeginCheckHealth(string ConsumerID, HealthCheckLevel Level, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = Level;
                System.IAsyncResult _result = base.BeginInvoke("CheckHealth", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Uses the same operation name as BeginCheckHealth. A different name here would not
            /// match the operation that the IAsyncResult belongs to.
            /// </summary>
            public void EndCheckHealth(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CheckHealth", _args, result);
            }
            
            /// <summary>
            /// Same single-argument shape as BeginRelease, only the operation name differs.
            /// </summary>
            public System.IAsyncResult BeginClearInput(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("ClearInput", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ClearInput. There is nothing to return, so the cast-and-return step is
            /// absent.
            /// </summary>
            public void EndClearInput(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ClearInput", _args, result);
            }

            /// <summary>
            /// Sends only ConsumerID. Like every one-argument Begin method here, it allocates an
            /// array of length one.
            /// </summary>
            public System.IAsyncResult BeginClearInputProperties(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("ClearInputProperties", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ClearInputProperties with an empty out-argument array.
            /// </summary>
            public void EndClearInputProperties(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ClearInputProperties", _args, result);
            }
            
            /// <summary>
            /// Four service parameters in the order ConsumerID, Command, Data, Obj give an array of
            /// length four. Command and Data are ints and are boxed, and Obj is stored as given,
            /// including null.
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
            /// Casts the object from EndInvoke to DirectIOData. A reply of any other runtime type
            /// would make the cast throw InvalidCastException instead of returning.
            /// </summary>
            public DirectIOData EndDirectIO(System.IAsyncResult result) {
                object[] _args = new object[0];
                DirectIOData _result = ((DirectIOData)(base.EndInvoke("DirectIO", _args, result)));
                return _result;
            }

            /// <summary>
            /// FirmwareFileName is placed in slot 1, after ConsumerID, the same layout
            /// BeginUpdateFirmware uses.
            /// </summary>
            public System.IAsyncResult BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FirmwareFileName;
                System.IAsyncResult _result = base.BeginInvoke("CompareFirmwareVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to CompareFirmwareResult under the CompareFirmwareVersion name,
            /// which has to be the same name used in BeginCompareFirmwareVersion.
            /// </summary>
            public CompareFirmwareResult EndCompareFirmwareVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                CompareFirmwareResult _result = ((CompareFirmwareResult)(base.EndInvoke("CompareFirmwareVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the StatisticsBuffer list in slot 1. ResetStatistics, RetrieveStatistics and
            /// UpdateStatistics all share this two-slot layout and differ only in operation name.
            /// </summary>
            public System.IAsyncResult BeginResetStatistics(string ConsumerID, StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("ResetStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes ResetStatistics. It returns nothing, so there is no value to read.
            /// </summary>
            public void EndResetStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ResetStatistics", _args, result);
            }
            
            /// <summary>
            /// Same argument layout as BeginResetStatistics, but its End method returns a value.
            /// </summary>
            public System.IAsyncResult BeginRetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("RetrieveStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Although a StatisticList was sent, the reply is cast to string. A null reply passes
            /// through this cast as null.
            /// </summary>
            public string EndRetrieveStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("RetrieveStatistics", _args, result)));
                return _result;
            }

            /// <summary>
            /// Both arguments are strings. ConsumerID must come first and FirmwareFileName second.
            /// </summary>
            public System.IAsyncResult BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FirmwareFileName;
                System.IAsyncResult _result = base.BeginInvoke("UpdateFirmware", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes UpdateFirmware with no result value.
            /// </summary>
            public void EndUpdateFirmware(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateFirmware", _args, result);
            }
            
            /// <summary>
            /// Two-slot layout with StatisticsBuffer in slot 1, as in the other statistics calls.
            /// </summary>
            public System.IAsyncResult BeginUpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = StatisticsBuffer;
                System.IAsyncResult _result = base.BeginInvoke("UpdateStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes UpdateStatistics.
            /// </summary>
            public void EndUpdateStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateStatistics", _args, result);
            }
            
            /// <summary>
            /// One of two operations here with no service parameters, so the array has length zero
            /// and no ConsumerID is sent.
            /// </summary>
            public System.IAsyncResult BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetWSPOSVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UposVersion. GetDeviceControlVersion and GetDeviceServiceVersion
            /// return the same type.
            /// </summary>
            public UposVersion EndGetWSPOSVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UposVersion _result = ((UposVersion)(base.EndInvoke("GetWSPOSVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The other operation with no service parameters. Only the callback and state are
            /// passed on.
            /// </summary>
            public System.IAsyncResult BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GenerateConsumerID", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to string, so a null reply comes back as null rather than
            /// throwing.
            /// </summary>
            public string EndGenerateConsumerID(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GenerateConsumerID", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// EndpointAddress goes in slot 1. Both values are strings, so swapping them would not
            /// be caught at compile time.
            /// </summary>
            public System.IAsyncResult BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = EndpointAddress;
                System.IAsyncResult _result = base.BeginInvoke("OpenSession", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes OpenSession. Like every void End method here, it returns nothing.
            /// </summary>
            public void EndOpenSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("OpenSession", _args, result);
            }
            
            /// <summary>
            /// Single-argument call carrying ConsumerID under the CloseSession name.
            /// </summary>
            public System.IAsyncResult BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("CloseSession", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes CloseSession.
            /// </summary>
            public void EndCloseSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CloseSession", _args, result);
            }
            
            /// <summary>
            /// Starts the request for GetProviderSessionTimeout. The int result is read in the
            /// matching End method.
            /// </summary>
            public System.IAsyncResult BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetProviderSessionTimeout", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casting object to int unboxes the value. If EndInvoke returned null, this cast would
            /// throw NullReferenceException instead of producing 0.
            /// </summary>
            public int EndGetProviderSessionTimeout(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetProviderSessionTimeout", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Single-argument call under the KeepAlive name. Each call allocates a fresh
            /// one-element array, so no arrays are shared between concurrent calls.
            /// </summary>
            public System.IAsyncResult BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("KeepAlive", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes KeepAlive.
            /// </summary>
            public void EndKeepAlive(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("KeepAlive", _args, result);
            }
            
            /// <summary>
            /// Same one-slot layout as BeginCloseDevice, differing only in the operation name
            /// string.
            /// </summary>
            public System.IAsyncResult BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("OpenDevice", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes OpenDevice.
            /// </summary>
            public void EndOpenDevice(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("OpenDevice", _args, result);
            }
            
            /// <summary>
            /// Single-argument call under the CloseDevice name.
            /// </summary>
            public System.IAsyncResult BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("CloseDevice", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes CloseDevice.
            /// </summary>
            public void EndCloseDevice(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CloseDevice", _args, result);
            }
            
            /// <summary>
            /// Returns its IAsyncResult as soon as the request is started, so the calling thread
            /// does not wait for the reply. The ScannerEvent is read later in EndPollForUPOSEvent.
            /// </summary>
            public System.IAsyncResult BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("PollForUPOSEvent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ScannerEvent. This call is the only place the polled event value
            /// is returned to the caller.
            /// </summary>
            public ScannerEvent EndPollForUPOSEvent(System.IAsyncResult result) {
                object[] _args = new object[0];
                ScannerEvent _result = ((ScannerEvent)(base.EndInvoke("PollForUPOSEvent", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// EventResponse of type ScannerEventResponse goes in slot 1, after ConsumerID.
            /// </summary>
            public System.IAsyncResult BeginSetEventResponse(string ConsumerID, ScannerEventResponse EventResponse, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = EventResponse;
                System.IAsyncResult _result = base.BeginInvoke("SetEventResponse", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SetEventResponse.
            /// </summary>
            public void EndSetEventResponse(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetEventResponse", _args, result);
            }
            
            /// <summary>
            /// Getter half of the AutoDisable pair: it sends only ConsumerID, while the setter adds
            /// the new value in slot 1.
            /// </summary>
            public System.IAsyncResult BeginGetAutoDisable(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetAutoDisable", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the reply to bool. As with the int case, a null reply would throw
            /// NullReferenceException rather than give false.
            /// </summary>
            public bool EndGetAutoDisable(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetAutoDisable", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The bool is boxed into slot 1. Every Set method below follows this pattern:
            /// ConsumerID first, then the new value.
            /// </summary>
            public System.IAsyncResult BeginSetAutoDisable(string ConsumerID, bool AutoDisable, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = AutoDisable;
                System.IAsyncResult _result = base.BeginInvoke("SetAutoDisable", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Finishes SetAutoDisable.
            /// </summary>
            public void EndSetAutoDisable(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetAutoDisable", _args, result);
            }
            
            /// <summary>
            /// One-argument request. Its bool answer is read through
            /// EndGetCapCompareFirmwareVersion.
            /// </summary>
            public System.IAsyncResult BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapCompareFirmwareVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply, with the same null rule as the other bool getters.
            /// </summary>
            public bool EndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapCompareFirmwareVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetCapPowerReporting request.
            /// </summary>
            public System.IAsyncResult BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapPowerReporting", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to PowerReporting.
            /// </summary>
            public PowerReporting EndGetCapPowerReporting(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerReporting _result = ((PowerReporting)(base.EndInvoke("GetCapPowerReporting", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-argument request. The answer is a bool.
            /// </summary>
            public System.IAsyncResult BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapStatisticsReporting", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Bool unboxing, matching the other capability getters.
            /// </summary>
            public bool EndGetCapStatisticsReporting(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapStatisticsReporting", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-argument request under the GetCapUpdateFirmware name.
            /// </summary>
            public System.IAsyncResult BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapUpdateFirmware", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the bool result.
            /// </summary>
            public bool EndGetCapUpdateFirmware(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapUpdateFirmware", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-argument request under the GetCapUpdateStatistics name.
            /// </summary>
            public System.IAsyncResult BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapUpdateStatistics", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the bool result.
            /// </summary>
            public bool EndGetCapUpdateStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapUpdateStatistics", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Its result is a string, unlike the CheckHealth operation, which returns nothing.
            /// </summary>
            public System.IAsyncResult BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCheckHealthText", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A null reply passes through the string cast as null.
            /// </summary>
            public string EndGetCheckHealthText(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetCheckHealthText", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetClaimed request.
            /// </summary>
            public System.IAsyncResult BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetClaimed", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply.
            /// </summary>
            public bool EndGetClaimed(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetClaimed", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetDataCount request, whose result is an int.
            /// </summary>
            public System.IAsyncResult BeginGetDataCount(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDataCount", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int reply. A null reply would throw here rather than give 0.
            /// </summary>
            public int EndGetDataCount(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetDataCount", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Getter half of the DataEventEnabled pair.
            /// </summary>
            public System.IAsyncResult BeginGetDataEventEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDataEventEnabled", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the bool result.
            /// </summary>
            public bool EndGetDataEventEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetDataEventEnabled", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// DataEventEnabled is boxed into slot 1.
            /// </summary>
            public System.IAsyncResult BeginSetDataEventEnabled(string ConsumerID, bool DataEventEnabled, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = DataEventEnabled;
                System.IAsyncResult _result = base.BeginInvoke("SetDataEventEnabled", _args, callback, asyncState);
                return _result;
            }

            /// <summary>
            /// Finishes SetDataEventEnabled.
            /// </summary>
            public void EndSetDataEventEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDataEventEnabled", _args, result);
            }
            
            /// <summary>
            /// Getter half of the DeviceEnabled pair.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceEnabled", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the bool result.
            /// </summary>
            public bool EndGetDeviceEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetDeviceEnabled", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// DeviceEnabled is boxed into slot 1.
            /// </summary>
            public System.IAsyncResult BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = DeviceEnabled;
                System.IAsyncResult _result = base.BeginInvoke("SetDeviceEnabled", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SetDeviceEnabled.
            /// </summary>
            public void EndSetDeviceEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDeviceEnabled", _args, result);
            }
            
            /// <summary>
            /// Getter half of the FreezeEvents pair.
            /// </summary>
            public System.IAsyncResult BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetFreezeEvents", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reads the bool result.
            /// </summary>
            public bool EndGetFreezeEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetFreezeEvents", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// FreezeEvents is boxed into slot 1.
            /// </summary>
            public System.IAsyncResult BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FreezeEvents;
                System.IAsyncResult _result = base.BeginInvoke("SetFreezeEvents", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SetFreezeEvents.
            /// </summary>
            public void EndSetFreezeEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetFreezeEvents", _args, result);
            }
            
            /// <summary>
            /// Getter half of the PowerNotify pair. The getter and setter use the same
            /// PowerNotification type.
            /// </summary>
            public System.IAsyncResult BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPowerNotify", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to PowerNotification.
            /// </summary>
            public PowerNotification EndGetPowerNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerNotification _result = ((PowerNotification)(base.EndInvoke("GetPowerNotify", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The PowerNotification value goes in slot 1.
            /// </summary>
            public System.IAsyncResult BeginSetPowerNotify(string ConsumerID, PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = PowerNotify;
                System.IAsyncResult _result = base.BeginInvoke("SetPowerNotify", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SetPowerNotify.
            /// </summary>
            public void EndSetPowerNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetPowerNotify", _args, result);
            }
            
            /// <summary>
            /// Read-only operation: no matching setter appears in this class.
            /// </summary>
            public System.IAsyncResult BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPowerState", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to PowerState.
            /// </summary>
            public PowerState EndGetPowerState(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerState _result = ((PowerState)(base.EndInvoke("GetPowerState", _args, result)));
                return _result;
            }

            /// <summary>
            /// Starts the GetState request. Its ControlState result is read in EndGetState.
            /// </summary>
            public System.IAsyncResult BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetState", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ControlState.
            /// </summary>
            public ControlState EndGetState(System.IAsyncResult result) {
                object[] _args = new object[0];
                ControlState _result = ((ControlState)(base.EndInvoke("GetState", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// One-argument request whose string result is read in the matching End method.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceControlDescription", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A null reply stays null through the string cast.
            /// </summary>
            public string EndGetDeviceControlDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDeviceControlDescription", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same shape as BeginGetDeviceServiceVersion, only the operation name differs.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceControlVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UposVersion.
            /// </summary>
            public UposVersion EndGetDeviceControlVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UposVersion _result = ((UposVersion)(base.EndInvoke("GetDeviceControlVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetDeviceServiceDescription request.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceServiceDescription", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the string reply as-is.
            /// </summary>
            public string EndGetDeviceServiceDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDeviceServiceDescription", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetDeviceServiceVersion request.
            /// </summary>
            public System.IAsyncResult BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceServiceVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UposVersion.
            /// </summary>
            public UposVersion EndGetDeviceServiceVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UposVersion _result = ((UposVersion)(base.EndInvoke("GetDeviceServiceVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetPhysicalDeviceDescription request.
            /// </summary>
            public System.IAsyncResult BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPhysicalDeviceDescription", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the string reply.
            /// </summary>
            public string EndGetPhysicalDeviceDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetPhysicalDeviceDescription", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts the GetPhysicalDeviceName request.
            /// </summary>
            public System.IAsyncResult BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPhysicalDeviceName", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the string reply.
            /// </summary>
            public string EndGetPhysicalDeviceName(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetPhysicalDeviceName", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Getter half of the DecodeData pair.
            /// </summary>
            public System.IAsyncResult BeginGetDecodeData(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDecodeData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply.
            /// </summary>
            public bool EndGetDecodeData(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetDecodeData", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// DecodeData is boxed into slot 1, the last of the Set methods in this class.
            /// </summary>
            public System.IAsyncResult BeginSetDecodeData(string ConsumerID, bool DecodeData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = DecodeData;
                System.IAsyncResult _result = base.BeginInvoke("SetDecodeData", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes SetDecodeData. Like the other void End methods, it only completes the call.
            /// </summary>
            public void EndSetDecodeData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDecodeData", _args, result);
            }
        }
    }
}
