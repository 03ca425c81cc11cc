namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {

        /// <summary>
        /// Subscribers to this event are told when a character-set change finishes. These are
        /// field-like events: the compiler's add and remove publish the new delegate with a
        /// compare-and-swap, so subscription needs no lock and concurrent callers cannot lose each
        /// other's handlers.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCharacterSetCompleted;
        
        /// <summary>
        /// Subscribers get the character-set list result.
        /// </summary>
        public event System.EventHandler<GetCharacterSetListCompletedEventArgs> GetCharacterSetListCompleted;
        
        /// <summary>
        /// Subscribers get the cover-open query result.
        /// </summary>
        public event System.EventHandler<GetCoverOpenCompletedEventArgs> GetCoverOpenCompleted;
        
        /// <summary>
        /// Subscribers get the error-level query result.
        /// </summary>
        public event System.EventHandler<GetErrorLevelCompletedEventArgs> GetErrorLevelCompleted;
        
        /// <summary>
        /// Subscribers get the error-station query result.
        /// </summary>
        public event System.EventHandler<GetErrorStationCompletedEventArgs> GetErrorStationCompleted;
        
        /// <summary>
        /// Subscribers get the error-string query result.
        /// </summary>
        public event System.EventHandler<GetErrorStringCompletedEventArgs> GetErrorStringCompleted;
        
        /// <summary>
        /// Subscribers get the font typeface list result.
        /// </summary>
        public event System.EventHandler<GetFontTypefaceListCompletedEventArgs> GetFontTypefaceListCompleted;
        
        /// <summary>
        /// Subscribers get the flag-when-idle query result.
        /// </summary>
        public event System.EventHandler<GetFlagWhenIdleCompletedEventArgs> GetFlagWhenIdleCompleted;
        
        /// <summary>
        /// Subscribers are told when a flag-when-idle change finishes. The plain
        /// AsyncCompletedEventArgs carries only completion, error and cancel state, with no result
        /// value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFlagWhenIdleCompleted;
        
        /// <summary>
        /// Subscribers get the map-character-set query result.
        /// </summary>
        public event System.EventHandler<GetMapCharacterSetCompletedEventArgs> GetMapCharacterSetCompleted;
        
        /// <summary>
        /// Subscribers are told when a map-character-set change finishes. The
        /// arguments carry no result value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMapCharacterSetCompleted;
        
        /// <summary>
        /// Subscribers get the mapping-mode query result.
        /// </summary>
        public event System.EventHandler<GetMapModeCompletedEventArgs> GetMapModeCompleted;
        
        /// <summary>
        /// Subscribers are told when a mapping-mode change finishes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMapModeCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode area result.
        /// </summary>
        public event System.EventHandler<GetPageModeAreaCompletedEventArgs> GetPageModeAreaCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode descriptor result.
        /// </summary>
        public event System.EventHandler<GetPageModeDescriptorCompletedEventArgs> GetPageModeDescriptorCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode horizontal position result.
        /// </summary>
        public event System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> GetPageModeHorizontalPositionCompleted;
        
        /// <summary>
        /// Subscribers are told when a page-mode horizontal position change finishes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModeHorizontalPositionCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode print area result.
        /// </summary>
        public event System.EventHandler<GetPageModePrintAreaCompletedEventArgs> GetPageModePrintAreaCompleted;
        
        /// <summary>
        /// Subscribers are told when a page-mode print area change finishes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModePrintAreaCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode print direction result.
        /// </summary>
        public event System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> GetPageModePrintDirectionCompleted;
        
        /// <summary>
        /// Subscribers are told when a page-mode print direction change finishes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModePrintDirectionCompleted;
        
        /// <summary>
        /// Subscribers get the page-mode station result.
        /// </summary>
        public event System.EventHandler<GetPageModeStationCompletedEventArgs> GetPageModeStationCompleted;
    }
}
