namespace Silverlight_ConsumerLongPollingSample.POSPrinterService
{
    using System;

    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter
    {
        
        /// <summary>
        /// Adds a handler to an event's backing field without a lock. It reads the field, builds
        /// the combined list and writes it back only if the field still holds the list it read.
        /// Otherwise it retries, so a subscriber added at the same moment on another thread is not
        /// lost.
        /// </summary>
        private static void AddCompletedHandler<TArgs>(ref System.EventHandler<TArgs> handlers, System.EventHandler<TArgs> value) where TArgs : System.EventArgs
        {
            // The field is read once here. After that, each retry takes the value that
            // CompareExchange reports as current.
            System.EventHandler<TArgs> current = handlers;
            System.EventHandler<TArgs> previous;
            do
            {
                previous = current;
                // Combine returns a new delegate and leaves previous unchanged, so a failed
                // exchange discards only this copy. A null previous yields just value, and a null
                // value leaves the list as it was. Adding the same handler twice makes it run
                // twice.
                System.EventHandler<TArgs> combined = (System.EventHandler<TArgs>)System.Delegate.Combine(previous, value);
                // The loop ends only when the returned value is the very instance that was read,
                // compared by reference through the object casts. Delegate equality compares
                // invocation lists, so another thread's equal but distinct list would end the loop
                // while this change was never stored.
                current = System.Threading.Interlocked.CompareExchange(ref handlers, combined, previous);
            }
            while ((object)current != (object)previous);
        }
        
        /// <summary>
        /// Removes a handler using the same read, rebuild and compare-exchange retry as the add
        /// path.
        /// </summary>
        private static void RemoveCompletedHandler<TArgs>(ref System.EventHandler<TArgs> handlers, System.EventHandler<TArgs> value) where TArgs : System.EventArgs
        {
            System.EventHandler<TArgs> current = handlers;
            System.EventHandler<TArgs> previous;
            do
            {
                previous = current;
                // Remove drops only the last occurrence of value. If value is absent or null,
                // previous comes back unchanged and the exchange simply writes the same list.
                // Removing the only handler leaves null.
                System.EventHandler<TArgs> remaining = (System.EventHandler<TArgs>)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref handlers, remaining, previous);
            }
            while ((object)current != (object)previous);
        }
        
        /// <summary>
        /// Each completion event passes its own backing field by reference, so subscribing and
        /// unsubscribing go through the lock-free helpers above.
        /// </summary>
        public event System.EventHandler<GetSlpPrintSideCompletedEventArgs> GetSlpPrintSideCompleted
        {
            add { AddCompletedHandler(ref this.ap, value); }
            remove { RemoveCompletedHandler(ref this.ap, value); }
        }
        
        public event System.EventHandler<GetSlpCartridgeStateCompletedEventArgs> GetSlpCartridgeStateCompleted
        {
            add { AddCompletedHandler(ref this.aq, value); }
            remove { RemoveCompletedHandler(ref this.aq, value); }
        }
        
        public event System.EventHandler<GetSlpCurrentCartridgeCompletedEventArgs> GetSlpCurrentCartridgeCompleted
        {
            add { AddCompletedHandler(ref this.ar, value); }
            remove { RemoveCompletedHandler(ref this.ar, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetSlpCurrentCartridgeCompleted
        {
            add { AddCompletedHandler(ref this.at, value); }
            remove { RemoveCompletedHandler(ref this.at, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClaimCompleted
        {
            add { AddCompletedHandler(ref this.au, value); }
            remove { RemoveCompletedHandler(ref this.au, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseCompleted
        {
            add { AddCompletedHandler(ref this.av, value); }
            remove { RemoveCompletedHandler(ref this.av, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CheckHealthCompleted
        {
            add { AddCompletedHandler(ref this.aw, value); }
            remove { RemoveCompletedHandler(ref this.aw, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearOutputCompleted
        {
            add { AddCompletedHandler(ref this.ax, value); }
            remove { RemoveCompletedHandler(ref this.ax, value); }
        }

        public event System.EventHandler<DirectIOCompletedEventArgs> DirectIOCompleted
        {
            add { AddCompletedHandler(ref this.ay, value); }
            remove { RemoveCompletedHandler(ref this.ay, value); }
        }

        public event System.EventHandler<CompareFirmwareVersionCompletedEventArgs> CompareFirmwareVersionCompleted
        {
            add { AddCompletedHandler(ref this.az, value); }
            remove { RemoveCompletedHandler(ref this.az, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ResetStatisticsCompleted
        {
            add { AddCompletedHandler(ref this.ba, value); }
            remove { RemoveCompletedHandler(ref this.ba, value); }
        }
        
        public event System.EventHandler<RetrieveStatisticsCompletedEventArgs> RetrieveStatisticsCompleted
        {
            add { AddCompletedHandler(ref this.bb, value); }
            remove { RemoveCompletedHandler(ref this.bb, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateFirmwareCompleted
        {
            add { AddCompletedHandler(ref this.bc, value); }
            remove { RemoveCompletedHandler(ref this.bc, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateStatisticsCompleted
        {
            add { AddCompletedHandler(ref this.bd, value); }
            remove { RemoveCompletedHandler(ref this.bd, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginInsertionCompleted
        {
            add { AddCompletedHandler(ref this.be, value); }
            remove { RemoveCompletedHandler(ref this.be, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> BeginRemovalCompleted
        {
            add { AddCompletedHandler(ref this.bf, value); }
            remove { RemoveCompletedHandler(ref this.bf, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangePrintSideCompleted
        {
            add { AddCompletedHandler(ref this.bg, value); }
            remove { RemoveCompletedHandler(ref this.bg, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearPrintAreaCompleted
        {
            add { AddCompletedHandler(ref this.bh, value); }
            remove { RemoveCompletedHandler(ref this.bh, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CutPaperCompleted
        {
            add { AddCompletedHandler(ref this.bi, value); }
            remove { RemoveCompletedHandler(ref this.bi, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DrawRuledLineCompleted
        {
            add { AddCompletedHandler(ref this.bj, value); }
            remove { RemoveCompletedHandler(ref this.bj, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndInsertionCompleted
        {
            add { AddCompletedHandler(ref this.bk, value); }
            remove { RemoveCompletedHandler(ref this.bk, value); }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndRemovalCompleted
        {
            add { AddCompletedHandler(ref this.bl, value); }
            remove { RemoveCompletedHandler(ref this.bl, value); }
        }
    }
}
