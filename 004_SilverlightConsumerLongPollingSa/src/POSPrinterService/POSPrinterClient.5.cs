/*
 * Declares the completion events for asynchronous POS printer operations on a partial WCF client
 * class. The operations cover journal station settings, receipt line settings, the slip ruled-line
 * capability, asynchronous mode, cartridge notification and character set. Every Get event carries
 * an argument type of its own. Every Set event reuses the plain AsyncCompletedEventArgs, whose
 * Error and Cancelled properties report the outcome with no returned value.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter {
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnLineWidthCompletedEventArgs> GetJrnLineWidthCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnLetterQualityCompletedEventArgs> GetJrnLetterQualityCompleted;
        
        /// <summary>
        /// A Set completion returns no value, so a handler should check Error before assuming the
        /// new letter quality took effect.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetJrnLetterQualityCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnEmptyCompletedEventArgs> GetJrnEmptyCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnNearEndCompletedEventArgs> GetJrnNearEndCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnCartridgeStateCompletedEventArgs> GetJrnCartridgeStateCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetJrnCurrentCartridgeCompletedEventArgs> GetJrnCurrentCartridgeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetJrnCurrentCartridgeCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLineCharsCompletedEventArgs> GetRecLineCharsCompleted;
        
        /// <summary>
        /// As with the other Set events, only success, failure or cancellation arrives here, not
        /// the value that was written.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRecLineCharsCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLineCharsListCompletedEventArgs> GetRecLineCharsListCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLineHeightCompletedEventArgs> GetRecLineHeightCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRecLineHeightCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLineSpacingCompletedEventArgs> GetRecLineSpacingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRecLineSpacingCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetRecLineWidthCompletedEventArgs> GetRecLineWidthCompleted;
        
        /// <summary>
        /// This is a capability query, and no matching Set event is declared alongside it.
        /// </summary>
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetCapSlpRuledLineCompletedEventArgs> GetCapSlpRuledLineCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetAsyncModeCompletedEventArgs> GetAsyncModeCompleted;
        
        /// <summary>
        /// Get and Set of asynchronous mode raise separate events, so a handler attached to one
        /// never sees completions of the other.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetAsyncModeCompleted;
        
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetCartridgeNotifyCompletedEventArgs> GetCartridgeNotifyCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCartridgeNotifyCompleted;
        
        /// <summary>
        /// As with the other Get events, the argument type is specific to this operation, so
        /// handlers for different getters cannot share one typed signature.
        /// </summary>
        public event System.EventHandler<Silverlight_ConsumerLongPollingSample.POSPrinterService.GetCharacterSetCompletedEventArgs> GetCharacterSetCompleted;
    }
}
