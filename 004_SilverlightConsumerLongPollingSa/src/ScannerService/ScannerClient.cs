/*
 * Declares the completion events of a WCF client proxy for a scanner service contract, built on
 * ClientBase<Scanner> and implementing Scanner. Every event has an explicit add and remove
 * accessor that forwards the subscriber to its own backing member, so each operation keeps a
 * separate handler list. Events whose operation hands back data take a specific arguments type,
 * while the others take plain AsyncCompletedEventArgs.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace Silverlight_ConsumerLongPollingSample.ScannerService
{
    public partial class ScannerClient : ClientBase<Scanner>, Scanner
    {
        /// <summary>
        /// Handlers attached here only hear CheckHealth completions, because no other event in this
        /// class uses the same backing member.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> CheckHealthCompleted
        {
            add { jc += value; }
            remove { jc -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> ClearInputCompleted
        {
            add { jd += value; }
            remove { jd -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> ClearInputPropertiesCompleted
        {
            add { je += value; }
            remove { je -= value; }
        }

        /// <summary>
        /// DirectIO completions carry their own arguments type rather than AsyncCompletedEventArgs,
        /// so handlers for them must be written against DirectIOCompletedEventArgs.
        /// </summary>
        public event EventHandler<DirectIOCompletedEventArgs> DirectIOCompleted
        {
            add { jf += value; }
            remove { jf -= value; }
        }

        public event EventHandler<CompareFirmwareVersionCompletedEventArgs> CompareFirmwareVersionCompleted
        {
            add { jg += value; }
            remove { jg -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> ResetStatisticsCompleted
        {
            add { jh += value; }
            remove { jh -= value; }
        }

        public event EventHandler<RetrieveStatisticsCompletedEventArgs> RetrieveStatisticsCompleted
        {
            add { ji += value; }
            remove { ji -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateFirmwareCompleted
        {
            add { jj += value; }
            remove { jj -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> UpdateStatisticsCompleted
        {
            add { jk += value; }
            remove { jk -= value; }
        }

        public event EventHandler<GetWSPOSVersionCompletedEventArgs> GetWSPOSVersionCompleted
        {
            add { jl += value; }
            remove { jl -= value; }
        }

        public event EventHandler<GenerateConsumerIDCompletedEventArgs> GenerateConsumerIDCompleted
        {
            add { jm += value; }
            remove { jm -= value; }
        }

        /// <summary>
        /// OpenSession and CloseSession report completion through separate events, so a caller
        /// waiting on both must subscribe to each one.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> OpenSessionCompleted
        {
            add { jn += value; }
            remove { jn -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CloseSessionCompleted
        {
            add { jo += value; }
            remove { jo -= value; }
        }

        public event EventHandler<GetProviderSessionTimeoutCompletedEventArgs> GetProviderSessionTimeoutCompleted
        {
            add { jp += value; }
            remove { jp -= value; }
        }

        /// <summary>
        /// KeepAlive reports through plain AsyncCompletedEventArgs, so its handlers get only the
        /// standard completion fields such as Error and Cancelled.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> KeepAliveCompleted
        {
            add { jq += value; }
            remove { jq -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> OpenDeviceCompleted
        {
            add { jr += value; }
            remove { jr -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> CloseDeviceCompleted
        {
            add { js += value; }
            remove { js -= value; }
        }

        /// <summary>
        /// PollForUPOSEventCompleted has its own arguments type, unlike SetEventResponseCompleted
        /// below, which only signals completion.
        /// </summary>
        public event EventHandler<PollForUPOSEventCompletedEventArgs> PollForUPOSEventCompleted
        {
            add { jt += value; }
            remove { jt -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> SetEventResponseCompleted
        {
            add { ju += value; }
            remove { ju -= value; }
        }

        public event EventHandler<GetAutoDisableCompletedEventArgs> GetAutoDisableCompleted
        {
            add { jv += value; }
            remove { jv -= value; }
        }

        public event EventHandler<AsyncCompletedEventArgs> SetAutoDisableCompleted
        {
            add { jw += value; }
            remove { jw -= value; }
        }

        /// <summary>
        /// The last event follows the same pattern: its add and remove accessors touch only jx,
        /// leaving the other events' subscribers untouched.
        /// </summary>
        public event EventHandler<GetCapCompareFirmwareVersionCompletedEventArgs> GetCapCompareFirmwareVersionCompleted
        {
            add { jx += value; }
            remove { jx -= value; }
        }
    }
}
