// The service class of CheckScannerService.cs, which stays out of the build (its core piece repeats
// the ConsumerID operations of the built pieces in another style; see TorteRo.CheckScanner.csproj).
using System;
using System.Configuration;
using System.ServiceModel;

namespace TorteRo.CheckScanner
{
	/// <summary>
	/// One instance serves every client concurrently, so per-client state must live in the session
	/// contexts, not in fields of this class.
	/// </summary>
	[System.ServiceModel.ServiceBehaviorAttribute( Namespace="http://www.nrf-arts.org/UnifiedPOS/CheckScanner/", InstanceContextMode=InstanceContextMode.Single, ConcurrencyMode=ConcurrencyMode.Multiple)]
	public class CheckScannerService : CheckScannerServiceProviderBehaviorCore
	{
		const string DeviceControlDescription = "WS-POS Implementation POS for .net CheckScanner Device";
		
		static private UnifiedPOS.CheckScanner.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.CheckScanner.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
		static private UnifiedPOS.CheckScanner.V1_3.UposVersion _wsposVersion = new UnifiedPOS.CheckScanner.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };
		/// <summary>
		/// The session timeout check period defaults to 1 when the app setting is absent. A present
		/// but non-numeric value makes int.Parse throw and the service cannot be constructed.
		/// </summary>
		public CheckScannerService():
			base(DeviceControlDescription, _deviceControlVersion, _wsposVersion, 
			     TorteRo.Common.StringArrayContainsHelper.Contains( System.Configuration.ConfigurationManager.AppSettings.AllKeys, "CheckScannerService_ProviderSessionTimeoutCheckPeriod" ) ?
			     int.Parse(System.Configuration.ConfigurationManager.AppSettings["CheckScannerService_ProviderSessionTimeoutCheckPeriod"]) : 1
			    )
		{
		}
	}			
}
