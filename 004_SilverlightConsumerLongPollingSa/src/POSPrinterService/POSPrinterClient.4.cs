/*
 * Declares completion events for a WCF client of the POSPrinter contract, one per get or set
 * operation on the slip station, page mode, rotation and journal station. Subscribers learn the
 * outcome of each asynchronous call through these events. Get operations report through an args
 * type named after the operation, while set operations, which return no value, share the plain
 * AsyncCompletedEventArgs.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {

        /// <summary>
        /// Set operations carry no result, so handlers can only read from the args whether the call
        /// failed (Error) or was cancelled (Cancelled).
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpLineSpacingCompleted;

        /// <summary>
        /// Each getter event has its own args type, named after its operation, rather than one
        /// shared type.
        /// </summary>
        public event System.EventHandler<GetSlpLineWidthCompletedEventArgs> GetSlpLineWidthCompleted;

        public event System.EventHandler<GetSlpLetterQualityCompletedEventArgs> GetSlpLetterQualityCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpLetterQualityCompleted;

        public event System.EventHandler<GetSlpEmptyCompletedEventArgs> GetSlpEmptyCompleted;

        public event System.EventHandler<GetSlpNearEndCompletedEventArgs> GetSlpNearEndCompleted;

        public event System.EventHandler<GetSlpSidewaysMaxLinesCompletedEventArgs> GetSlpSidewaysMaxLinesCompleted;

        public event System.EventHandler<GetSlpSidewaysMaxCharsCompletedEventArgs> GetSlpSidewaysMaxCharsCompleted;

        public event System.EventHandler<GetSlpMaxLinesCompletedEventArgs> GetSlpMaxLinesCompleted;

        public event System.EventHandler<GetSlpLinesNearEndToEndCompletedEventArgs> GetSlpLinesNearEndToEndCompleted;

        /// <summary>
        /// Page-mode station appears among these events only as a set completion, with no matching
        /// getter event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModeStationCompleted;

        public event System.EventHandler<GetPageModeVerticalPositionCompletedEventArgs> GetPageModeVerticalPositionCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModeVerticalPositionCompleted;

        public event System.EventHandler<GetRotateSpecialCompletedEventArgs> GetRotateSpecialCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetRotateSpecialCompleted;

        /// <summary>
        /// Journal-station events follow the same pairing as the slip ones: typed args for reads,
        /// plain args for writes.
        /// </summary>
        public event System.EventHandler<GetJrnLineCharsCompletedEventArgs> GetJrnLineCharsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetJrnLineCharsCompleted;

        public event System.EventHandler<GetJrnLineCharsListCompletedEventArgs> GetJrnLineCharsListCompleted;

        public event System.EventHandler<GetJrnLineHeightCompletedEventArgs> GetJrnLineHeightCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetJrnLineHeightCompleted;

        public event System.EventHandler<GetJrnLineSpacingCompletedEventArgs> GetJrnLineSpacingCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetJrnLineSpacingCompleted;
    }
}
