/*
 * Exposes the LineDisplay web service by handing the base behavior core a fixed description,
 * device-control and WS-POS version records, and a session timeout check period read from app
 * settings, falling back to 1.
 */
using System.Configuration;
using System.ServiceModel;
using TorteRo.Common;
using LD = UnifiedPOS.LineDisplay;

namespace TorteRo.LineDisplay
{
	/// <summary>
	/// One instance serves every call, and calls may run in parallel, so any state on this object
	/// is shared between concurrent requests.
	/// </summary>
	[ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/LineDisplay/",
	InstanceContextMode = InstanceContextMode.Single,
	ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class LineDisplayService : LineDisplayServiceProviderBehaviorCore
	{
		private const string DeviceControlDescription = "WS-POS Implementation POS for .net LineDisplay Device";
		private static LD.V1_3.UposVersion _deviceControlVersion = new LD.V1_3.UposVersion()
		{
			Major = 1,
			Minor = 13,
			Build = 0
		};
		private static LD.V1_3.UposVersion _wsposVersion = new LD.V1_3.UposVersion()
		{
			Major = 1,
			Minor = 2,
			Build = 1
		};

		/// <summary>
		/// A configured value of "5" yields 5 and a missing key yields 1. A value that is not an
		/// integer makes int.Parse throw, so the service cannot be constructed.
		/// </summary>
		public LineDisplayService() : base(DeviceControlDescription, _deviceControlVersion, _wsposVersion,
			StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "LineDisplayService_ProviderSessionTimeoutCheckPeriod")
				? int.Parse(ConfigurationManager.AppSettings["LineDisplayService_ProviderSessionTimeoutCheckPeriod"])
				: 1)
		{

		}

	}
}
