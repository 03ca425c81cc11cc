namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    using System;
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        private partial class POSPrinterClientChannel : System.ServiceModel.ClientBase<POSPrinter>.ChannelBase<POSPrinter>, POSPrinter {
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetRecCartridgeState(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates)(base.EndInvoke("GetRecCartridgeState", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetRecCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecCurrentCartridge", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetRecCurrentCartridge(string ConsumerID, int RecCurrentCartridge, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RecCurrentCartridge;
                System.IAsyncResult _result = base.BeginInvoke("SetRecCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRecCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRecCurrentCartridge", _args, result);
            }
            
            public System.IAsyncResult BeginGetSlpLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpLineChars", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSlpLineChars(string ConsumerID, int SlpLineChars, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = SlpLineChars;
                System.IAsyncResult _result = base.BeginInvoke("SetSlpLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetSlpLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetSlpLineChars", _args, result);
            }
            
            public System.IAsyncResult BeginGetSlpLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLineCharsList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetSlpLineCharsList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList)(base.EndInvoke("GetSlpLineCharsList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpLineHeight", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSlpLineHeight(string ConsumerID, int SlpLineHeight, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = SlpLineHeight;
                System.IAsyncResult _result = base.BeginInvoke("SetSlpLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetSlpLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetSlpLineHeight", _args, result);
            }
            
            public System.IAsyncResult BeginGetSlpLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpLineSpacing", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSlpLineSpacing(string ConsumerID, int SlpLineSpacing, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = SlpLineSpacing;
                System.IAsyncResult _result = base.BeginInvoke("SetSlpLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetSlpLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetSlpLineSpacing", _args, result);
            }
            
            public System.IAsyncResult BeginGetSlpLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLineWidth", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpLineWidth(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpLineWidth", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetSlpLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetSlpLetterQuality", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSlpLetterQuality(string ConsumerID, bool SlpLetterQuality, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = SlpLetterQuality;
                System.IAsyncResult _result = base.BeginInvoke("SetSlpLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetSlpLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetSlpLetterQuality", _args, result);
            }
            
            public System.IAsyncResult BeginGetSlpEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpEmpty", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetSlpEmpty(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetSlpEmpty", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpNearEnd", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetSlpNearEnd(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetSlpNearEnd", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpSidewaysMaxLines", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpSidewaysMaxLines(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpSidewaysMaxLines", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpSidewaysMaxChars", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpSidewaysMaxChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpSidewaysMaxChars", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpMaxLines", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpMaxLines(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpMaxLines", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSlpLinesNearEndToEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetSlpLinesNearEndToEnd", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetSlpLinesNearEndToEnd(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetSlpLinesNearEndToEnd", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetPageModeStation(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = PageModeStation;
                System.IAsyncResult _result = base.BeginInvoke("SetPageModeStation", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetPageModeStation(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetPageModeStation", _args, result);
            }
            
            public System.IAsyncResult BeginGetPageModeVerticalPosition(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetPageModeVerticalPosition", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetPageModeVerticalPosition(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetPageModeVerticalPosition", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetPageModeVerticalPosition(string ConsumerID, int PageModeVerticalPosition, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = PageModeVerticalPosition;
                System.IAsyncResult _result = base.BeginInvoke("SetPageModeVerticalPosition", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetPageModeVerticalPosition(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetPageModeVerticalPosition", _args, result);
            }
            
            public System.IAsyncResult BeginGetRotateSpecial(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRotateSpecial", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation EndGetRotateSpecial(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation)(base.EndInvoke("GetRotateSpecial", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetRotateSpecial(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation RotateSpecial, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RotateSpecial;
                System.IAsyncResult _result = base.BeginInvoke("SetRotateSpecial", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRotateSpecial(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRotateSpecial", _args, result);
            }
            
            public System.IAsyncResult BeginGetJrnLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetJrnLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetJrnLineChars", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetJrnLineChars(string ConsumerID, int JrnLineChars, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = JrnLineChars;
                System.IAsyncResult _result = base.BeginInvoke("SetJrnLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetJrnLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetJrnLineChars", _args, result);
            }
            
            public System.IAsyncResult BeginGetJrnLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLineCharsList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetJrnLineCharsList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList)(base.EndInvoke("GetJrnLineCharsList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetJrnLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetJrnLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetJrnLineHeight", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetJrnLineHeight(string ConsumerID, int JrnLineHeight, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = JrnLineHeight;
                System.IAsyncResult _result = base.BeginInvoke("SetJrnLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetJrnLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetJrnLineHeight", _args, result);
            }
            
            public System.IAsyncResult BeginGetJrnLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetJrnLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetJrnLineSpacing", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetJrnLineSpacing(string ConsumerID, int JrnLineSpacing, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = JrnLineSpacing;
                System.IAsyncResult _result = base.BeginInvoke("SetJrnLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetJrnLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetJrnLineSpacing", _args, result);
            }
            
            public System.IAsyncResult BeginGetJrnLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLineWidth", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetJrnLineWidth(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetJrnLineWidth", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetJrnLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetJrnLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetJrnLetterQuality", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetJrnLetterQuality(string ConsumerID, bool JrnLetterQuality, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = JrnLetterQuality;
                System.IAsyncResult _result = base.BeginInvoke("SetJrnLetterQuality", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetJrnLetterQuality(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetJrnLetterQuality", _args, result);
            }
            
            public System.IAsyncResult BeginGetJrnEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnEmpty", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetJrnEmpty(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetJrnEmpty", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetJrnNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnNearEnd", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetJrnNearEnd(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetJrnNearEnd", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetJrnCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnCartridgeState", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetJrnCartridgeState(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates)(base.EndInvoke("GetJrnCartridgeState", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetJrnCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetJrnCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetJrnCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetJrnCurrentCartridge", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetJrnCurrentCartridge(string ConsumerID, int JrnCurrentCartridge, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = JrnCurrentCartridge;
                System.IAsyncResult _result = base.BeginInvoke("SetJrnCurrentCartridge", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetJrnCurrentCartridge(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetJrnCurrentCartridge", _args, result);
            }
            
            public System.IAsyncResult BeginGetRecLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecLineChars", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetRecLineChars(string ConsumerID, int RecLineChars, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RecLineChars;
                System.IAsyncResult _result = base.BeginInvoke("SetRecLineChars", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRecLineChars(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRecLineChars", _args, result);
            }
            
            public System.IAsyncResult BeginGetRecLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLineCharsList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetRecLineCharsList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList)(base.EndInvoke("GetRecLineCharsList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetRecLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecLineHeight", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetRecLineHeight(string ConsumerID, int RecLineHeight, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RecLineHeight;
                System.IAsyncResult _result = base.BeginInvoke("SetRecLineHeight", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRecLineHeight(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRecLineHeight", _args, result);
            }
            
            public System.IAsyncResult BeginGetRecLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecLineSpacing", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetRecLineSpacing(string ConsumerID, int RecLineSpacing, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = RecLineSpacing;
                System.IAsyncResult _result = base.BeginInvoke("SetRecLineSpacing", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetRecLineSpacing(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetRecLineSpacing", _args, result);
            }
            
            public System.IAsyncResult BeginGetRecLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetRecLineWidth", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetRecLineWidth(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetRecLineWidth", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCapSlpRuledLine(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCapSlpRuledLine", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetCapSlpRuledLine(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetCapSlpRuledLine", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAsyncMode(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetAsyncMode", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetAsyncMode(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetAsyncMode", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetAsyncMode(string ConsumerID, bool AsyncMode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = AsyncMode;
                System.IAsyncResult _result = base.BeginInvoke("SetAsyncMode", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetAsyncMode(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetAsyncMode", _args, result);
            }
            
            public System.IAsyncResult BeginGetCartridgeNotify(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCartridgeNotify", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify EndGetCartridgeNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify)(base.EndInvoke("GetCartridgeNotify", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetCartridgeNotify(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = CartridgeNotify;
                System.IAsyncResult _result = base.BeginInvoke("SetCartridgeNotify", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetCartridgeNotify(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetCartridgeNotify", _args, result);
            }
            
            public System.IAsyncResult BeginGetCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCharacterSet", _args, callback, asyncState);
                return _result;
            }
            
            public int EndGetCharacterSet(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetCharacterSet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetCharacterSet(string ConsumerID, int CharacterSet, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ConsumerID;
                _args[1] = CharacterSet;
                System.IAsyncResult _result = base.BeginInvoke("SetCharacterSet", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSetCharacterSet(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetCharacterSet", _args, result);
            }
            
            public System.IAsyncResult BeginGetCharacterSetList(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCharacterSetList", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.CharacterSetList EndGetCharacterSetList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.CharacterSetList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.CharacterSetList)(base.EndInvoke("GetCharacterSetList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCoverOpen(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetCoverOpen", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndGetCoverOpen(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("GetCoverOpen", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetErrorLevel(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetErrorLevel", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterErrorLevel EndGetErrorLevel(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterErrorLevel _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterErrorLevel)(base.EndInvoke("GetErrorLevel", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetErrorStation(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetErrorStation", _args, callback, asyncState);
                return _result;
            }
            
            public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation EndGetErrorStation(System.IAsyncResult result) {
                object[] _args = new object[0];
                Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(base.EndInvoke("GetErrorStation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetErrorString(string ConsumerID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ConsumerID;
                System.IAsyncResult _result = base.BeginInvoke("GetErrorString", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetErrorString(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetErrorString", _args, result)));
                return _result;
            }
        }
    }
}
