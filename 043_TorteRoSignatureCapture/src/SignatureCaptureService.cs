/*
 * Hosts the SignatureCapture web service as one shared instance that takes concurrent calls,
 * passing fixed version and description values to the base class. The constructor reads the
 * session timeout check period from app settings and uses 1 when the key is absent; a non-numeric
 * value makes Int32.Parse throw during construction.
 */
using System;
using System.ServiceModel;
using System.Configuration;
using System.ServiceModel.Description;
using UnifiedPOS.SignatureCapture.V1_3;
using TorteRo.Common;

namespace TorteRo.SignatureCapture
{
    /// <summary>
    /// SignatureCapture WSPOS Service for SignatureCapture device services
    /// </summary>
    [ServiceBehavior(Namespace = @"http://www.nrf-arts.org/UnifiedPOS/SignatureCapture/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SignatureCaptureService : SignatureCaptureServiceProviderBehaviorCore
    {
        /// <summary>
        /// UnifiedPOS device control version, 1.13.0, handed to the base constructor.
        /// </summary>
        static UposVersion _deviceControlVersion =
            new UposVersion { Major = 1, Minor = 13, Build = 0 };
        /// <summary>
        /// WS-POS version, 1.2.1, also handed to the base constructor.
        /// </summary>
        static UposVersion _wsposVersion =
            new UposVersion { Major = 1, Minor = 2, Build = 1 };

        const string DeviceControlDescription = "WS-POS Implementation POS for .net SignatureCapture Device";

        /// <summary>
        /// Default constructor
        /// </summary>
        public SignatureCaptureService()
            : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
                   (StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, @"SignatureCaptureService_ProviderSessionTimeoutCheckPeriod"))
                   ? Int32.Parse(ConfigurationManager.AppSettings[@"SignatureCaptureService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {

        }
    }
}
