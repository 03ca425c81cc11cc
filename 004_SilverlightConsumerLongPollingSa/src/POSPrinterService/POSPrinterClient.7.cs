namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        public event System.EventHandler<GetCapRecRotate180CompletedEventArgs> GetCapRecRotate180Completed;
        
        public event System.EventHandler<GetCapRecStampCompletedEventArgs> GetCapRecStampCompleted;
        
        public event System.EventHandler<GetCapRecUnderlineCompletedEventArgs> GetCapRecUnderlineCompleted;
        
        public event System.EventHandler<GetCapRecCartridgeSensorCompletedEventArgs> GetCapRecCartridgeSensorCompleted;
        
        public event System.EventHandler<GetCapRecColorCompletedEventArgs> GetCapRecColorCompleted;
        
        public event System.EventHandler<GetCapRecMarkFeedCompletedEventArgs> GetCapRecMarkFeedCompleted;
        
        public event System.EventHandler<GetCapRecPageModeCompletedEventArgs> GetCapRecPageModeCompleted;
        
        public event System.EventHandler<GetCapRecRuledLineCompletedEventArgs> GetCapRecRuledLineCompleted;
        
        public event System.EventHandler<GetCapSlpPresentCompletedEventArgs> GetCapSlpPresentCompleted;
        
        public event System.EventHandler<GetCapSlpFullslipCompletedEventArgs> GetCapSlpFullslipCompleted;

        public event System.EventHandler<GetCapSlp2ColorCompletedEventArgs> GetCapSlp2ColorCompleted;
        
        public event System.EventHandler<GetCapSlpBarCodeCompletedEventArgs> GetCapSlpBarCodeCompleted;
        
        public event System.EventHandler<GetCapSlpBitmapCompletedEventArgs> GetCapSlpBitmapCompleted;
        
        public event System.EventHandler<GetCapSlpBoldCompletedEventArgs> GetCapSlpBoldCompleted;
        
        public event System.EventHandler<GetCapSlpDhighCompletedEventArgs> GetCapSlpDhighCompleted;
        
        public event System.EventHandler<GetCapSlpDwideCompletedEventArgs> GetCapSlpDwideCompleted;
        
        public event System.EventHandler<GetCapSlpDwideDhighCompletedEventArgs> GetCapSlpDwideDhighCompleted;
        
        public event System.EventHandler<GetCapSlpEmptySensorCompletedEventArgs> GetCapSlpEmptySensorCompleted;
        
        public event System.EventHandler<GetCapSlpItalicCompletedEventArgs> GetCapSlpItalicCompleted;
        
        public event System.EventHandler<GetCapSlpLeft90CompletedEventArgs> GetCapSlpLeft90Completed;
        
        public event System.EventHandler<GetCapSlpNearEndSensorCompletedEventArgs> GetCapSlpNearEndSensorCompleted;

        public event System.EventHandler<GetCapSlpRight90CompletedEventArgs> GetCapSlpRight90Completed;
    }
}
