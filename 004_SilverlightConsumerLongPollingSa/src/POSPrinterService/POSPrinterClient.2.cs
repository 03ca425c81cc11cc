/*
 * Declares, for one part of the partial ClientBase-derived client of the POSPrinter contract, the
 * completion events of its asynchronous operations. The argument type of each event shows what a
 * finished call hands back: plain AsyncCompletedEventArgs where no value returns, a per-operation
 * args type otherwise. A handler added after an event was raised never sees that earlier
 * completion.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService
{
    using System;

    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter
    {
        
        /// <summary>
        /// Field-like events: the compiler gives each its own delegate and a lock-free add and
        /// remove, so a subscriber added at the same moment on another thread is not lost.
        /// </summary>
        public event System.EventHandler<GetSlpPrintSideCompletedEventArgs> GetSlpPrintSideCompleted;
        
        /// <summary>
        /// Each typed argument class is distinct, so the compiler rejects a handler written for one
        /// status query if it is attached to another query's event.
        /// </summary>
        public event System.EventHandler<GetSlpCartridgeStateCompletedEventArgs> GetSlpCartridgeStateCompleted;
        
        public event System.EventHandler<GetSlpCurrentCartridgeCompletedEventArgs> GetSlpCurrentCartridgeCompleted;

        /// <summary>
        /// Plain AsyncCompletedEventArgs carries only Error, Cancelled and UserState, so a handler
        /// learns whether the set succeeded by checking Error.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpCurrentCartridgeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClaimCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CheckHealthCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearOutputCompleted;

        /// <summary>
        /// Until a handler is attached the backing delegate is null, so code raising this event
        /// must test for null, ideally on a local copy.
        /// </summary>
        public event System.EventHandler<DirectIOCompletedEventArgs> DirectIOCompleted;

        public event System.EventHandler<CompareFirmwareVersionCompletedEventArgs> CompareFirmwareVersionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ResetStatisticsCompleted;
        
        public event System.EventHandler<RetrieveStatisticsCompletedEventArgs> RetrieveStatisticsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateFirmwareCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateStatisticsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginInsertionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginRemovalCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangePrintSideCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearPrintAreaCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CutPaperCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DrawRuledLineCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndInsertionCompleted;
        
        /// <summary>
        /// Several handlers on one event run in the order they were added, on the raising thread.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndRemovalCompleted;
    }
}
