/*
 * Declares, on a partial client class built on System.ServiceModel.ClientBase for the POSPrinter
 * contract, one event per listed operation, each typed by its own argument class. Warning 1591,
 * the warning for public members without XML documentation comments, is switched off here and
 * switched back on after the namespace.
 */
#pragma warning disable 1591

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// Each event has its own EventArgs type, so a handler receives an argument object specific
        /// to that operation; the event stays null until a handler is attached.
        /// </summary>
        public event System.EventHandler<GetCapRecBarCodeCompletedEventArgs> GetCapRecBarCodeCompleted;

        public event System.EventHandler<GetCapRecBitmapCompletedEventArgs> GetCapRecBitmapCompleted;

        public event System.EventHandler<GetCapRecBoldCompletedEventArgs> GetCapRecBoldCompleted;

        public event System.EventHandler<GetCapRecDhighCompletedEventArgs> GetCapRecDhighCompleted;

        public event System.EventHandler<GetCapRecDwideCompletedEventArgs> GetCapRecDwideCompleted;

        public event System.EventHandler<GetCapRecDwideDhighCompletedEventArgs> GetCapRecDwideDhighCompleted;

        public event System.EventHandler<GetCapRecEmptySensorCompletedEventArgs> GetCapRecEmptySensorCompleted;

        public event System.EventHandler<GetCapRecItalicCompletedEventArgs> GetCapRecItalicCompleted;

        public event System.EventHandler<GetCapRecLeft90CompletedEventArgs> GetCapRecLeft90Completed;

        public event System.EventHandler<GetCapRecNearEndSensorCompletedEventArgs> GetCapRecNearEndSensorCompleted;

        public event System.EventHandler<GetCapRecPapercutCompletedEventArgs> GetCapRecPapercutCompleted;

        public event System.EventHandler<GetCapRecRight90CompletedEventArgs> GetCapRecRight90Completed;

        public event System.EventHandler<GetCapCompareFirmwareVersionCompletedEventArgs> GetCapCompareFirmwareVersionCompleted;

        public event System.EventHandler<GetCapPowerReportingCompletedEventArgs> GetCapPowerReportingCompleted;

        public event System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> GetCapStatisticsReportingCompleted;

        public event System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> GetCapUpdateFirmwareCompleted;

        public event System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> GetCapUpdateStatisticsCompleted;

        public event System.EventHandler<GetCheckHealthTextCompletedEventArgs> GetCheckHealthTextCompleted;

        public event System.EventHandler<GetClaimedCompletedEventArgs> GetClaimedCompleted;

        public event System.EventHandler<GetDeviceEnabledCompletedEventArgs> GetDeviceEnabledCompleted;

        /// <summary>
        /// Unlike the Get events, this one uses the plain AsyncCompletedEventArgs, which exposes
        /// only Error, Cancelled and UserState, so its handlers receive no result value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDeviceEnabledCompleted;

        /// <summary>
        /// Handlers attached with += accumulate on the event, and each -= removes one matching
        /// delegate.
        /// </summary>
        public event System.EventHandler<GetFreezeEventsCompletedEventArgs> GetFreezeEventsCompleted;
    }
}
#pragma warning restore 1591
