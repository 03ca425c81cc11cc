/*
 * Holds one part of the partial ScannerClient proxy class, which derives from ClientBase<Scanner>.
 * This part declares twenty-two completion events, each with its own add and remove accessors and
 * its own field. Every accessor uses the same lock-free pattern. It reads the field and builds a
 * new delegate from that value with Delegate.Combine or Delegate.Remove. It then publishes the new
 * delegate with Interlocked.CompareExchange, but only if the field still holds the value that was
 * read, and retries otherwise. Concurrent subscribers share these fields. Add and remove need no
 * particular call order, and removing a handler that was never added leaves the list unchanged.
 */
namespace Silverlight_ConsumerLongPollingSample.ScannerService {
    using System;
    
    
    public partial class ScannerClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.ScannerService.Scanner>, Silverlight_ConsumerLongPollingSample.ScannerService.Scanner {
        
        /// <summary>
        /// Handlers receive GetCapPowerReportingCompletedEventArgs. The subscriber list lives in jy
        /// and is replaced as a whole on each change rather than edited in place. Every other event
        /// in this class repeats these two accessors.
        /// </summary>
        public event System.EventHandler<GetCapPowerReportingCompletedEventArgs> GetCapPowerReportingCompleted
        {
            add
            {
                // The field is read only once, before the loop. On a retry, the loop reuses the
                // value that CompareExchange just returned, because that is what jy held at that
                // moment, so no second read is needed.
                System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler = this.jy;
                System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler2;
                // An exchange succeeded exactly when the returned value is the same object as the
                // snapshot. The object casts in the loop condition force a reference check.
                // Delegate == compares invocation lists, so it could treat a rebuilt but equal
                // list as a match.
                do
                {
                    // handler2 keeps the snapshot the new list is built from and serves as the
                    // comparand for the exchange.
                    handler2 = handler;
                    // Combine returns a new delegate and leaves handler2 untouched. The cast is
                    // needed because Combine is typed as Delegate. Combine(null, value) gives
                    // value, and Combine(handler2, null) gives handler2, so adding null leaves the
                    // list as it was.
                    System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler3 = (System.EventHandler<GetCapPowerReportingCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // Example race: threads A and B both read list X. A installs X+a. B's exchange
                    // finds X+a instead of X, so it writes nothing and returns X+a. B loops,
                    // builds X+a+b and installs it, so both subscriptions survive.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapPowerReportingCompletedEventArgs>>(ref this.jy, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                // Unsubscribing runs the same snapshot-and-retry loop as subscribing; only the
                // delegate built inside it differs.
                System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler = this.jy;
                System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove takes out the last occurrence of value, so the list [h, g,
                    // h] minus h gives [h, g]. If value is not in the list, handler2 itself comes
                    // back. Removing the only handler gives null, which means no subscribers.
                    System.EventHandler<GetCapPowerReportingCompletedEventArgs> handler3 = (System.EventHandler<GetCapPowerReportingCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    // When Remove returned handler2 unchanged, the exchange writes the same
                    // reference back. An unsubscribe that matches nothing therefore ends after one
                    // pass with no visible change.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapPowerReportingCompletedEventArgs>>(ref this.jy, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetCapStatisticsReportingCompletedEventArgs, and the list is kept in
        /// jz. Adding the same handler twice stores it twice, so it runs twice per raise until it
        /// is removed twice.
        /// </summary>
        public event System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> GetCapStatisticsReportingCompleted
        {
            add
            {
                // Each event has its own field, so a subscriber here never retries because of
                // activity on another event of this client.
                System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler = this.jz;
                System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Combine appends value at the end, so invocation order follows the order in
                    // which exchanges succeed. Under contention, that can differ from the order in
                    // which add was called.
                    System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler3 = (System.EventHandler<GetCapStatisticsReportingCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // No lock is taken. A thread that loses the race does extra work but never
                    // blocks, and in each round of contention one thread's exchange succeeds.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapStatisticsReportingCompletedEventArgs>>(ref this.jz, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                // A remove racing with an add on jz is settled the same way: whichever exchange
                // lands second sees a changed value and rebuilds from it.
                System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler = this.jz;
                System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // If value is itself multicast, Remove looks for its whole invocation list as
                    // one contiguous run inside handler2. Removing [a, b] from [a, c, b] finds no
                    // such run and leaves the list unchanged.
                    System.EventHandler<GetCapStatisticsReportingCompletedEventArgs> handler3 = (System.EventHandler<GetCapStatisticsReportingCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapStatisticsReportingCompletedEventArgs>>(ref this.jz, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetCapUpdateFirmwareCompletedEventArgs; subscriptions are stored in ka.
        /// </summary>
        public event System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> GetCapUpdateFirmwareCompleted
        {
            add
            {
                // Reading ka without a lock may give a stale value. The exchange comparison
                // catches that case, and the loop simply rebuilds from the fresher value.
                System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler = this.ka;
                System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // handler2 is never modified, so a reader that already took the old list from
                    // ka keeps a complete list even while this new one is being built.
                    System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler3 = (System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // This is the generic CompareExchange overload, so ka, handler3 and handler2
                    // must all have this exact handler type.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs>>(ref this.ka, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler = this.ka;
                System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Remove matches entries by target and method, not by reference. A handler
                    // added through one delegate instance can therefore be removed through another
                    // instance built from the same method and target.
                    System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs> handler3 = (System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapUpdateFirmwareCompletedEventArgs>>(ref this.ka, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetCapUpdateStatisticsCompletedEventArgs; the list is kept in kb.
        /// </summary>
        public event System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> GetCapUpdateStatisticsCompleted
        {
            add
            {
                System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler = this.kb;
                System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Trace of the first subscription: kb is null, so handler and handler2 are
                    // null and Combine returns value h. CompareExchange swaps null for h and
                    // returns null, which matches handler2, so the loop ends after one pass.
                    System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler3 = (System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs>>(ref this.kb, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                // Removing from an empty list is harmless: Remove(null, h) yields null and the
                // exchange writes null back.
                System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler = this.kb;
                System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Remove(handler2, null) returns handler2, so unsubscribing null changes
                    // nothing.
                    System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs> handler3 = (System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCapUpdateStatisticsCompletedEventArgs>>(ref this.kb, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetCheckHealthTextCompletedEventArgs through kc.
        /// </summary>
        public event System.EventHandler<GetCheckHealthTextCompletedEventArgs> GetCheckHealthTextCompleted
        {
            add
            {
                System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler = this.kc;
                System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler2;
                // The do-while body always runs at least once, so even a call that changes nothing
                // performs one exchange before returning.
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler3 = (System.EventHandler<GetCheckHealthTextCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCheckHealthTextCompletedEventArgs>>(ref this.kc, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            // Remove and add need no particular order. An unsubscribe that arrives before the
            // matching subscribe does nothing, and the later subscribe still takes effect.
            remove
            {
                System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler = this.kc;
                System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // The result may be null or a smaller list. Either way it is a new immutable
                    // value, and readers holding the previous list are unaffected.
                    System.EventHandler<GetCheckHealthTextCompletedEventArgs> handler3 = (System.EventHandler<GetCheckHealthTextCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetCheckHealthTextCompletedEventArgs>>(ref this.kc, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetClaimedCompletedEventArgs; kd holds the current list and follows the
        /// same copy-on-write pattern as jy.
        /// </summary>
        public event System.EventHandler<GetClaimedCompletedEventArgs> GetClaimedCompleted
        {
            add
            {
                System.EventHandler<GetClaimedCompletedEventArgs> handler = this.kd;
                System.EventHandler<GetClaimedCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // With two subscribers p and q already present, adding r builds a new [p, q,
                    // r] while kd keeps pointing at [p, q] until the exchange succeeds.
                    System.EventHandler<GetClaimedCompletedEventArgs> handler3 = (System.EventHandler<GetClaimedCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetClaimedCompletedEventArgs>>(ref this.kd, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetClaimedCompletedEventArgs> handler = this.kd;
                System.EventHandler<GetClaimedCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // From [p, q, p], removing p yields [p, q]; the first p stays, so a handler
                    // added twice must be removed twice.
                    System.EventHandler<GetClaimedCompletedEventArgs> handler3 = (System.EventHandler<GetClaimedCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetClaimedCompletedEventArgs>>(ref this.kd, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDataCountCompletedEventArgs; the list is in ke.
        /// </summary>
        public event System.EventHandler<GetDataCountCompletedEventArgs> GetDataCountCompleted
        {
            add
            {
                System.EventHandler<GetDataCountCompletedEventArgs> handler = this.ke;
                System.EventHandler<GetDataCountCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDataCountCompletedEventArgs> handler3 = (System.EventHandler<GetDataCountCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // If another thread changed ke after the snapshot, this exchange stores
                    // nothing, and the returned value becomes the next snapshot.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDataCountCompletedEventArgs>>(ref this.ke, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDataCountCompletedEventArgs> handler = this.ke;
                System.EventHandler<GetDataCountCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Removal builds a shorter copy rather than trimming ke in place, so a reader
                    // that took ke earlier still sees the entry being removed.
                    System.EventHandler<GetDataCountCompletedEventArgs> handler3 = (System.EventHandler<GetDataCountCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDataCountCompletedEventArgs>>(ref this.ke, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDataEventEnabledCompletedEventArgs, stored through kf.
        /// </summary>
        public event System.EventHandler<GetDataEventEnabledCompletedEventArgs> GetDataEventEnabledCompleted
        {
            add
            {
                System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler = this.kf;
                System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler3 = (System.EventHandler<GetDataEventEnabledCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // The loop exits only when kf was exactly handler2 at the moment of the
                    // exchange; any intervening change, even a change back to an equal list,
                    // forces another pass.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDataEventEnabledCompletedEventArgs>>(ref this.kf, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler = this.kf;
                System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDataEventEnabledCompletedEventArgs> handler3 = (System.EventHandler<GetDataEventEnabledCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDataEventEnabledCompletedEventArgs>>(ref this.kf, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// This event and the other Set…Completed events use the base AsyncCompletedEventArgs.
        /// Handlers get only Error, Cancelled and UserState, with no result value. The list lives
        /// in kg.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDataEventEnabledCompleted
        {
            add
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.kg;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Because every Set event shares this handler type, the same method can
                    // subscribe to several of them. Each subscription still goes to that event's
                    // own field.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.kg, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.kg;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // After the last handler is removed, kg becomes null again, the same state as
                    // before any subscription.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.kg, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDeviceEnabledCompletedEventArgs; subscriptions are held in kh.
        /// </summary>
        public event System.EventHandler<GetDeviceEnabledCompletedEventArgs> GetDeviceEnabledCompleted
        {
            add
            {
                System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler = this.kh;
                System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceEnabledCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // Two adds that race on kh both land, in whichever order their exchanges
                    // succeed.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceEnabledCompletedEventArgs>>(ref this.kh, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler = this.kh;
                System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceEnabledCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceEnabledCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceEnabledCompletedEventArgs>>(ref this.kh, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Uses AsyncCompletedEventArgs like the other Set events, with ki as its list. A handler
        /// subscribed here is not called for SetDataEventEnabledCompleted, since that event keeps
        /// its list in kg.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetDeviceEnabledCompleted
        {
            add
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.ki;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // Retries happen only while another add or remove on ki is in progress, so
                    // without contention each call finishes in one pass.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.ki, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.ki;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.ki, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetFreezeEventsCompletedEventArgs; the list is in kj.
        /// </summary>
        public event System.EventHandler<GetFreezeEventsCompletedEventArgs> GetFreezeEventsCompleted
        {
            add
            {
                System.EventHandler<GetFreezeEventsCompletedEventArgs> handler = this.kj;
                System.EventHandler<GetFreezeEventsCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetFreezeEventsCompletedEventArgs> handler3 = (System.EventHandler<GetFreezeEventsCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetFreezeEventsCompletedEventArgs>>(ref this.kj, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetFreezeEventsCompletedEventArgs> handler = this.kj;
                System.EventHandler<GetFreezeEventsCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Unsubscribing from kj while another thread subscribes a different handler
                    // keeps that other handler: the loser of the race rebuilds from the list that
                    // already contains it.
                    System.EventHandler<GetFreezeEventsCompletedEventArgs> handler3 = (System.EventHandler<GetFreezeEventsCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetFreezeEventsCompletedEventArgs>>(ref this.kj, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// AsyncCompletedEventArgs again; this Set event keeps its subscribers in kk.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFreezeEventsCompleted
        {
            add
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.kk;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // The new combined list is only a candidate until the exchange publishes it;
                    // if the loop retries, that candidate is dropped and rebuilt.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.kk, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.kk;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.kk, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetPowerNotifyCompletedEventArgs; kl holds the subscriber list.
        /// </summary>
        public event System.EventHandler<GetPowerNotifyCompletedEventArgs> GetPowerNotifyCompleted
        {
            add
            {
                System.EventHandler<GetPowerNotifyCompletedEventArgs> handler = this.kl;
                System.EventHandler<GetPowerNotifyCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetPowerNotifyCompletedEventArgs> handler3 = (System.EventHandler<GetPowerNotifyCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPowerNotifyCompletedEventArgs>>(ref this.kl, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetPowerNotifyCompletedEventArgs> handler = this.kl;
                System.EventHandler<GetPowerNotifyCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // As in every remove here, Remove reports no error when value is absent, so
                    // unsubscribing twice leaves the second call as a no-op.
                    System.EventHandler<GetPowerNotifyCompletedEventArgs> handler3 = (System.EventHandler<GetPowerNotifyCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPowerNotifyCompletedEventArgs>>(ref this.kl, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// The Set counterpart to GetPowerNotifyCompleted, using AsyncCompletedEventArgs and the
        /// field km.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPowerNotifyCompleted
        {
            add
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.km;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // A failed exchange leaves km untouched, so another thread never sees a
                    // half-applied subscription.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.km, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler = this.km;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler3 = (System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>>(ref this.km, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetPowerStateCompletedEventArgs; the list is kept in kn.
        /// </summary>
        public event System.EventHandler<GetPowerStateCompletedEventArgs> GetPowerStateCompleted
        {
            add
            {
                System.EventHandler<GetPowerStateCompletedEventArgs> handler = this.kn;
                System.EventHandler<GetPowerStateCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetPowerStateCompletedEventArgs> handler3 = (System.EventHandler<GetPowerStateCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPowerStateCompletedEventArgs>>(ref this.kn, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetPowerStateCompletedEventArgs> handler = this.kn;
                System.EventHandler<GetPowerStateCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // When two threads each remove a different handler from kn at once, one
                    // exchange fails and retries on the shorter list, so both removals take
                    // effect.
                    System.EventHandler<GetPowerStateCompletedEventArgs> handler3 = (System.EventHandler<GetPowerStateCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPowerStateCompletedEventArgs>>(ref this.kn, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetStateCompletedEventArgs; ko stores them.
        /// </summary>
        public event System.EventHandler<GetStateCompletedEventArgs> GetStateCompleted
        {
            add
            {
                System.EventHandler<GetStateCompletedEventArgs> handler = this.ko;
                System.EventHandler<GetStateCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Subscribing a multicast delegate appends its whole invocation list in its
                    // own order at the end of ko's list.
                    System.EventHandler<GetStateCompletedEventArgs> handler3 = (System.EventHandler<GetStateCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetStateCompletedEventArgs>>(ref this.ko, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetStateCompletedEventArgs> handler = this.ko;
                System.EventHandler<GetStateCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetStateCompletedEventArgs> handler3 = (System.EventHandler<GetStateCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetStateCompletedEventArgs>>(ref this.ko, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDeviceControlDescriptionCompletedEventArgs; the list lives in kp.
        /// </summary>
        public event System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> GetDeviceControlDescriptionCompleted
        {
            add
            {
                System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler = this.kp;
                System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // The exchange and the loop condition together make each add atomic: the list
                    // in kp moves from one complete state to the next, with no state in between.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs>>(ref this.kp, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler = this.kp;
                System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceControlDescriptionCompletedEventArgs>>(ref this.kp, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDeviceControlVersionCompletedEventArgs; kq holds the list.
        /// </summary>
        public event System.EventHandler<GetDeviceControlVersionCompletedEventArgs> GetDeviceControlVersionCompleted
        {
            add
            {
                System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler = this.kq;
                System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceControlVersionCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceControlVersionCompletedEventArgs>>(ref this.kq, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler = this.kq;
                System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Removing through kq only affects this event, even if the same handler method
                    // is also subscribed to other events of this client.
                    System.EventHandler<GetDeviceControlVersionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceControlVersionCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceControlVersionCompletedEventArgs>>(ref this.kq, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDeviceServiceDescriptionCompletedEventArgs, with kr as the list.
        /// </summary>
        public event System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> GetDeviceServiceDescriptionCompleted
        {
            add
            {
                System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler = this.kr;
                System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // Each pass allocates a new combined delegate. Heavy contention on kr
                    // therefore costs extra allocations, but subscriptions still are not lost.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs>>(ref this.kr, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler = this.kr;
                System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceServiceDescriptionCompletedEventArgs>>(ref this.kr, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetDeviceServiceVersionCompletedEventArgs, stored in ks.
        /// </summary>
        public event System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> GetDeviceServiceVersionCompleted
        {
            add
            {
                System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler = this.ks;
                System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceServiceVersionCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceServiceVersionCompletedEventArgs>>(ref this.ks, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler = this.ks;
                System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // A handler that is not in ks, including one subscribed only to a different
                    // event, is not found, and ks keeps its current list.
                    System.EventHandler<GetDeviceServiceVersionCompletedEventArgs> handler3 = (System.EventHandler<GetDeviceServiceVersionCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetDeviceServiceVersionCompletedEventArgs>>(ref this.ks, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
        
        /// <summary>
        /// Handlers receive GetPhysicalDeviceDescriptionCompletedEventArgs; the list is kept in kt,
        /// following the same accessor pattern as every other event in this file.
        /// </summary>
        public event System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> GetPhysicalDeviceDescriptionCompleted
        {
            add
            {
                System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler = this.kt;
                System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs>)System.Delegate.Combine(handler2, value);
                    // As everywhere in this class, success means kt still held handler2. Otherwise
                    // the returned value becomes the next snapshot to rebuild from.
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs>>(ref this.kt, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
            remove
            {
                System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler = this.kt;
                System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler2;
                do
                {
                    handler2 = handler;
                    // Removing from kt follows the same rules as the other removes here: the last
                    // occurrence goes, an absent handler changes nothing, and an emptied list
                    // becomes null.
                    System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs> handler3 = (System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs>)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler<GetPhysicalDeviceDescriptionCompletedEventArgs>>(ref this.kt, handler3, handler2);
                }
                while (((object)handler != (object)handler2));
            }
        }
    }
}
