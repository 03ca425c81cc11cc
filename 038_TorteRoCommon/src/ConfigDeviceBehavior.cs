/*
 * Carries device settings from WCF configuration into an endpoint behavior.
 * ConfigDeviceBehaviorExtensionElement declares the configuration attributes and their defaults,
 * and WCF calls its CreateBehavior to copy each attribute onto a new ConfigDeviceBehavior. All
 * four IEndpointBehavior methods of that behavior are empty, so it alters nothing in the client or
 * dispatcher runtime. The values matter only to code that reads them back from the endpoint's
 * behaviors.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace TorteRo.Common
{
    /// <summary>
    /// WSPOS Service Behavior
    /// </summary>
    public class ConfigDeviceBehavior : IEndpointBehavior
    {
        private string _deviceName;
        private int _providerSessionTimeout;
        private int _sessionCheckPeriod;
        private int _eventPollingTimeout;
        private int _eventResponseTimeout;
        private bool _codePageConversion;

       /// <summary>
       /// Each default equals the DefaultValue of the matching attribute on the extension element,
       /// so a behavior built in code starts like one read from configuration with those attributes
       /// left out; deviceName is the exception, empty here but required in configuration.
       /// </summary>
       public ConfigDeviceBehavior()
        {
            _deviceName = string.Empty;
            _providerSessionTimeout = 180;
            _sessionCheckPeriod = 1;
            _eventPollingTimeout = -1;
            _eventResponseTimeout = -1;
            _codePageConversion = true;
        }

       public string deviceName
       {
           get
            {
                return _deviceName;
            }
            set
            {
                _deviceName = value;
            }
       }

        public int providerSessionTimeout
        {
            get
            {
                return _providerSessionTimeout;
            }
            set
            {
                _providerSessionTimeout = value;
            }
        }

        public int sessionCheckPeriod
        {
            get
            {
                return _sessionCheckPeriod;
            }
            set
            {
                _sessionCheckPeriod = value;
            }
        }

        public int eventPollingTimeout
        {
            get
            {
                return _eventPollingTimeout;
            }
            set
            {
                _eventPollingTimeout = value;
            }
        }

        public int eventResponseTimeout
        {
            get
            {
                return _eventResponseTimeout;
            }
            set
            {
                _eventResponseTimeout = value;
            }
        }

        public bool codePageConversion
        {
            get
            {
                return _codePageConversion;
            }
            set
            {
                _codePageConversion = value;
            }
        }

        #region IEndpointBehavior Members

        /// <summary>
        /// Adds no binding parameters, runtime extensions or validation; the behavior only holds
        /// the settings.
        /// </summary>
        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
        }

        void IEndpointBehavior.ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion
    }

    /// <summary>
    /// Has to be listed under behaviorExtensions in WCF configuration before its attributes can be
    /// used on an endpoint behavior; BehaviorType tells WCF which behavior type it produces.
    /// </summary>
    public class ConfigDeviceBehaviorExtensionElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(ConfigDeviceBehavior); }
        }

        /// <summary>
        /// Copies every value one to one without range checks, so zero or negative numbers from
        /// configuration reach the behavior as written.
        /// </summary>
        protected override object CreateBehavior()
        {
            ConfigDeviceBehavior behavior = new ConfigDeviceBehavior();
            behavior.deviceName = this.deviceName;
            behavior.providerSessionTimeout = this.providerSessionTimeout;
            behavior.sessionCheckPeriod = this.sessionCheckPeriod;
            behavior.eventPollingTimeout = this.eventPollingTimeout;
            behavior.eventResponseTimeout = this.eventResponseTimeout;
            behavior.codePageConversion = this.codePageConversion;
            return behavior;
        }

        /// <summary>
        /// Required: configuration that leaves out deviceName fails to load instead of falling back
        /// to an empty name.
        /// </summary>
        [ConfigurationProperty("deviceName", IsRequired = true)]
        public string deviceName
        {
            get
            {
                return (string)base["deviceName"];
            }
            set
            {
                base["deviceName"] = value;
            }
         }

        /// <summary>
        /// The configuration system converts the attribute text using the property type, which the
        /// (int) cast in the getter relies on; text that is not an integer makes loading fail with
        /// a configuration error.
        /// </summary>
        [ConfigurationProperty("providerSessionTimeout", DefaultValue = 180 , IsRequired = false)]
        public int providerSessionTimeout
        {
            get
            {
                return (int)base["providerSessionTimeout"];
            }
            set
            {
                base["providerSessionTimeout"] = value;
            }
        }

        [ConfigurationProperty("sessionCheckPeriod", DefaultValue = 1, IsRequired = false)]
        public int sessionCheckPeriod
        {
            get
            {
                return (int)base["sessionCheckPeriod"];
            }
            set
            {
                base["sessionCheckPeriod"] = value;
            }
        }

        [ConfigurationProperty("eventPollingTimeout", DefaultValue = -1, IsRequired = false)]
        public int eventPollingTimeout
        {
            get
            {
                return (int)base["eventPollingTimeout"];
            }
            set
            {
                base["eventPollingTimeout"] = value;
            }
        }

        [ConfigurationProperty("eventResponseTimeout", DefaultValue = -1, IsRequired = false)]
        public int eventResponseTimeout
        {
            get
            {
                return (int)base["eventResponseTimeout"];
            }
            set
            {
                base["eventResponseTimeout"] = value;
            }
        }

        /// <summary>
        /// Parsed as a bool, so the attribute must read true or false.
        /// </summary>
        [ConfigurationProperty("codePageConversion", DefaultValue = true, IsRequired = false)]
        public bool codePageConversion
        {
            get
            {
                return (bool)base["codePageConversion"];
            }
            set
            {
                base["codePageConversion"] = value;
            }
        }
    }



}
