/*
 * Declares completion events on a service proxy that derives from ClientBase over the POSPrinter
 * contract and also implements that contract, so callers can subscribe to a per-operation event
 * for the outcome of a call. Operations that only act or set a value use the plain
 * AsyncCompletedEventArgs, while getters use their own args type. Handlers should check Error and
 * Cancelled on the args before relying on any other data.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService
{
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter
    {
        /// <summary>
        /// The plain AsyncCompletedEventArgs gives a handler only Error, Cancelled and UserState,
        /// so nothing else about the feed can be read from it.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> MarkFeedCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PageModePrintCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintBarCodeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintBitmapCompleted;
        
        /// <summary>
        /// The getter and setter for receipt letter quality report through different args types:
        /// the getter has a dedicated class and SetRecLetterQualityCompleted below uses the plain
        /// base type.
        /// </summary>
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLetterQualityCompletedEventArgs> GetRecLetterQualityCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRecLetterQualityCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecEmptyCompletedEventArgs> GetRecEmptyCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecNearEndCompletedEventArgs> GetRecNearEndCompleted;
        
        /// <summary>
        /// Sideways chars and sideways lines are separate getters with separate events, so reading
        /// both means handling two completions.
        /// </summary>
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecSidewaysMaxCharsCompletedEventArgs> GetRecSidewaysMaxCharsCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecSidewaysMaxLinesCompletedEventArgs> GetRecSidewaysMaxLinesCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLinesToPaperCutCompletedEventArgs> GetRecLinesToPaperCutCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecBarCodeRotationListCompletedEventArgs> GetRecBarCodeRotationListCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecBitmapRotationListCompletedEventArgs> GetRecBitmapRotationListCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecCartridgeStateCompletedEventArgs> GetRecCartridgeStateCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecCurrentCartridgeCompletedEventArgs> GetRecCurrentCartridgeCompleted;
        
        /// <summary>
        /// Setting the current receipt cartridge reports through the plain args type, unlike its
        /// getter just above.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRecCurrentCartridgeCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetSlpLineCharsCompletedEventArgs> GetSlpLineCharsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpLineCharsCompleted;
        
        /// <summary>
        /// The slip line-chars list has its own getter event, separate from the single-value
        /// GetSlpLineCharsCompleted and its setter.
        /// </summary>
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetSlpLineCharsListCompletedEventArgs> GetSlpLineCharsListCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetSlpLineHeightCompletedEventArgs> GetSlpLineHeightCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpLineHeightCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetSlpLineSpacingCompletedEventArgs> GetSlpLineSpacingCompleted;
    }
}
