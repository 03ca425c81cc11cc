using System.ServiceModel;
using System.Configuration;

namespace TorteRo.Scale
{
    /// <summary>
    /// One service instance serves every client and calls are not serialized. Device operations and
    /// event notifications for different sessions can therefore run at the same time on this shared
    /// object.
    /// </summary>
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ScaleService : ScaleServiceProviderBehaviorCore
    {

        #region - WS-POS Basic Interface: Device Definition infomation -

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// *** !!! Attention !!! ***
        /// If you use the custom logic(e.g. WSPOSRetailManager) as provider instead of WSPOS, this field DeviceControlDescription needs to be changed.
        /// It is necessary this field equal CapManufacturer.
        /// </summary>
        /// <remarks>
        /// <para>Description of the UnifiedPOS device service object</para >
        /// <para>UPOS Version » any </para >
        /// </remarks>
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Scale Device";

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// Specifies the Device Control version of UnifiedPOS.
        /// </summary>
        /// <remarks>
        /// <para>UnifiedPOS device service object version</para>
        /// <para>UPOS Version = 1.13 / 1.13.000 (UnifiedPOS1.13)</para>
        /// </remarks>
        private static UnifiedPOS.Scale.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.Scale.V1_3.UposVersion { Major = 1, Minor = 13, Build = 0 };

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// Specifies the version of WS-POS.
        /// </summary>
        /// <remarks>
        /// <para>WS-POS supporting version</para>
        /// <para>WS-POS Version = 1.2.1 / 1.2.1.000 (WS-POS1.2.1)</para>
        /// </remarks>
        private static UnifiedPOS.Scale.V1_3.UposVersion _wsposVersion = new UnifiedPOS.Scale.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };
        #endregion

        public ScaleService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                (TorteRo.Common.StringArrayContainsHelper.Contains(
                    ConfigurationManager.AppSettings.AllKeys, "ScaleService_ProviderSessionTimeoutCheckPeriod")) 
                    ? int.Parse(ConfigurationManager.AppSettings["ScaleService_ProviderSessionTimeoutCheckPeriod"])
                    : 1
            )
        {
        }
    }
}
