namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    /// <summary>
    /// The POSPrinter service contract as the client sees it: each operation of the provider
    /// (UnifiedPOS.POSPrinter.V1_3.POSPrinter) as an asynchronous Begin/End pair. Namespace,
    /// Action URIs and parameter names are the provider's, so the messages match its endpoint.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/", ConfigurationName="POSPrinterService.POSPrinter")]
    public interface POSPrinter {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRuledLine", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRuledLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecRuledLine(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapRecRuledLine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRuledLine", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRuledLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpRuledLine(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapSlpRuledLine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DrawRuledLine", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DrawRuledLineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginDrawRuledLine(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PositionList PositionList, int LineDirection, int LineWidth, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLineStyle LineStyle, int LineColor, System.AsyncCallback callback, object asyncState);
        
        void EndDrawRuledLine(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetOutputID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetOutputIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetOutputID(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetOutputID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.CharacterSetCapability EndGetCapCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnRec", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnRecResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapConcurrentJrnRec(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapConcurrentJrnRec(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnSlp", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentJrnSlpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapConcurrentJrnSlp(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapConcurrentJrnSlp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentRecSlp", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentRecSlpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapConcurrentRecSlp(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapConcurrentRecSlp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCoverSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCoverSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapCoverSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapCoverSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapMapCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapMapCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapMapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapMapCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapTransaction", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapTransactionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapTransaction(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapTransaction(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnPresent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnPresentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnPresent(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnPresent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrn2Color", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrn2ColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrn2Color(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrn2Color(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnBold", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnBoldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnBold(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnBold(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwide", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnDwide(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnDwide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnDwideDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnDwideDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnEmptySensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnItalic", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnItalicResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnItalic(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnItalic(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnNearEndSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnNearEndSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnNearEndSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnUnderline", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnUnderlineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapJrnUnderline(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnCartridgeSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnCartridgeSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapJrnCartridgeSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnColor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapJrnColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapJrnColor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapJrnColor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPresent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPresentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecPresent(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecPresent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRec2Color", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRec2ColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRec2Color(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRec2Color(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBarCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBarCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecBarCode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecBarCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBitmap", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBitmapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecBitmap(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecBitmap(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBold", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecBoldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecBold(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecBold(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwide", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecDwide(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecDwide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecDwideDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecDwideDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecEmptySensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecItalic", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecItalicResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecItalic(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecItalic(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecLeft90", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecLeft90Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecLeft90(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecLeft90(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecNearEndSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecNearEndSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecNearEndSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPapercut", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPapercutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecPapercut(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecPapercut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRight90", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRight90Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecRight90(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecRight90(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRotate180", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecRotate180Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecRotate180(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecRotate180(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecStamp", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecStampResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecStamp(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecStamp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecUnderline", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecUnderlineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecUnderline(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecCartridgeSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecCartridgeSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapRecCartridgeSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecColor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecColor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapRecColor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecMarkFeed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecMarkFeedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecMarkFeed(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapRecMarkFeed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPresent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPresentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpPresent(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpPresent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpFullslip", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpFullslipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpFullslip(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpFullslip(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlp2Color", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlp2ColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlp2Color(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlp2Color(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBarCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBarCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpBarCode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpBarCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBitmap", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBitmapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpBitmap(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpBitmap(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBold", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBoldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpBold(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpBold(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwide", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpDwide(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpDwide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideDhigh", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpDwideDhighResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpDwideDhigh(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpDwideDhigh(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpEmptySensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpEmptySensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpEmptySensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpEmptySensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpItalic", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpItalicResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpItalic(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpItalic(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpLeft90", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpLeft90Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpLeft90(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpLeft90(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpNearEndSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpNearEndSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpNearEndSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpNearEndSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRight90", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRight90Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpRight90(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpRight90(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRotate180", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpRotate180Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpRotate180(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpRotate180(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpUnderline", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpUnderlineResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpUnderline(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpUnderline(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBothSidesPrint", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpBothSidesPrintResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpBothSidesPrint(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpBothSidesPrint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpCartridgeSensor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpCartridgeSensorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpCartridgeSensor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapSlpCartridgeSensor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpColor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpColorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpColor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCapSlpColor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetAsyncMode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetAsyncMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetAsyncMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetAsyncModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetAsyncMode(string ConsumerID, bool AsyncMode, System.AsyncCallback callback, object asyncState);
        
        void EndSetAsyncMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCartridgeNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCartridgeNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCartridgeNotify(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify EndGetCartridgeNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCartridgeNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCartridgeNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetCartridgeNotify(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeNotify CartridgeNotify, System.AsyncCallback callback, object asyncState);
        
        void EndSetCartridgeNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetCharacterSet(string ConsumerID, int CharacterSet, System.AsyncCallback callback, object asyncState);
        
        void EndSetCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCharacterSetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCharacterSetList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.CharacterSetList EndGetCharacterSetList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCoverOpen", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCoverOpenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCoverOpen(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCoverOpen(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorLevel", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetErrorLevel(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterErrorLevel EndGetErrorLevel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetErrorStation(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation EndGetErrorStation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorString", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetErrorStringResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetErrorString(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetErrorString(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFontTypefaceList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFontTypefaceListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetFontTypefaceList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.FontTypefaceList EndGetFontTypefaceList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFlagWhenIdle", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFlagWhenIdleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetFlagWhenIdle(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetFlagWhenIdle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFlagWhenIdle", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFlagWhenIdleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle, System.AsyncCallback callback, object asyncState);
        
        void EndSetFlagWhenIdle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetMapCharacterSet(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetMapCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapCharacterSet", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapCharacterSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetMapCharacterSet(string ConsumerID, bool MapCharacterSet, System.AsyncCallback callback, object asyncState);
        
        void EndSetMapCharacterSet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetMapModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetMapMode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode EndGetMapMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetMapModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetMapMode(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode MapMode, System.AsyncCallback callback, object asyncState);
        
        void EndSetMapMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRotateSpecial", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRotateSpecialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRotateSpecial(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation EndGetRotateSpecial(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRotateSpecial", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRotateSpecialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRotateSpecial(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.Rotation RotateSpecial, System.AsyncCallback callback, object asyncState);
        
        void EndSetRotateSpecial(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetJrnLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetJrnLineChars(string ConsumerID, int JrnLineChars, System.AsyncCallback callback, object asyncState);
        
        void EndSetJrnLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineCharsListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetJrnLineCharsList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetJrnLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetJrnLineHeight(string ConsumerID, int JrnLineHeight, System.AsyncCallback callback, object asyncState);
        
        void EndSetJrnLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetJrnLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetJrnLineSpacing(string ConsumerID, int JrnLineSpacing, System.AsyncCallback callback, object asyncState);
        
        void EndSetJrnLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineWidth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLineWidthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetJrnLineWidth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetJrnLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetJrnLetterQuality(string ConsumerID, bool JrnLetterQuality, System.AsyncCallback callback, object asyncState);
        
        void EndSetJrnLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnEmpty", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnEmptyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetJrnEmpty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnNearEnd", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnNearEndResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetJrnNearEnd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCartridgeState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCartridgeStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetJrnCartridgeState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetJrnCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetJrnCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetJrnCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetJrnCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetJrnCurrentCartridge(string ConsumerID, int JrnCurrentCartridge, System.AsyncCallback callback, object asyncState);
        
        void EndSetJrnCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRecLineChars(string ConsumerID, int RecLineChars, System.AsyncCallback callback, object asyncState);
        
        void EndSetRecLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineCharsListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetRecLineCharsList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRecLineHeight(string ConsumerID, int RecLineHeight, System.AsyncCallback callback, object asyncState);
        
        void EndSetRecLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRecLineSpacing(string ConsumerID, int RecLineSpacing, System.AsyncCallback callback, object asyncState);
        
        void EndSetRecLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineWidth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLineWidthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecLineWidth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetRecLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRecLetterQuality(string ConsumerID, bool RecLetterQuality, System.AsyncCallback callback, object asyncState);
        
        void EndSetRecLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecEmpty", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecEmptyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetRecEmpty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecNearEnd", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecNearEndResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetRecNearEnd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxLines", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecSidewaysMaxLines(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecSidewaysMaxCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecSidewaysMaxChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLinesToPaperCut", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecLinesToPaperCutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecLinesToPaperCut(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecLinesToPaperCut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBarCodeRotationList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBarCodeRotationListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetRecBarCodeRotationList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBitmapRotationList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecBitmapRotationListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetRecBitmapRotationList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCartridgeState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCartridgeStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetRecCartridgeState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetRecCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetRecCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetRecCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetRecCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetRecCurrentCartridge(string ConsumerID, int RecCurrentCartridge, System.AsyncCallback callback, object asyncState);
        
        void EndSetRecCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLineChars(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetSlpLineChars(string ConsumerID, int SlpLineChars, System.AsyncCallback callback, object asyncState);
        
        void EndSetSlpLineChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineCharsListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLineCharsList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.LineCharsList EndGetSlpLineCharsList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLineHeight(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineHeight", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineHeightResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetSlpLineHeight(string ConsumerID, int SlpLineHeight, System.AsyncCallback callback, object asyncState);
        
        void EndSetSlpLineHeight(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLineSpacing(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineSpacing", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLineSpacingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetSlpLineSpacing(string ConsumerID, int SlpLineSpacing, System.AsyncCallback callback, object asyncState);
        
        void EndSetSlpLineSpacing(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineWidth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLineWidthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLineWidth(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpLineWidth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLetterQuality(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetSlpLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLetterQuality", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpLetterQualityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetSlpLetterQuality(string ConsumerID, bool SlpLetterQuality, System.AsyncCallback callback, object asyncState);
        
        void EndSetSlpLetterQuality(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpEmpty", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpEmptyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpEmpty(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetSlpEmpty(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpNearEnd", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpNearEndResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpNearEnd(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetSlpNearEnd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxLines", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpSidewaysMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpSidewaysMaxLines(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxChars", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpSidewaysMaxCharsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpSidewaysMaxChars(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpSidewaysMaxChars(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpMaxLines", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpMaxLinesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpMaxLines(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpMaxLines(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLinesNearEndToEnd", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpLinesNearEndToEndResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpLinesNearEndToEnd(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpLinesNearEndToEnd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBarCodeRotationList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBarCodeRotationListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpBarCodeRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetSlpBarCodeRotationList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBitmapRotationList", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpBitmapRotationListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpBitmapRotationList(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.RotationList EndGetSlpBitmapRotationList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpPrintSide", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpPrintSideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpPrintSide(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide EndGetSlpPrintSide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCartridgeState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCartridgeStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpCartridgeState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterCartridgeStates EndGetSlpCartridgeState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetSlpCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetSlpCurrentCartridge(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetSlpCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpCurrentCartridge", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetSlpCurrentCartridgeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetSlpCurrentCartridge(string ConsumerID, int SlpCurrentCartridge, System.AsyncCallback callback, object asyncState);
        
        void EndSetSlpCurrentCartridge(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentPageMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapConcurrentPageModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapConcurrentPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapConcurrentPageMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPageMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapRecPageModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapRecPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapRecPageMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPageMode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapSlpPageModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapSlpPageMode(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapSlpPageMode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeArea", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeAreaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModeArea(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.Point EndGetPageModeArea(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeDescriptor", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeDescriptorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModeDescriptor(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetPageModeDescriptor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeHorizontalPosition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeHorizontalPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModeHorizontalPosition(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetPageModeHorizontalPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeHorizontalPosition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeHorizontalPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPageModeHorizontalPosition(string ConsumerID, int PageModeHorizontalPosition, System.AsyncCallback callback, object asyncState);
        
        void EndSetPageModeHorizontalPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceServiceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetDeviceServiceDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceServiceVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion EndGetDeviceServiceVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPhysicalDeviceDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetPhysicalDeviceDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPhysicalDeviceName(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetPhysicalDeviceName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginOpenSession(string ConsumerID, string EndpointAddress, System.AsyncCallback callback, object asyncState);
        
        void EndOpenSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginOpenDevice(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndOpenDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginCloseDevice(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndCloseDevice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginCloseSession(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndCloseSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearPrintArea", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearPrintAreaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginClearPrintArea(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearPrintArea(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PageModePrint", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PageModePrintResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPageModePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintControl Control, System.AsyncCallback callback, object asyncState);
        
        void EndPageModePrint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginInsertion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginInsertionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginBeginInsertion(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState);
        
        void EndBeginInsertion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginRemoval", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/BeginRemovalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginBeginRemoval(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState);
        
        void EndBeginRemoval(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ChangePrintSide", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ChangePrintSideResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginChangePrintSide(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterSide Side, System.AsyncCallback callback, object asyncState);
        
        void EndChangePrintSide(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CutPaper", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CutPaperResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginCutPaper(string ConsumerID, int Percentage, System.AsyncCallback callback, object asyncState);
        
        void EndCutPaper(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndInsertion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndInsertionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginEndInsertion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndEndInsertion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndRemoval", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/EndRemovalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginEndRemoval(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndEndRemoval(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/MarkFeed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/MarkFeedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginMarkFeed(string ConsumerID, int Type, System.AsyncCallback callback, object asyncState);
        
        void EndMarkFeed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBarCode", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBarCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintBarCode(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, Silverlight_ConsumerLongPollingSample.POSPrinterService.BarCodeTextPosition TextPosition, System.AsyncCallback callback, object asyncState);
        
        void EndPrintBarCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBitmap", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintBitmapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintBitmap(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState);
        
        void EndPrintBitmap(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintImmediate", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintImmediateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintImmediate(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState);
        
        void EndPrintImmediate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintNormal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintNormalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState);
        
        void EndPrintNormal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintTwoNormal", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintTwoNormalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintTwoNormal(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data1, string Data2, System.AsyncCallback callback, object asyncState);
        
        void EndPrintTwoNormal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RotatePrint", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RotatePrintResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginRotatePrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, int Rotation, System.AsyncCallback callback, object asyncState);
        
        void EndRotatePrint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBitmap", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetBitmapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetBitmap(string ConsumerID, int BitmapNumber, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string FileName, int Width, int Alignment, System.AsyncCallback callback, object asyncState);
        
        void EndSetBitmap(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetLogo", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetLogoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetLogo(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterLogoLocation Location, string Data, System.AsyncCallback callback, object asyncState);
        
        void EndSetLogo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/TransactionPrint", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/TransactionPrintResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginTransactionPrint(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterTransactionControl Control, System.AsyncCallback callback, object asyncState);
        
        void EndTransactionPrint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ValidateData", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ValidateDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginValidateData(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, string Data, System.AsyncCallback callback, object asyncState);
        
        void EndValidateData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintMemoryBitmap", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PrintMemoryBitmapResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPrintMemoryBitmap(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation Station, byte[] Data, Silverlight_ConsumerLongPollingSample.POSPrinterService.BitmapType Type, int Width, int Alignment, System.AsyncCallback callback, object asyncState);
        
        void EndPrintMemoryBitmap(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearOutput", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClearOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginClearOutput(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndClearOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginCheckHealth(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.HealthCheckLevel Level, System.AsyncCallback callback, object asyncState);
        
        void EndCheckHealth(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginClaim(string ConsumerID, int Timeout, System.AsyncCallback callback, object asyncState);
        
        void EndClaim(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginDirectIO(string ConsumerID, int Command, int Data, object Obj, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.DirectIOData EndDirectIO(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginRelease(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndRelease(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginResetStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        void EndResetStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginRetrieveStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        string EndRetrieveStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginUpdateStatistics(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.StatisticList StatisticsBuffer, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginCompareFirmwareVersion(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.CompareFirmwareResult EndCompareFirmwareVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginUpdateFirmware(string ConsumerID, string FirmwareFileName, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateFirmware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetWSPOSVersion(System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion EndGetWSPOSVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginPollForUPOSEvent(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEvent EndPollForUPOSEvent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetEventResponse(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinterEventResponse EventResponse, System.AsyncCallback callback, object asyncState);
        
        void EndSetEventResponse(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapPowerReporting(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerReporting EndGetCapPowerReporting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapStatisticsReporting(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapStatisticsReporting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapUpdateStatistics(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapUpdateStatistics(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapCompareFirmwareVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapCompareFirmwareVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCapUpdateFirmware(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetCapUpdateFirmware(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetCheckHealthText(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetCheckHealthText(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetClaimed(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetClaimed(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceEnabled(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetDeviceEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetDeviceEnabled(string ConsumerID, bool DeviceEnabled, System.AsyncCallback callback, object asyncState);
        
        void EndSetDeviceEnabled(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetFreezeEvents(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        bool EndGetFreezeEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetFreezeEvents(string ConsumerID, bool FreezeEvents, System.AsyncCallback callback, object asyncState);
        
        void EndSetFreezeEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPowerNotify(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerNotification EndGetPowerNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPowerNotify(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerNotification PowerNotify, System.AsyncCallback callback, object asyncState);
        
        void EndSetPowerNotify(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPowerState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PowerState EndGetPowerState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetState(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.ControlState EndGetState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceControlDescription(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        string EndGetDeviceControlDescription(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetDeviceControlVersion(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.UposVersion EndGetDeviceControlVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintArea", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintAreaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModePrintArea(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle EndGetPageModePrintArea(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintArea", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintAreaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPageModePrintArea(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle PageModePrintArea, System.AsyncCallback callback, object asyncState);
        
        void EndSetPageModePrintArea(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintDirection", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModePrintDirectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModePrintDirection(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection EndGetPageModePrintDirection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintDirection", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModePrintDirectionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPageModePrintDirection(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection PageModePrintDirection, System.AsyncCallback callback, object asyncState);
        
        void EndSetPageModePrintDirection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeStation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeStationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModeStation(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation EndGetPageModeStation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeStation", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeStationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPageModeStation(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation PageModeStation, System.AsyncCallback callback, object asyncState);
        
        void EndSetPageModeStation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeVerticalPosition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetPageModeVerticalPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetPageModeVerticalPosition(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetPageModeVerticalPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeVerticalPosition", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/SetPageModeVerticalPositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginSetPageModeVerticalPosition(string ConsumerID, int PageModeVerticalPosition, System.AsyncCallback callback, object asyncState);
        
        void EndSetPageModeVerticalPosition(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGenerateConsumerID(System.AsyncCallback callback, object asyncState);
        
        string EndGenerateConsumerID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginGetProviderSessionTimeout(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        int EndGetProviderSessionTimeout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Silverlight_ConsumerLongPollingSample.POSPrinterService.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/POSPrinter/UposException", Name="UposException")]
        System.IAsyncResult BeginKeepAlive(string ConsumerID, System.AsyncCallback callback, object asyncState);
        
        void EndKeepAlive(System.IAsyncResult result);
    }
}
