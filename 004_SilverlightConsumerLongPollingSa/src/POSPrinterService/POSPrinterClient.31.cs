namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        private partial class POSPrinterClientChannel : System.ServiceModel.ClientBase<POSPrinter>.ChannelBase<POSPrinter>, POSPrinter {
            public bool EndGetCapRecPresent(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecPresent", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRec2Color(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRec2Color", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRec2Color(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRec2Color", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecBarCode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecBarCode", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecBarCode(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecBarCode", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecBitmap(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecBitmap", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecBitmap(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecBitmap", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecBold(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecBold", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecBold(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecBold", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecDhigh", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecDhigh(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecDhigh", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecDwide(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecDwide", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecDwide(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecDwide", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecDwideDhigh", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecDwideDhigh(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecDwideDhigh", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecEmptySensor", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecEmptySensor(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecEmptySensor", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecItalic(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecItalic", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecItalic(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecItalic", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecLeft90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecLeft90", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecLeft90(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecLeft90", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecNearEndSensor", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecNearEndSensor(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecNearEndSensor", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecPapercut(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecPapercut", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecPapercut(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecPapercut", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapRecRight90(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapRecRight90", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapRecRight90(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapRecRight90", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapCompareFirmwareVersion", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapCompareFirmwareVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapCompareFirmwareVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapPowerReporting", _args, callback, asyncState);
                return _result;
            }
            public PowerReporting EndGetCapPowerReporting(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerReporting _result = ((PowerReporting)(base.EndInvoke("GetCapPowerReporting", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapStatisticsReporting", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapStatisticsReporting(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapStatisticsReporting", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapUpdateFirmware", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapUpdateFirmware(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapUpdateFirmware", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapUpdateStatistics", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapUpdateStatistics(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapUpdateStatistics", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCheckHealthText", _args, callback, asyncState);
                return _result;
            }
            public string EndGetCheckHealthText(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetCheckHealthText", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetClaimed", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetClaimed(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetClaimed", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceEnabled", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetDeviceEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetDeviceEnabled", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = DeviceEnabled;
                System.IAsyncResult _result = base.BeginInvoke("SetDeviceEnabled", _args, callback, asyncState);
                return _result;
            }
            public void EndSetDeviceEnabled(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDeviceEnabled", _args, result);
            }
            
            public System.IAsyncResult BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetFreezeEvents", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetFreezeEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetFreezeEvents", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = FreezeEvents;
                System.IAsyncResult _result = base.BeginInvoke("SetFreezeEvents", _args, callback, asyncState);
                return _result;
            }
            public void EndSetFreezeEvents(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetFreezeEvents", _args, result);
            }
            
            public System.IAsyncResult BeginGetOutputID(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetOutputID", _args, callback, asyncState);
                return _result;
            }
            public int EndGetOutputID(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetOutputID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPowerNotify", _args, callback, asyncState);
                return _result;
            }
            public PowerNotification EndGetPowerNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerNotification _result = ((PowerNotification)(base.EndInvoke("GetPowerNotify", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetPowerNotify(string ConsumerID, PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = PowerNotify;
                System.IAsyncResult _result = base.BeginInvoke("SetPowerNotify", _args, callback, asyncState);
                return _result;
            }
            public void EndSetPowerNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetPowerNotify", _args, result);
            }
            
            public System.IAsyncResult BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPowerState", _args, callback, asyncState);
                return _result;
            }
            public PowerState EndGetPowerState(System.IAsyncResult result) {
                object[] _args = new object[0];
                PowerState _result = ((PowerState)(base.EndInvoke("GetPowerState", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetState", _args, callback, asyncState);
                return _result;
            }
            public ControlState EndGetState(System.IAsyncResult result) {
                object[] _args = new object[0];
                ControlState _result = ((ControlState)(base.EndInvoke("GetState", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceControlDescription", _args, callback, asyncState);
                return _result;
            }
            public string EndGetDeviceControlDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDeviceControlDescription", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceControlVersion", _args, callback, asyncState);
                return _result;
            }
            public UposVersion EndGetDeviceControlVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UposVersion _result = ((UposVersion)(base.EndInvoke("GetDeviceControlVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceServiceDescription", _args, callback, asyncState);
                return _result;
            }
            public string EndGetDeviceServiceDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDeviceServiceDescription", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetDeviceServiceVersion", _args, callback, asyncState);
                return _result;
            }
            public UposVersion EndGetDeviceServiceVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                UposVersion _result = ((UposVersion)(base.EndInvoke("GetDeviceServiceVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPhysicalDeviceDescription", _args, callback, asyncState);
                return _result;
            }
            public string EndGetPhysicalDeviceDescription(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetPhysicalDeviceDescription", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPhysicalDeviceName", _args, callback, asyncState);
                return _result;
            }
            public string EndGetPhysicalDeviceName(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetPhysicalDeviceName", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapCharacterSet", _args, callback, asyncState);
                return _result;
            }
            public CharacterSetCapability EndGetCapCharacterSet(System.IAsyncResult result) {
                object[] _args = new object[0];
                CharacterSetCapability _result = ((CharacterSetCapability)(base.EndInvoke("GetCapCharacterSet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapConcurrentJrnRec(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapConcurrentJrnRec", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapConcurrentJrnRec(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapConcurrentJrnRec", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapConcurrentJrnSlp(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapConcurrentJrnSlp", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapConcurrentJrnSlp(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapConcurrentJrnSlp", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapConcurrentPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapConcurrentPageMode", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapConcurrentPageMode(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapConcurrentPageMode", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapConcurrentRecSlp(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapConcurrentRecSlp", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapConcurrentRecSlp(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapConcurrentRecSlp", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapCoverSensor(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapCoverSensor", _args, callback, asyncState);
                return _result;
            }
            public bool EndGetCapCoverSensor(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCapCoverSensor", _args, result)));
                return _result;
            }
        }
    }
}
