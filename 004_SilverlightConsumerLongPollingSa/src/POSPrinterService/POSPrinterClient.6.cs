namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {

        /// <summary>
        /// Subscribers to this event are told when a character-set change finishes. The add and
        /// remove accessors below build a new delegate and publish it with a compare-and-swap, so
        /// subscription needs no lock and concurrent callers cannot lose each other's handlers.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCharacterSetCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    // Take a snapshot of this.ec. Every later step works on this snapshot, never
                    // on the live field, so a change made by another thread in the meantime is
                    // detected rather than overwritten.
                    inEventHandler = this.ec;
                    // Delegates are immutable, so Combine returns a new invocation list and leaves
                    // the snapshot untouched. If the snapshot is null, the result is just the new
                    // handler. If the handler is null, the snapshot comes back unchanged. Adding
                    // the same handler twice puts it in the list twice, and it is then invoked
                    // twice.
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // CompareExchange writes the combined list only if this.ec still holds the
                // snapshot, and it returns whatever the field held. If another thread swapped in a
                // different list after the read, the values differ and the loop starts again from
                // a fresh read, so that thread's handler is kept. The casts to object force a
                // reference comparison. The delegate equality operator compares invocation lists
                // by content, so two distinct lists with the same targets would look equal and let
                // a stale update through.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ec, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            // Unsubscribing uses the same read, rebuild and swap loop, so an add and a remove
            // racing on this.ec cannot drop each other's work.
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ec;
                    // Remove takes out only the last occurrence of the handler. A handler added
                    // twice therefore needs two removals. If the handler is not in the list, the
                    // list comes back unchanged, and the swap then just writes back the same
                    // reference. Removing the only handler yields null.
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                // The loop retries until no other thread changed this.ec between the read and the
                // swap. Each pass redoes Remove on the fresh list, so a removal is never applied
                // to an outdated one.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ec, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the character-set list result. The accessors below follow the same
        /// compare-and-swap pattern on this.ed as the event above.
        /// </summary>
        public event System.EventHandler<GetCharacterSetListCompletedEventArgs> GetCharacterSetListCompleted {
            add {
                System.EventHandler<GetCharacterSetListCompletedEventArgs> inEventHandler;
                System.EventHandler<GetCharacterSetListCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ed;
                    // Combine builds a fresh list from the snapshot, so readers already iterating
                    // the old list are unaffected.
                    combinedEventHandler = ((System.EventHandler<GetCharacterSetListCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The swap succeeds only when this.ed still equals the snapshot by reference.
                // Otherwise the loop reads the field again and retries.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ed, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetCharacterSetListCompletedEventArgs> inEventHandler;
                System.EventHandler<GetCharacterSetListCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ed;
                    // Only the last matching entry is taken out. An unknown handler leaves the
                    // list as it was.
                    updatedEventHandler = ((System.EventHandler<GetCharacterSetListCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ed, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the cover-open query result. Handlers are stored in this.ee using the
        /// same lock-free loop.
        /// </summary>
        public event System.EventHandler<GetCoverOpenCompletedEventArgs> GetCoverOpenCompleted {
            add {
                System.EventHandler<GetCoverOpenCompletedEventArgs> inEventHandler;
                System.EventHandler<GetCoverOpenCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ee;
                    combinedEventHandler = ((System.EventHandler<GetCoverOpenCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // A failed swap means another subscriber changed this.ee concurrently, so the
                // combine is repeated against the newer list.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ee, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetCoverOpenCompletedEventArgs> inEventHandler;
                System.EventHandler<GetCoverOpenCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ee;
                    // If nothing remains after removal, null is stored, the same state as before
                    // any subscription.
                    updatedEventHandler = ((System.EventHandler<GetCoverOpenCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ee, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the error-level query result, with handlers kept in this.ef.
        /// </summary>
        public event System.EventHandler<GetErrorLevelCompletedEventArgs> GetErrorLevelCompleted {
            add {
                System.EventHandler<GetErrorLevelCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorLevelCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ef;
                    combinedEventHandler = ((System.EventHandler<GetErrorLevelCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The object casts keep this a reference-identity test. Using the delegate
                // operator here could accept a list another thread already replaced.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ef, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetErrorLevelCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorLevelCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ef;
                    // Removing a handler that was never added is harmless, because the unchanged
                    // list is written back.
                    updatedEventHandler = ((System.EventHandler<GetErrorLevelCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ef, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the error-station query result, with handlers kept in this.eg.
        /// </summary>
        public event System.EventHandler<GetErrorStationCompletedEventArgs> GetErrorStationCompleted {
            add {
                System.EventHandler<GetErrorStationCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorStationCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.eg;
                    combinedEventHandler = ((System.EventHandler<GetErrorStationCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // Retrying rather than assigning directly prevents a concurrent add or remove on
                // this.eg from being lost.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eg, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetErrorStationCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorStationCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.eg;
                    updatedEventHandler = ((System.EventHandler<GetErrorStationCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eg, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the error-string query result, with handlers kept in this.eh.
        /// </summary>
        public event System.EventHandler<GetErrorStringCompletedEventArgs> GetErrorStringCompleted {
            add {
                System.EventHandler<GetErrorStringCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorStringCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.eh;
                    combinedEventHandler = ((System.EventHandler<GetErrorStringCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The loop ends only once the write lands on the exact list it was built from.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eh, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetErrorStringCompletedEventArgs> inEventHandler;
                System.EventHandler<GetErrorStringCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.eh;
                    // With duplicate subscriptions, each remove drops one copy, starting from the
                    // most recently added.
                    updatedEventHandler = ((System.EventHandler<GetErrorStringCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eh, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the font typeface list result, with handlers kept in this.ei.
        /// </summary>
        public event System.EventHandler<GetFontTypefaceListCompletedEventArgs> GetFontTypefaceListCompleted {
            add {
                System.EventHandler<GetFontTypefaceListCompletedEventArgs> inEventHandler;
                System.EventHandler<GetFontTypefaceListCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ei;
                    combinedEventHandler = ((System.EventHandler<GetFontTypefaceListCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // Same compare-and-swap guard as the other events. On contention the combined list
                // is rebuilt from the current this.ei.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ei, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetFontTypefaceListCompletedEventArgs> inEventHandler;
                System.EventHandler<GetFontTypefaceListCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ei;
                    updatedEventHandler = ((System.EventHandler<GetFontTypefaceListCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ei, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the flag-when-idle query result, with handlers kept in this.ej.
        /// </summary>
        public event System.EventHandler<GetFlagWhenIdleCompletedEventArgs> GetFlagWhenIdleCompleted {
            add {
                System.EventHandler<GetFlagWhenIdleCompletedEventArgs> inEventHandler;
                System.EventHandler<GetFlagWhenIdleCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ej;
                    combinedEventHandler = ((System.EventHandler<GetFlagWhenIdleCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // A snapshot mismatch restarts the loop, so the stored list always contains every
                // handler that was successfully added.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ej, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetFlagWhenIdleCompletedEventArgs> inEventHandler;
                System.EventHandler<GetFlagWhenIdleCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ej;
                    updatedEventHandler = ((System.EventHandler<GetFlagWhenIdleCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ej, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a flag-when-idle change finishes. The plain
        /// AsyncCompletedEventArgs carries only completion, error and cancel state, with no result
        /// value. Handlers are kept in this.ek.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetFlagWhenIdleCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ek;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The swap compares references only, which is why each loop pass must produce a
                // new Combine result from a fresh read.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ek, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ek;
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ek, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the map-character-set query result, with handlers kept in this.el.
        /// </summary>
        public event System.EventHandler<GetMapCharacterSetCompletedEventArgs> GetMapCharacterSetCompleted {
            add {
                System.EventHandler<GetMapCharacterSetCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMapCharacterSetCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.el;
                    combinedEventHandler = ((System.EventHandler<GetMapCharacterSetCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // On a lost race this.el already holds another thread's list, and the retry
                // combines onto that list instead of replacing it.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.el, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetMapCharacterSetCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMapCharacterSetCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.el;
                    updatedEventHandler = ((System.EventHandler<GetMapCharacterSetCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.el, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a map-character-set change finishes, with handlers kept in
        /// this.em. The arguments carry no result value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMapCharacterSetCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.em;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The same retry rule applies: the list is written only if this.em is unchanged
                // since the read.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.em, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.em;
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.em, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the mapping-mode query result, with handlers kept in this.en.
        /// </summary>
        public event System.EventHandler<GetMapModeCompletedEventArgs> GetMapModeCompleted {
            add {
                System.EventHandler<GetMapModeCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMapModeCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.en;
                    combinedEventHandler = ((System.EventHandler<GetMapModeCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // Concurrent subscribers to this event each retry until their own combine is the
                // one stored, so every add is kept.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.en, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetMapModeCompletedEventArgs> inEventHandler;
                System.EventHandler<GetMapModeCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.en;
                    updatedEventHandler = ((System.EventHandler<GetMapModeCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.en, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a mapping-mode change finishes, with handlers kept in this.eo.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetMapModeCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.eo;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eo, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.eo;
                    // Remove compares by target and method, so passing an equivalent new delegate
                    // instance still unsubscribes a matching handler.
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eo, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode area result, with handlers kept in this.ep.
        /// </summary>
        public event System.EventHandler<GetPageModeAreaCompletedEventArgs> GetPageModeAreaCompleted {
            add {
                System.EventHandler<GetPageModeAreaCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeAreaCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ep;
                    combinedEventHandler = ((System.EventHandler<GetPageModeAreaCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The swap on this.ep must compare against the snapshot, not re-read the field, or
                // a concurrent change would pass unnoticed.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ep, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModeAreaCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeAreaCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ep;
                    updatedEventHandler = ((System.EventHandler<GetPageModeAreaCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ep, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode descriptor result, with handlers kept in this.eq.
        /// </summary>
        public event System.EventHandler<GetPageModeDescriptorCompletedEventArgs> GetPageModeDescriptorCompleted {
            add {
                System.EventHandler<GetPageModeDescriptorCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeDescriptorCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.eq;
                    combinedEventHandler = ((System.EventHandler<GetPageModeDescriptorCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // If the handler is null, Combine returns the snapshot itself, so the swap
                // succeeds at once and nothing changes.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eq, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModeDescriptorCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeDescriptorCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.eq;
                    updatedEventHandler = ((System.EventHandler<GetPageModeDescriptorCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eq, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode horizontal position result, with handlers kept in this.er.
        /// </summary>
        public event System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> GetPageModeHorizontalPositionCompleted {
            add {
                System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.er;
                    combinedEventHandler = ((System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The loop repeats only under contention. Without other threads it finishes in one
                // pass.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.er, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.er;
                    updatedEventHandler = ((System.EventHandler<GetPageModeHorizontalPositionCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.er, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a page-mode horizontal position change finishes, with handlers
        /// kept in this.es.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModeHorizontalPositionCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.es;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.es, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.es;
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.es, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode print area result, with handlers kept in this.et.
        /// </summary>
        public event System.EventHandler<GetPageModePrintAreaCompletedEventArgs> GetPageModePrintAreaCompleted {
            add {
                System.EventHandler<GetPageModePrintAreaCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModePrintAreaCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.et;
                    combinedEventHandler = ((System.EventHandler<GetPageModePrintAreaCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // Retrying keeps the adds on this.et from overwriting each other when pages
                // subscribe from several threads.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.et, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModePrintAreaCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModePrintAreaCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.et;
                    updatedEventHandler = ((System.EventHandler<GetPageModePrintAreaCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.et, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a page-mode print area change finishes, with handlers kept in
        /// this.eu.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModePrintAreaCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.eu;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eu, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.eu;
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.eu, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode print direction result, with handlers kept in this.ev.
        /// </summary>
        public event System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> GetPageModePrintDirectionCompleted {
            add {
                System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ev;
                    combinedEventHandler = ((System.EventHandler<GetPageModePrintDirectionCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // The swap result is compared by reference for the same reason as the other
                // events: content equality of delegates is not enough.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ev, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModePrintDirectionCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ev;
                    updatedEventHandler = ((System.EventHandler<GetPageModePrintDirectionCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ev, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers are told when a page-mode print direction change finishes, with handlers
        /// kept in this.ew.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetPageModePrintDirectionCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ew;
                    combinedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ew, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inEventHandler;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ew;
                    updatedEventHandler = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ew, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
        
        /// <summary>
        /// Subscribers get the page-mode station result, with handlers kept in this.ex.
        /// </summary>
        public event System.EventHandler<GetPageModeStationCompletedEventArgs> GetPageModeStationCompleted {
            add {
                System.EventHandler<GetPageModeStationCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeStationCompletedEventArgs> combinedEventHandler;
                do {
                    inEventHandler = this.ex;
                    combinedEventHandler = ((System.EventHandler<GetPageModeStationCompletedEventArgs>)(global::System.Delegate.Combine(inEventHandler, value)));
                }
                // As with every event in this class, this.ex is only ever replaced through this
                // swap, never assigned in place.
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ex, combinedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
            remove {
                System.EventHandler<GetPageModeStationCompletedEventArgs> inEventHandler;
                System.EventHandler<GetPageModeStationCompletedEventArgs> updatedEventHandler;
                do {
                    inEventHandler = this.ex;
                    // Removing the last handler leaves this.ex null, so anything raising the event
                    // must allow for having no subscribers.
                    updatedEventHandler = ((System.EventHandler<GetPageModeStationCompletedEventArgs>)(global::System.Delegate.Remove(inEventHandler, value)));
                }
                while ((object)(global::System.Threading.Interlocked.CompareExchange(ref this.ex, updatedEventHandler, inEventHandler)) 
                            != (object)(inEventHandler));
            }
        }
    }
}
