using System;

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// Each event here is a field-like event, so subscribing with += and unsubscribing with -=
        /// only combine into or remove from its own delegate; a handler removed that was never added
        /// leaves it unchanged.
        /// </summary>
        public event System.EventHandler<GetCapSlpRotate180CompletedEventArgs> GetCapSlpRotate180Completed;
        
        public event System.EventHandler<GetCapSlpUnderlineCompletedEventArgs> GetCapSlpUnderlineCompleted;
        
        public event System.EventHandler<GetCapSlpBothSidesPrintCompletedEventArgs> GetCapSlpBothSidesPrintCompleted;
        
        public event System.EventHandler<GetCapSlpCartridgeSensorCompletedEventArgs> GetCapSlpCartridgeSensorCompleted;
        
        public event System.EventHandler<GetCapSlpColorCompletedEventArgs> GetCapSlpColorCompleted;
        
        public event System.EventHandler<GetCapSlpPageModeCompletedEventArgs> GetCapSlpPageModeCompleted;
        
        /// <summary>
        /// Character mapping and transaction notifications sit between the slip and journal groups
        /// but follow the same pattern, each event its own.
        /// </summary>
        public event System.EventHandler<GetCapMapCharacterSetCompletedEventArgs> GetCapMapCharacterSetCompleted;
        
        public event System.EventHandler<GetCapTransactionCompletedEventArgs> GetCapTransactionCompleted;
        
        /// <summary>
        /// From here the journal station queries repeat the slip pattern; each capability has a
        /// distinct event arguments type, so a handler subscribed to one cannot be attached to
        /// another without a compile error.
        /// </summary>
        public event System.EventHandler<GetCapJrnPresentCompletedEventArgs> GetCapJrnPresentCompleted;
        
        public event System.EventHandler<GetCapJrn2ColorCompletedEventArgs> GetCapJrn2ColorCompleted;
        
        public event System.EventHandler<GetCapJrnBoldCompletedEventArgs> GetCapJrnBoldCompleted;
        
        public event System.EventHandler<GetCapJrnDhighCompletedEventArgs> GetCapJrnDhighCompleted;
        
        public event System.EventHandler<GetCapJrnDwideCompletedEventArgs> GetCapJrnDwideCompleted;
        
        public event System.EventHandler<GetCapJrnDwideDhighCompletedEventArgs> GetCapJrnDwideDhighCompleted;
        
        public event System.EventHandler<GetCapJrnEmptySensorCompletedEventArgs> GetCapJrnEmptySensorCompleted;
        
        public event System.EventHandler<GetCapJrnItalicCompletedEventArgs> GetCapJrnItalicCompleted;
        
        public event System.EventHandler<GetCapJrnNearEndSensorCompletedEventArgs> GetCapJrnNearEndSensorCompleted;
        
        public event System.EventHandler<GetCapJrnUnderlineCompletedEventArgs> GetCapJrnUnderlineCompleted;
        
        public event System.EventHandler<GetCapJrnCartridgeSensorCompletedEventArgs> GetCapJrnCartridgeSensorCompleted;
        
        public event System.EventHandler<GetCapJrnColorCompletedEventArgs> GetCapJrnColorCompleted;
        
        /// <summary>
        /// The receipt station group begins here and follows the same pattern.
        /// </summary>
        public event System.EventHandler<GetCapRecPresentCompletedEventArgs> GetCapRecPresentCompleted;
        
        public event System.EventHandler<GetCapRec2ColorCompletedEventArgs> GetCapRec2ColorCompleted;
    }
}
