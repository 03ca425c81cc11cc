namespace WinRT_ConsumerLongPollingSample.WSPOSReferProxy {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;
    using UnifiedPOS.POSPrinter.V1_3;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        public POSPrinterClient() : 
                base(POSPrinterClient.GetDefaultBinding(), POSPrinterClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_POSPrinter.ToString();
        }
        
        public POSPrinterClient(EndpointConfiguration endpointConfiguration) : 
                base(POSPrinterClient.GetBindingForEndpoint(endpointConfiguration), POSPrinterClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public POSPrinterClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(POSPrinterClient.GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public POSPrinterClient(EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress) : 
                base(POSPrinterClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public POSPrinterClient(Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Task MarkFeedAsync(string ConsumerID, int Type) {
            return base.Channel.MarkFeedAsync(ConsumerID, Type);
        }
        
        public Task PageModePrintAsync(string ConsumerID, PageModePrintControl Control) {
            return base.Channel.PageModePrintAsync(ConsumerID, Control);
        }
        
        public Task PrintBarCodeAsync(string ConsumerID, PrinterStation Station, string Data, int Symbology, int Height, int Width, int Alignment, BarCodeTextPosition TextPosition) {
            return base.Channel.PrintBarCodeAsync(ConsumerID, Station, Data, Symbology, Height, Width, Alignment, TextPosition);
        }
        
        public Task PrintBitmapAsync(string ConsumerID, PrinterStation Station, string FileName, int Width, int Alignment) {
            return base.Channel.PrintBitmapAsync(ConsumerID, Station, FileName, Width, Alignment);
        }
        
        public Task PrintImmediateAsync(string ConsumerID, PrinterStation Station, string Data) {
            return base.Channel.PrintImmediateAsync(ConsumerID, Station, Data);
        }
        
        public Task PrintMemoryBitmapAsync(string ConsumerID, PrinterStation Station, byte[] Data, BitmapType Type, int Width, int Alignment) {
            return base.Channel.PrintMemoryBitmapAsync(ConsumerID, Station, Data, Type, Width, Alignment);
        }
        
        public Task PrintNormalAsync(string ConsumerID, PrinterStation Station, string Data) {
            return base.Channel.PrintNormalAsync(ConsumerID, Station, Data);
        }
        
        public Task PrintTwoNormalAsync(string ConsumerID, PrinterStation Station, string Data1, string Data2) {
            return base.Channel.PrintTwoNormalAsync(ConsumerID, Station, Data1, Data2);
        }
        
        public Task RotatePrintAsync(string ConsumerID, PrinterStation Station, int Rotation) {
            return base.Channel.RotatePrintAsync(ConsumerID, Station, Rotation);
        }
        
        public Task SetBitmapAsync(string ConsumerID, int BitmapNumber, PrinterStation Station, string FileName, int Width, int Alignment) {
            return base.Channel.SetBitmapAsync(ConsumerID, BitmapNumber, Station, FileName, Width, Alignment);
        }
        
        public Task SetLogoAsync(string ConsumerID, PrinterLogoLocation Location, string Data) {
            return base.Channel.SetLogoAsync(ConsumerID, Location, Data);
        }
        
        public Task TransactionPrintAsync(string ConsumerID, PrinterStation Station, PrinterTransactionControl Control) {
            return base.Channel.TransactionPrintAsync(ConsumerID, Station, Control);
        }
        
        public Task ValidateDataAsync(string ConsumerID, PrinterStation Station, string Data) {
            return base.Channel.ValidateDataAsync(ConsumerID, Station, Data);
        }
        
        public Task<UposVersion> GetWSPOSVersionAsync() {
            return base.Channel.GetWSPOSVersionAsync();
        }
        
        public Task<string> GenerateConsumerIDAsync() {
            return base.Channel.GenerateConsumerIDAsync();
        }
        
        public Task OpenSessionAsync(string ConsumerID, string EndpointAddress) {
            return base.Channel.OpenSessionAsync(ConsumerID, EndpointAddress);
        }
        
        public Task CloseSessionAsync(string ConsumerID) {
            return base.Channel.CloseSessionAsync(ConsumerID);
        }
        
        public Task<int> GetProviderSessionTimeoutAsync(string ConsumerID) {
            return base.Channel.GetProviderSessionTimeoutAsync(ConsumerID);
        }
        
        public Task KeepAliveAsync(string ConsumerID) {
            return base.Channel.KeepAliveAsync(ConsumerID);
        }
        
        public Task OpenDeviceAsync(string ConsumerID) {
            return base.Channel.OpenDeviceAsync(ConsumerID);
        }
        
        public Task CloseDeviceAsync(string ConsumerID) {
            return base.Channel.CloseDeviceAsync(ConsumerID);
        }
        
        public Task<POSPrinterEvent> PollForUPOSEventAsync(string ConsumerID) {
            return base.Channel.PollForUPOSEventAsync(ConsumerID);
        }
        
        public Task SetEventResponseAsync(string ConsumerID, POSPrinterEventResponse EventResponse) {
            return base.Channel.SetEventResponseAsync(ConsumerID, EventResponse);
        }
        
        public Task<bool> GetSlpLetterQualityAsync(string ConsumerID) {
            return base.Channel.GetSlpLetterQualityAsync(ConsumerID);
        }
        
        public Task SetSlpLetterQualityAsync(string ConsumerID, bool SlpLetterQuality) {
            return base.Channel.SetSlpLetterQualityAsync(ConsumerID, SlpLetterQuality);
        }
        
        public Task<bool> GetSlpEmptyAsync(string ConsumerID) {
            return base.Channel.GetSlpEmptyAsync(ConsumerID);
        }
        
        public Task<bool> GetSlpNearEndAsync(string ConsumerID) {
            return base.Channel.GetSlpNearEndAsync(ConsumerID);
        }
        
        public Task<int> GetSlpSidewaysMaxLinesAsync(string ConsumerID) {
            return base.Channel.GetSlpSidewaysMaxLinesAsync(ConsumerID);
        }
        
        public Task<int> GetSlpSidewaysMaxCharsAsync(string ConsumerID) {
            return base.Channel.GetSlpSidewaysMaxCharsAsync(ConsumerID);
        }
        
        public Task<int> GetSlpMaxLinesAsync(string ConsumerID) {
            return base.Channel.GetSlpMaxLinesAsync(ConsumerID);
        }
        
        public Task<int> GetSlpLinesNearEndToEndAsync(string ConsumerID) {
            return base.Channel.GetSlpLinesNearEndToEndAsync(ConsumerID);
        }
        
        public Task<RotationList> GetSlpBarCodeRotationListAsync(string ConsumerID) {
            return base.Channel.GetSlpBarCodeRotationListAsync(ConsumerID);
        }
        
        public Task<RotationList> GetSlpBitmapRotationListAsync(string ConsumerID) {
            return base.Channel.GetSlpBitmapRotationListAsync(ConsumerID);
        }
        
        public Task<PrinterSide> GetSlpPrintSideAsync(string ConsumerID) {
            return base.Channel.GetSlpPrintSideAsync(ConsumerID);
        }
        
        public Task<PrinterCartridgeStates> GetSlpCartridgeStateAsync(string ConsumerID) {
            return base.Channel.GetSlpCartridgeStateAsync(ConsumerID);
        }
        
        public Task<int> GetSlpCurrentCartridgeAsync(string ConsumerID) {
            return base.Channel.GetSlpCurrentCartridgeAsync(ConsumerID);
        }
        
        public Task SetSlpCurrentCartridgeAsync(string ConsumerID, int SlpCurrentCartridge) {
            return base.Channel.SetSlpCurrentCartridgeAsync(ConsumerID, SlpCurrentCartridge);
        }
        
        public Task ClaimAsync(string ConsumerID, int Timeout) {
            return base.Channel.ClaimAsync(ConsumerID, Timeout);
        }
        
        public Task ReleaseAsync(string ConsumerID) {
            return base.Channel.ReleaseAsync(ConsumerID);
        }
        
        public Task CheckHealthAsync(string ConsumerID, HealthCheckLevel Level) {
            return base.Channel.CheckHealthAsync(ConsumerID, Level);
        }
        
        public Task ClearOutputAsync(string ConsumerID) {
            return base.Channel.ClearOutputAsync(ConsumerID);
        }
        
        public Task<DirectIOData> DirectIOAsync(string ConsumerID, int Command, int Data, object Obj) {
            return base.Channel.DirectIOAsync(ConsumerID, Command, Data, Obj);
        }
        
        public Task<CompareFirmwareResult> CompareFirmwareVersionAsync(string ConsumerID, string FirmwareFileName) {
            return base.Channel.CompareFirmwareVersionAsync(ConsumerID, FirmwareFileName);
        }
        
        public Task ResetStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer) {
            return base.Channel.ResetStatisticsAsync(ConsumerID, StatisticsBuffer);
        }
        
        public Task<string> RetrieveStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer) {
            return base.Channel.RetrieveStatisticsAsync(ConsumerID, StatisticsBuffer);
        }
        
        public Task UpdateFirmwareAsync(string ConsumerID, string FirmwareFileName) {
            return base.Channel.UpdateFirmwareAsync(ConsumerID, FirmwareFileName);
        }
        
        public Task UpdateStatisticsAsync(string ConsumerID, StatisticList StatisticsBuffer) {
            return base.Channel.UpdateStatisticsAsync(ConsumerID, StatisticsBuffer);
        }
        
        public Task BeginInsertionAsync(string ConsumerID, int Timeout) {
            return base.Channel.BeginInsertionAsync(ConsumerID, Timeout);
        }
        
        public Task BeginRemovalAsync(string ConsumerID, int Timeout) {
            return base.Channel.BeginRemovalAsync(ConsumerID, Timeout);
        }
        
        public Task ChangePrintSideAsync(string ConsumerID, PrinterSide Side) {
            return base.Channel.ChangePrintSideAsync(ConsumerID, Side);
        }
        
        public Task ClearPrintAreaAsync(string ConsumerID) {
            return base.Channel.ClearPrintAreaAsync(ConsumerID);
        }
        
        public Task CutPaperAsync(string ConsumerID, int Percentage) {
            return base.Channel.CutPaperAsync(ConsumerID, Percentage);
        }
        
        public Task DrawRuledLineAsync(string ConsumerID, PrinterStation Station, PositionList PositionList, int LineDirection, int LineWidth, PrinterLineStyle LineStyle, int LineColor) {
            return base.Channel.DrawRuledLineAsync(ConsumerID, Station, PositionList, LineDirection, LineWidth, LineStyle, LineColor);
        }
        
        public Task EndInsertionAsync(string ConsumerID) {
            return base.Channel.EndInsertionAsync(ConsumerID);
        }
        
        public Task EndRemovalAsync(string ConsumerID) {
            return base.Channel.EndRemovalAsync(ConsumerID);
        }
        
        public Task<bool> GetJrnNearEndAsync(string ConsumerID) {
            return base.Channel.GetJrnNearEndAsync(ConsumerID);
        }
        
        public Task<PrinterCartridgeStates> GetJrnCartridgeStateAsync(string ConsumerID) {
            return base.Channel.GetJrnCartridgeStateAsync(ConsumerID);
        }
        
        public Task<int> GetJrnCurrentCartridgeAsync(string ConsumerID) {
            return base.Channel.GetJrnCurrentCartridgeAsync(ConsumerID);
        }
        
        public Task SetJrnCurrentCartridgeAsync(string ConsumerID, int JrnCurrentCartridge) {
            return base.Channel.SetJrnCurrentCartridgeAsync(ConsumerID, JrnCurrentCartridge);
        }
        
        public Task<int> GetRecLineCharsAsync(string ConsumerID) {
            return base.Channel.GetRecLineCharsAsync(ConsumerID);
        }
        
        public Task SetRecLineCharsAsync(string ConsumerID, int RecLineChars) {
            return base.Channel.SetRecLineCharsAsync(ConsumerID, RecLineChars);
        }
        
        public Task<LineCharsList> GetRecLineCharsListAsync(string ConsumerID) {
            return base.Channel.GetRecLineCharsListAsync(ConsumerID);
        }
        
        public Task<int> GetRecLineHeightAsync(string ConsumerID) {
            return base.Channel.GetRecLineHeightAsync(ConsumerID);
        }
        
        public Task SetRecLineHeightAsync(string ConsumerID, int RecLineHeight) {
            return base.Channel.SetRecLineHeightAsync(ConsumerID, RecLineHeight);
        }
        
        public Task<int> GetRecLineSpacingAsync(string ConsumerID) {
            return base.Channel.GetRecLineSpacingAsync(ConsumerID);
        }
        
        public Task SetRecLineSpacingAsync(string ConsumerID, int RecLineSpacing) {
            return base.Channel.SetRecLineSpacingAsync(ConsumerID, RecLineSpacing);
        }
        
        public Task<int> GetRecLineWidthAsync(string ConsumerID) {
            return base.Channel.GetRecLineWidthAsync(ConsumerID);
        }
        
        public Task<bool> GetRecLetterQualityAsync(string ConsumerID) {
            return base.Channel.GetRecLetterQualityAsync(ConsumerID);
        }
        
        public Task SetRecLetterQualityAsync(string ConsumerID, bool RecLetterQuality) {
            return base.Channel.SetRecLetterQualityAsync(ConsumerID, RecLetterQuality);
        }
        
        public Task<bool> GetRecEmptyAsync(string ConsumerID) {
            return base.Channel.GetRecEmptyAsync(ConsumerID);
        }
        
        public Task<bool> GetRecNearEndAsync(string ConsumerID) {
            return base.Channel.GetRecNearEndAsync(ConsumerID);
        }
        
        public Task<int> GetRecSidewaysMaxCharsAsync(string ConsumerID) {
            return base.Channel.GetRecSidewaysMaxCharsAsync(ConsumerID);
        }
        
        public Task<int> GetRecSidewaysMaxLinesAsync(string ConsumerID) {
            return base.Channel.GetRecSidewaysMaxLinesAsync(ConsumerID);
        }
        
        public Task<int> GetRecLinesToPaperCutAsync(string ConsumerID) {
            return base.Channel.GetRecLinesToPaperCutAsync(ConsumerID);
        }
        
        public Task<RotationList> GetRecBarCodeRotationListAsync(string ConsumerID) {
            return base.Channel.GetRecBarCodeRotationListAsync(ConsumerID);
        }
        
        public Task<RotationList> GetRecBitmapRotationListAsync(string ConsumerID) {
            return base.Channel.GetRecBitmapRotationListAsync(ConsumerID);
        }
        
        public Task<PrinterCartridgeStates> GetRecCartridgeStateAsync(string ConsumerID) {
            return base.Channel.GetRecCartridgeStateAsync(ConsumerID);
        }
        
        public Task<int> GetRecCurrentCartridgeAsync(string ConsumerID) {
            return base.Channel.GetRecCurrentCartridgeAsync(ConsumerID);
        }
        
        public Task SetRecCurrentCartridgeAsync(string ConsumerID, int RecCurrentCartridge) {
            return base.Channel.SetRecCurrentCartridgeAsync(ConsumerID, RecCurrentCartridge);
        }
        
        public Task<int> GetSlpLineCharsAsync(string ConsumerID) {
            return base.Channel.GetSlpLineCharsAsync(ConsumerID);
        }
        
        public Task SetSlpLineCharsAsync(string ConsumerID, int SlpLineChars) {
            return base.Channel.SetSlpLineCharsAsync(ConsumerID, SlpLineChars);
        }
        
        public Task<LineCharsList> GetSlpLineCharsListAsync(string ConsumerID) {
            return base.Channel.GetSlpLineCharsListAsync(ConsumerID);
        }
        
        public Task<int> GetSlpLineHeightAsync(string ConsumerID) {
            return base.Channel.GetSlpLineHeightAsync(ConsumerID);
        }
        
        public Task SetSlpLineHeightAsync(string ConsumerID, int SlpLineHeight) {
            return base.Channel.SetSlpLineHeightAsync(ConsumerID, SlpLineHeight);
        }
        
        public Task<int> GetSlpLineSpacingAsync(string ConsumerID) {
            return base.Channel.GetSlpLineSpacingAsync(ConsumerID);
        }
        
        public Task SetSlpLineSpacingAsync(string ConsumerID, int SlpLineSpacing) {
            return base.Channel.SetSlpLineSpacingAsync(ConsumerID, SlpLineSpacing);
        }
        
        public Task<int> GetSlpLineWidthAsync(string ConsumerID) {
            return base.Channel.GetSlpLineWidthAsync(ConsumerID);
        }
        
        public Task<FontTypefaceList> GetFontTypefaceListAsync(string ConsumerID) {
            return base.Channel.GetFontTypefaceListAsync(ConsumerID);
        }
        
        public Task<bool> GetFlagWhenIdleAsync(string ConsumerID) {
            return base.Channel.GetFlagWhenIdleAsync(ConsumerID);
        }
        
        public Task SetFlagWhenIdleAsync(string ConsumerID, bool FlagWhenIdle) {
            return base.Channel.SetFlagWhenIdleAsync(ConsumerID, FlagWhenIdle);
        }
        
        public Task<bool> GetMapCharacterSetAsync(string ConsumerID) {
            return base.Channel.GetMapCharacterSetAsync(ConsumerID);
        }
        
        public Task SetMapCharacterSetAsync(string ConsumerID, bool MapCharacterSet) {
            return base.Channel.SetMapCharacterSetAsync(ConsumerID, MapCharacterSet);
        }
        
        public Task<MapMode> GetMapModeAsync(string ConsumerID) {
            return base.Channel.GetMapModeAsync(ConsumerID);
        }
        
        public Task SetMapModeAsync(string ConsumerID, MapMode MapMode) {
            return base.Channel.SetMapModeAsync(ConsumerID, MapMode);
        }
        
        public Task<Point> GetPageModeAreaAsync(string ConsumerID) {
            return base.Channel.GetPageModeAreaAsync(ConsumerID);
        }
        
        public Task<int> GetPageModeDescriptorAsync(string ConsumerID) {
            return base.Channel.GetPageModeDescriptorAsync(ConsumerID);
        }
        
        public Task<int> GetPageModeHorizontalPositionAsync(string ConsumerID) {
            return base.Channel.GetPageModeHorizontalPositionAsync(ConsumerID);
        }
        
        public Task SetPageModeHorizontalPositionAsync(string ConsumerID, int PageModeHorizontalPosition) {
            return base.Channel.SetPageModeHorizontalPositionAsync(ConsumerID, PageModeHorizontalPosition);
        }
        
        public Task<Rectangle> GetPageModePrintAreaAsync(string ConsumerID) {
            return base.Channel.GetPageModePrintAreaAsync(ConsumerID);
        }
        
        public Task SetPageModePrintAreaAsync(string ConsumerID, Rectangle PageModePrintArea) {
            return base.Channel.SetPageModePrintAreaAsync(ConsumerID, PageModePrintArea);
        }
        
        public Task<PageModePrintDirection> GetPageModePrintDirectionAsync(string ConsumerID) {
            return base.Channel.GetPageModePrintDirectionAsync(ConsumerID);
        }
        
        public Task SetPageModePrintDirectionAsync(string ConsumerID, PageModePrintDirection PageModePrintDirection) {
            return base.Channel.SetPageModePrintDirectionAsync(ConsumerID, PageModePrintDirection);
        }
        
        public Task<PrinterStation> GetPageModeStationAsync(string ConsumerID) {
            return base.Channel.GetPageModeStationAsync(ConsumerID);
        }
        
        public Task SetPageModeStationAsync(string ConsumerID, PrinterStation PageModeStation) {
            return base.Channel.SetPageModeStationAsync(ConsumerID, PageModeStation);
        }
        
        public Task<int> GetPageModeVerticalPositionAsync(string ConsumerID) {
            return base.Channel.GetPageModeVerticalPositionAsync(ConsumerID);
        }
        
        public Task SetPageModeVerticalPositionAsync(string ConsumerID, int PageModeVerticalPosition) {
            return base.Channel.SetPageModeVerticalPositionAsync(ConsumerID, PageModeVerticalPosition);
        }
        
        public Task<Rotation> GetRotateSpecialAsync(string ConsumerID) {
            return base.Channel.GetRotateSpecialAsync(ConsumerID);
        }
        
        public Task SetRotateSpecialAsync(string ConsumerID, Rotation RotateSpecial) {
            return base.Channel.SetRotateSpecialAsync(ConsumerID, RotateSpecial);
        }
        
        public Task<int> GetJrnLineCharsAsync(string ConsumerID) {
            return base.Channel.GetJrnLineCharsAsync(ConsumerID);
        }
        
        public Task SetJrnLineCharsAsync(string ConsumerID, int JrnLineChars) {
            return base.Channel.SetJrnLineCharsAsync(ConsumerID, JrnLineChars);
        }
        
        public Task<LineCharsList> GetJrnLineCharsListAsync(string ConsumerID) {
            return base.Channel.GetJrnLineCharsListAsync(ConsumerID);
        }
        
        public Task<int> GetJrnLineHeightAsync(string ConsumerID) {
            return base.Channel.GetJrnLineHeightAsync(ConsumerID);
        }
        
        public Task SetJrnLineHeightAsync(string ConsumerID, int JrnLineHeight) {
            return base.Channel.SetJrnLineHeightAsync(ConsumerID, JrnLineHeight);
        }
        
        public Task<int> GetJrnLineSpacingAsync(string ConsumerID) {
            return base.Channel.GetJrnLineSpacingAsync(ConsumerID);
        }
        
        public Task SetJrnLineSpacingAsync(string ConsumerID, int JrnLineSpacing) {
            return base.Channel.SetJrnLineSpacingAsync(ConsumerID, JrnLineSpacing);
        }
        
        public Task<int> GetJrnLineWidthAsync(string ConsumerID) {
            return base.Channel.GetJrnLineWidthAsync(ConsumerID);
        }
        
        public Task<bool> GetJrnLetterQualityAsync(string ConsumerID) {
            return base.Channel.GetJrnLetterQualityAsync(ConsumerID);
        }
        
        public Task SetJrnLetterQualityAsync(string ConsumerID, bool JrnLetterQuality) {
            return base.Channel.SetJrnLetterQualityAsync(ConsumerID, JrnLetterQuality);
        }
        
        public Task<bool> GetJrnEmptyAsync(string ConsumerID) {
            return base.Channel.GetJrnEmptyAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpPresentAsync(string ConsumerID) {
            return base.Channel.GetCapSlpPresentAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpFullslipAsync(string ConsumerID) {
            return base.Channel.GetCapSlpFullslipAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlp2ColorAsync(string ConsumerID) {
            return base.Channel.GetCapSlp2ColorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpBarCodeAsync(string ConsumerID) {
            return base.Channel.GetCapSlpBarCodeAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpBitmapAsync(string ConsumerID) {
            return base.Channel.GetCapSlpBitmapAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpBoldAsync(string ConsumerID) {
            return base.Channel.GetCapSlpBoldAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpDhighAsync(string ConsumerID) {
            return base.Channel.GetCapSlpDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpDwideAsync(string ConsumerID) {
            return base.Channel.GetCapSlpDwideAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpDwideDhighAsync(string ConsumerID) {
            return base.Channel.GetCapSlpDwideDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpEmptySensorAsync(string ConsumerID) {
            return base.Channel.GetCapSlpEmptySensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpItalicAsync(string ConsumerID) {
            return base.Channel.GetCapSlpItalicAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpLeft90Async(string ConsumerID) {
            return base.Channel.GetCapSlpLeft90Async(ConsumerID);
        }
        
        public Task<bool> GetCapSlpNearEndSensorAsync(string ConsumerID) {
            return base.Channel.GetCapSlpNearEndSensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpRight90Async(string ConsumerID) {
            return base.Channel.GetCapSlpRight90Async(ConsumerID);
        }
        
        public Task<bool> GetCapSlpRotate180Async(string ConsumerID) {
            return base.Channel.GetCapSlpRotate180Async(ConsumerID);
        }
        
        public Task<bool> GetCapSlpUnderlineAsync(string ConsumerID) {
            return base.Channel.GetCapSlpUnderlineAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpBothSidesPrintAsync(string ConsumerID) {
            return base.Channel.GetCapSlpBothSidesPrintAsync(ConsumerID);
        }
        
        public Task<int> GetCapSlpCartridgeSensorAsync(string ConsumerID) {
            return base.Channel.GetCapSlpCartridgeSensorAsync(ConsumerID);
        }
        
        public Task<int> GetCapSlpColorAsync(string ConsumerID) {
            return base.Channel.GetCapSlpColorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapSlpPageModeAsync(string ConsumerID) {
            return base.Channel.GetCapSlpPageModeAsync(ConsumerID);
        }
        
        public Task<int> GetCapSlpRuledLineAsync(string ConsumerID) {
            return base.Channel.GetCapSlpRuledLineAsync(ConsumerID);
        }
        
        public Task<bool> GetAsyncModeAsync(string ConsumerID) {
            return base.Channel.GetAsyncModeAsync(ConsumerID);
        }
        
        public Task SetAsyncModeAsync(string ConsumerID, bool AsyncMode) {
            return base.Channel.SetAsyncModeAsync(ConsumerID, AsyncMode);
        }
        
        public Task<PrinterCartridgeNotify> GetCartridgeNotifyAsync(string ConsumerID) {
            return base.Channel.GetCartridgeNotifyAsync(ConsumerID);
        }
        
        public Task SetCartridgeNotifyAsync(string ConsumerID, PrinterCartridgeNotify CartridgeNotify) {
            return base.Channel.SetCartridgeNotifyAsync(ConsumerID, CartridgeNotify);
        }
        
        public Task<int> GetCharacterSetAsync(string ConsumerID) {
            return base.Channel.GetCharacterSetAsync(ConsumerID);
        }
        
        public Task SetCharacterSetAsync(string ConsumerID, int CharacterSet) {
            return base.Channel.SetCharacterSetAsync(ConsumerID, CharacterSet);
        }
        
        public Task<CharacterSetList> GetCharacterSetListAsync(string ConsumerID) {
            return base.Channel.GetCharacterSetListAsync(ConsumerID);
        }
        
        public Task<bool> GetCoverOpenAsync(string ConsumerID) {
            return base.Channel.GetCoverOpenAsync(ConsumerID);
        }
        
        public Task<PrinterErrorLevel> GetErrorLevelAsync(string ConsumerID) {
            return base.Channel.GetErrorLevelAsync(ConsumerID);
        }
        
        public Task<PrinterStation> GetErrorStationAsync(string ConsumerID) {
            return base.Channel.GetErrorStationAsync(ConsumerID);
        }
        
        public Task<string> GetErrorStringAsync(string ConsumerID) {
            return base.Channel.GetErrorStringAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnBoldAsync(string ConsumerID) {
            return base.Channel.GetCapJrnBoldAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnDhighAsync(string ConsumerID) {
            return base.Channel.GetCapJrnDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnDwideAsync(string ConsumerID) {
            return base.Channel.GetCapJrnDwideAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnDwideDhighAsync(string ConsumerID) {
            return base.Channel.GetCapJrnDwideDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnEmptySensorAsync(string ConsumerID) {
            return base.Channel.GetCapJrnEmptySensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnItalicAsync(string ConsumerID) {
            return base.Channel.GetCapJrnItalicAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnNearEndSensorAsync(string ConsumerID) {
            return base.Channel.GetCapJrnNearEndSensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnUnderlineAsync(string ConsumerID) {
            return base.Channel.GetCapJrnUnderlineAsync(ConsumerID);
        }
        
        public Task<int> GetCapJrnCartridgeSensorAsync(string ConsumerID) {
            return base.Channel.GetCapJrnCartridgeSensorAsync(ConsumerID);
        }
        
        public Task<int> GetCapJrnColorAsync(string ConsumerID) {
            return base.Channel.GetCapJrnColorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecPresentAsync(string ConsumerID) {
            return base.Channel.GetCapRecPresentAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRec2ColorAsync(string ConsumerID) {
            return base.Channel.GetCapRec2ColorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecBarCodeAsync(string ConsumerID) {
            return base.Channel.GetCapRecBarCodeAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecBitmapAsync(string ConsumerID) {
            return base.Channel.GetCapRecBitmapAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecBoldAsync(string ConsumerID) {
            return base.Channel.GetCapRecBoldAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecDhighAsync(string ConsumerID) {
            return base.Channel.GetCapRecDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecDwideAsync(string ConsumerID) {
            return base.Channel.GetCapRecDwideAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecDwideDhighAsync(string ConsumerID) {
            return base.Channel.GetCapRecDwideDhighAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecEmptySensorAsync(string ConsumerID) {
            return base.Channel.GetCapRecEmptySensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecItalicAsync(string ConsumerID) {
            return base.Channel.GetCapRecItalicAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecLeft90Async(string ConsumerID) {
            return base.Channel.GetCapRecLeft90Async(ConsumerID);
        }
        
        public Task<bool> GetCapRecNearEndSensorAsync(string ConsumerID) {
            return base.Channel.GetCapRecNearEndSensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecPapercutAsync(string ConsumerID) {
            return base.Channel.GetCapRecPapercutAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecRight90Async(string ConsumerID) {
            return base.Channel.GetCapRecRight90Async(ConsumerID);
        }
        
        public Task<bool> GetCapRecRotate180Async(string ConsumerID) {
            return base.Channel.GetCapRecRotate180Async(ConsumerID);
        }
        
        public Task<bool> GetCapRecStampAsync(string ConsumerID) {
            return base.Channel.GetCapRecStampAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecUnderlineAsync(string ConsumerID) {
            return base.Channel.GetCapRecUnderlineAsync(ConsumerID);
        }
        
        public Task<int> GetCapRecCartridgeSensorAsync(string ConsumerID) {
            return base.Channel.GetCapRecCartridgeSensorAsync(ConsumerID);
        }
        
        public Task<int> GetCapRecColorAsync(string ConsumerID) {
            return base.Channel.GetCapRecColorAsync(ConsumerID);
        }
        
        public Task<int> GetCapRecMarkFeedAsync(string ConsumerID) {
            return base.Channel.GetCapRecMarkFeedAsync(ConsumerID);
        }
        
        public Task<bool> GetCapRecPageModeAsync(string ConsumerID) {
            return base.Channel.GetCapRecPageModeAsync(ConsumerID);
        }
        
        public Task<int> GetCapRecRuledLineAsync(string ConsumerID) {
            return base.Channel.GetCapRecRuledLineAsync(ConsumerID);
        }
        
        public Task<bool> GetCapCompareFirmwareVersionAsync(string ConsumerID) {
            return base.Channel.GetCapCompareFirmwareVersionAsync(ConsumerID);
        }
        
        public Task<PowerReporting> GetCapPowerReportingAsync(string ConsumerID) {
            return base.Channel.GetCapPowerReportingAsync(ConsumerID);
        }
        
        public Task<bool> GetCapStatisticsReportingAsync(string ConsumerID) {
            return base.Channel.GetCapStatisticsReportingAsync(ConsumerID);
        }
        
        public Task<bool> GetCapUpdateFirmwareAsync(string ConsumerID) {
            return base.Channel.GetCapUpdateFirmwareAsync(ConsumerID);
        }
        
        public Task<bool> GetCapUpdateStatisticsAsync(string ConsumerID) {
            return base.Channel.GetCapUpdateStatisticsAsync(ConsumerID);
        }
        
        public Task<string> GetCheckHealthTextAsync(string ConsumerID) {
            return base.Channel.GetCheckHealthTextAsync(ConsumerID);
        }
        
        public Task<bool> GetClaimedAsync(string ConsumerID) {
            return base.Channel.GetClaimedAsync(ConsumerID);
        }
        
        public Task<bool> GetDeviceEnabledAsync(string ConsumerID) {
            return base.Channel.GetDeviceEnabledAsync(ConsumerID);
        }
        
        public Task SetDeviceEnabledAsync(string ConsumerID, bool DeviceEnabled) {
            return base.Channel.SetDeviceEnabledAsync(ConsumerID, DeviceEnabled);
        }
        
        public Task<bool> GetFreezeEventsAsync(string ConsumerID) {
            return base.Channel.GetFreezeEventsAsync(ConsumerID);
        }
        
        public Task SetFreezeEventsAsync(string ConsumerID, bool FreezeEvents) {
            return base.Channel.SetFreezeEventsAsync(ConsumerID, FreezeEvents);
        }
        
        public Task<int> GetOutputIDAsync(string ConsumerID) {
            return base.Channel.GetOutputIDAsync(ConsumerID);
        }
        
        public Task<PowerNotification> GetPowerNotifyAsync(string ConsumerID) {
            return base.Channel.GetPowerNotifyAsync(ConsumerID);
        }
        
        public Task SetPowerNotifyAsync(string ConsumerID, PowerNotification PowerNotify) {
            return base.Channel.SetPowerNotifyAsync(ConsumerID, PowerNotify);
        }
        
        public Task<PowerState> GetPowerStateAsync(string ConsumerID) {
            return base.Channel.GetPowerStateAsync(ConsumerID);
        }
        
        public Task<ControlState> GetStateAsync(string ConsumerID) {
            return base.Channel.GetStateAsync(ConsumerID);
        }
        
        public Task<string> GetDeviceControlDescriptionAsync(string ConsumerID) {
            return base.Channel.GetDeviceControlDescriptionAsync(ConsumerID);
        }
        
        public Task<UposVersion> GetDeviceControlVersionAsync(string ConsumerID) {
            return base.Channel.GetDeviceControlVersionAsync(ConsumerID);
        }
        
        public Task<string> GetDeviceServiceDescriptionAsync(string ConsumerID) {
            return base.Channel.GetDeviceServiceDescriptionAsync(ConsumerID);
        }
        
        public Task<UposVersion> GetDeviceServiceVersionAsync(string ConsumerID) {
            return base.Channel.GetDeviceServiceVersionAsync(ConsumerID);
        }
        
        public Task<string> GetPhysicalDeviceDescriptionAsync(string ConsumerID) {
            return base.Channel.GetPhysicalDeviceDescriptionAsync(ConsumerID);
        }
        
        public Task<string> GetPhysicalDeviceNameAsync(string ConsumerID) {
            return base.Channel.GetPhysicalDeviceNameAsync(ConsumerID);
        }
        
        public Task<CharacterSetCapability> GetCapCharacterSetAsync(string ConsumerID) {
            return base.Channel.GetCapCharacterSetAsync(ConsumerID);
        }
        
        public Task<bool> GetCapConcurrentJrnRecAsync(string ConsumerID) {
            return base.Channel.GetCapConcurrentJrnRecAsync(ConsumerID);
        }
        
        public Task<bool> GetCapConcurrentJrnSlpAsync(string ConsumerID) {
            return base.Channel.GetCapConcurrentJrnSlpAsync(ConsumerID);
        }
        
        public Task<bool> GetCapConcurrentPageModeAsync(string ConsumerID) {
            return base.Channel.GetCapConcurrentPageModeAsync(ConsumerID);
        }
        
        public Task<bool> GetCapConcurrentRecSlpAsync(string ConsumerID) {
            return base.Channel.GetCapConcurrentRecSlpAsync(ConsumerID);
        }
        
        public Task<bool> GetCapCoverSensorAsync(string ConsumerID) {
            return base.Channel.GetCapCoverSensorAsync(ConsumerID);
        }
        
        public Task<bool> GetCapMapCharacterSetAsync(string ConsumerID) {
            return base.Channel.GetCapMapCharacterSetAsync(ConsumerID);
        }
        
        public Task<bool> GetCapTransactionAsync(string ConsumerID) {
            return base.Channel.GetCapTransactionAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrnPresentAsync(string ConsumerID) {
            return base.Channel.GetCapJrnPresentAsync(ConsumerID);
        }
        
        public Task<bool> GetCapJrn2ColorAsync(string ConsumerID) {
            return base.Channel.GetCapJrn2ColorAsync(ConsumerID);
        }
        
        public virtual Task OpenAsync() {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginOpen(null, null), new Action<IAsyncResult>(((ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual Task CloseAsync() {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginClose(null, null), new Action<IAsyncResult>(((ICommunicationObject)(this)).EndClose));
        }
        
        private static Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_POSPrinter)) {
                BasicHttpBinding result = new BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_POSPrinter)) {
                return new EndpointAddress("http://localhost:8087/POSPrinter.svc/POSPrinterSimulator");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static Binding GetDefaultBinding() {
            return POSPrinterClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_POSPrinter);
        }
        
        private static EndpointAddress GetDefaultEndpointAddress() {
            return POSPrinterClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_POSPrinter);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_POSPrinter,
        }
    }
}
