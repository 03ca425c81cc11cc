/*
 * Exposes the motion sensor as a WCF service. It hands the base class a fixed description, two
 * version records and a session timeout check period read from app settings, or 1 when the key is
 * absent.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using TorteRo.Common;
using UnifiedPOS.MotionSensor.V1_3;


namespace TorteRo.MotionSensor
{
    /// <summary>
    /// Single instance with Multiple concurrency means one object serves every call, possibly on
    /// parallel threads.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/MotionSensor/", InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class MotionSensorService : MotionSensorServiceProviderBehaviorCore
    {
		private const string DeviceControlDescription = "WS-POS Implementation POS for .net MotionSensor Device";
		private static UnifiedPOS.MotionSensor.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.MotionSensor.V1_3.UposVersion { Major=1, Minor = 13, Build = 0 };
		private static UnifiedPOS.MotionSensor.V1_3.UposVersion _wsposVersion = new UnifiedPOS.MotionSensor.V1_3.UposVersion { Major=1, Minor = 2, Build = 1 };

		/// <summary>
		/// If the setting exists but is not an integer, Int32.Parse throws and construction fails.
		/// </summary>
		public MotionSensorService()
			: base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "MotionSensorService_ProviderSessionTimeoutCheckPeriod") ? Int32.Parse(ConfigurationManager.AppSettings["MotionSensorService_ProviderSessionTimeoutCheckPeriod"]) : 1)
		{
        }
    }
}
