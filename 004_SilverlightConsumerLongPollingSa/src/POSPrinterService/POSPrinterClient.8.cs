using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        /// <summary>
        /// Each event here uses explicit add and remove accessors over a private delegate field of
        /// the same handler type, so subscribing with += and unsubscribing with -= only combine
        /// into or remove from that field; a handler removed that was never added leaves the field
        /// unchanged.
        /// </summary>
        public event System.EventHandler<GetCapSlpRotate180CompletedEventArgs> GetCapSlpRotate180Completed {
            // The field named in these accessors is the only place a handler for this notification
            // is kept, so any code that raises the event must invoke this same field; pointing add
            // and remove at different fields would leave handlers that are never called or never
            // released.
            add { fu += value; }
            remove { fu -= value; }
        }
        
        public event System.EventHandler<GetCapSlpUnderlineCompletedEventArgs> GetCapSlpUnderlineCompleted {
            add { fv += value; }
            remove { fv -= value; }
        }
        
        public event System.EventHandler<GetCapSlpBothSidesPrintCompletedEventArgs> GetCapSlpBothSidesPrintCompleted {
            add { fw += value; }
            remove { fw -= value; }
        }
        
        public event System.EventHandler<GetCapSlpCartridgeSensorCompletedEventArgs> GetCapSlpCartridgeSensorCompleted {
            add { fx += value; }
            remove { fx -= value; }
        }
        
        public event System.EventHandler<GetCapSlpColorCompletedEventArgs> GetCapSlpColorCompleted {
            add { fy += value; }
            remove { fy -= value; }
        }
        
        public event System.EventHandler<GetCapSlpPageModeCompletedEventArgs> GetCapSlpPageModeCompleted {
            add { fz += value; }
            remove { fz -= value; }
        }
        
        /// <summary>
        /// Character mapping and transaction notifications sit between the slip and journal groups
        /// but follow the same pattern, each with its own field, so renaming or sharing a field
        /// between two events would deliver one query's completion to the other's subscribers.
        /// </summary>
        public event System.EventHandler<GetCapMapCharacterSetCompletedEventArgs> GetCapMapCharacterSetCompleted {
            add { ga += value; }
            remove { ga -= value; }
        }
        
        public event System.EventHandler<GetCapTransactionCompletedEventArgs> GetCapTransactionCompleted {
            add { gb += value; }
            remove { gb -= value; }
        }
        
        /// <summary>
        /// From here the journal station queries repeat the slip pattern; each capability has a
        /// distinct event arguments type, so a handler subscribed to one cannot be attached to
        /// another without a compile error.
        /// </summary>
        public event System.EventHandler<GetCapJrnPresentCompletedEventArgs> GetCapJrnPresentCompleted {
            add { gc += value; }
            remove { gc -= value; }
        }
        
        public event System.EventHandler<GetCapJrn2ColorCompletedEventArgs> GetCapJrn2ColorCompleted {
            add { gd += value; }
            remove { gd -= value; }
        }
        
        public event System.EventHandler<GetCapJrnBoldCompletedEventArgs> GetCapJrnBoldCompleted {
            add { ge += value; }
            remove { ge -= value; }
        }
        
        public event System.EventHandler<GetCapJrnDhighCompletedEventArgs> GetCapJrnDhighCompleted {
            add { gf += value; }
            remove { gf -= value; }
        }
        
        public event System.EventHandler<GetCapJrnDwideCompletedEventArgs> GetCapJrnDwideCompleted {
            add { gg += value; }
            remove { gg -= value; }
        }
        
        public event System.EventHandler<GetCapJrnDwideDhighCompletedEventArgs> GetCapJrnDwideDhighCompleted {
            add { gh += value; }
            remove { gh -= value; }
        }
        
        public event System.EventHandler<GetCapJrnEmptySensorCompletedEventArgs> GetCapJrnEmptySensorCompleted {
            add { gi += value; }
            remove { gi -= value; }
        }
        
        public event System.EventHandler<GetCapJrnItalicCompletedEventArgs> GetCapJrnItalicCompleted {
            add { gj += value; }
            remove { gj -= value; }
        }
        
        public event System.EventHandler<GetCapJrnNearEndSensorCompletedEventArgs> GetCapJrnNearEndSensorCompleted {
            add { gk += value; }
            remove { gk -= value; }
        }
        
        public event System.EventHandler<GetCapJrnUnderlineCompletedEventArgs> GetCapJrnUnderlineCompleted {
            add { gl += value; }
            remove { gl -= value; }
        }
        
        public event System.EventHandler<GetCapJrnCartridgeSensorCompletedEventArgs> GetCapJrnCartridgeSensorCompleted {
            add { gm += value; }
            remove { gm -= value; }
        }
        
        public event System.EventHandler<GetCapJrnColorCompletedEventArgs> GetCapJrnColorCompleted {
            add { gn += value; }
            remove { gn -= value; }
        }
        
        /// <summary>
        /// The receipt station group begins here and uses the same one-field-per-event rule.
        /// </summary>
        public event System.EventHandler<GetCapRecPresentCompletedEventArgs> GetCapRecPresentCompleted {
            add { go += value; }
            remove { go -= value; }
        }
        
        public event System.EventHandler<GetCapRec2ColorCompletedEventArgs> GetCapRec2ColorCompleted {
            add { gp += value; }
            remove { gp -= value; }
        }
    }
}
