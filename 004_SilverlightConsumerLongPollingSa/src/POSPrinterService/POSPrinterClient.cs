/*
 * A client proxy for the POSPrinter service contract that takes channel creation, opening and
 * closing from System.ServiceModel.ClientBase. Each constructor passes its endpoint choice
 * straight to the base class and adds no logic. The CookieContainer property reaches through the
 * inner channel to an HTTP cookie manager, so cookies can be shared across calls on one channel.
 * Each remote operation has a matching Completed event.
 */
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        /// <summary>
        /// With no arguments, ClientBase looks up the endpoint for the POSPrinter contract in the
        /// application configuration.
        /// </summary>
        public POSPrinterClient() {
        }
        
        public POSPrinterClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The string address replaces the address found in the named configuration entry while
        /// keeping that entry's binding and behaviors.
        /// </summary>
        public POSPrinterClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public POSPrinterClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Binding and address come from code here, so this overload needs no configuration entry.
        /// </summary>
        public POSPrinterClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Reading and writing behave differently when the binding has no cookie manager: the
        /// getter returns null, but the setter throws, so a read can test whether cookies are
        /// supported.
        /// </summary>
        public System.Net.CookieContainer CookieContainer {
            get {
                // GetProperty yields null when no element in the channel stack exposes
                // IHttpCookieContainerManager, and the null check below depends on that.
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    // The message tells the caller that the binding must include
                    // HttpCookieContainerBindingElement before a container can be assigned.
                    throw new System.InvalidOperationException("CookieContainer を設定できません。バインドに HttpCookieContainerBindingElement が含まれていることを確認してください。");
                }
            }
        }
        
        /// <summary>
        /// Events typed with plain AsyncCompletedEventArgs report only error, cancellation and user
        /// state, because those operations return no value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintImmediateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintMemoryBitmapCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintNormalCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PrintTwoNormalCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RotatePrintCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetBitmapCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetLogoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TransactionPrintCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ValidateDataCompleted;
        
        /// <summary>
        /// This event and the others with their own event-args types carry a Result as well, which
        /// is read from the args inside the handler.
        /// </summary>
        public event System.EventHandler<GetWSPOSVersionCompletedEventArgs> GetWSPOSVersionCompleted;
        
        public event System.EventHandler<GenerateConsumerIDCompletedEventArgs> GenerateConsumerIDCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenSessionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseSessionCompleted;
        
        public event System.EventHandler<GetProviderSessionTimeoutCompletedEventArgs> GetProviderSessionTimeoutCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> KeepAliveCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenDeviceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseDeviceCompleted;
        
        /// <summary>
        /// Its PollForUPOSEventCompletedEventArgs carries the data returned by each poll call.
        /// </summary>
        public event System.EventHandler<PollForUPOSEventCompletedEventArgs> PollForUPOSEventCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetEventResponseCompleted;
        
        public event System.EventHandler<GetSlpBarCodeRotationListCompletedEventArgs> GetSlpBarCodeRotationListCompleted;
        
        public event System.EventHandler<GetSlpBitmapRotationListCompletedEventArgs> GetSlpBitmapRotationListCompleted;
    }
}
