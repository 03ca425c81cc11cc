/*
 * Holds two static lookup tables that translate enum values between the Microsoft.PointOfService
 * types used by the device side and the UnifiedPOS MSR V1_3 service and event contract types. Each
 * table is keyed by boxed Enum values. A boxed enum equals only a value of the same enum type, so
 * a PoS member and its contract twin stay distinct keys even when their numbers match, and one
 * table can hold both directions. A caller looks up a value and casts the boxed result back to the
 * target enum type.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using TorteRo;
using TorteRo.Common;

using UnifiedPOS.MSR.V1_3;
using Events = UnifiedPOS.MSREvents.V1_3;

using PoS = Microsoft.PointOfService;

namespace TorteRo.MSR
{
	using MSR = UnifiedPOS.MSR.V1_3;

	public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
	{
		/// <summary>
		/// Maps PoS and MSR contract enums in both directions for power reporting, power
		/// notification, power state, control state, health check level, firmware comparison, error
		/// code, authentication level and protocol, tracks and error reporting. Adding an entry
		/// whose key already exists, such as a second PoS.PowerState.Off, makes the initializer
		/// throw and breaks the class's static initialization. An indexer lookup on a value not
		/// listed throws KeyNotFoundException. Inside this class the simple name Convert refers to
		/// this field, so calls into System.Convert must be fully qualified.
		/// </summary>
		static private Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>
		{	
			{PoS.PowerReporting.Advanced, MSR.PowerReporting.Advanced},
			{PoS.PowerReporting.None, MSR.PowerReporting.None},
			{PoS.PowerReporting.Standard, MSR.PowerReporting.Standard},
			{MSR.PowerReporting.Advanced, PoS.PowerReporting.Advanced},
			{MSR.PowerReporting.None, PoS.PowerReporting.None},
			{MSR.PowerReporting.Standard, PoS.PowerReporting.Standard},

			{PoS.PowerNotification.Disabled, MSR.PowerNotification.Disabled},
			{PoS.PowerNotification.Enabled, MSR.PowerNotification.Enabled},
			{MSR.PowerNotification.Disabled, PoS.PowerNotification.Disabled},
			{MSR.PowerNotification.Enabled, PoS.PowerNotification.Enabled},

			{PoS.PowerState.Off, MSR.PowerState.Off},
			{PoS.PowerState.Offline, MSR.PowerState.Offline},
			{PoS.PowerState.OffOffline, MSR.PowerState.OffOffline},
			{PoS.PowerState.Online, MSR.PowerState.Online},
			{PoS.PowerState.Unknown, MSR.PowerState.Unknown},
			{MSR.PowerState.Off, PoS.PowerState.Off},
			{MSR.PowerState.Offline, PoS.PowerState.Offline},
			{MSR.PowerState.OffOffline, PoS.PowerState.OffOffline},
			{MSR.PowerState.Online, PoS.PowerState.Online},
			{MSR.PowerState.Unknown, PoS.PowerState.Unknown},

			{PoS.ControlState.Busy, MSR.ControlState.Busy},
			{PoS.ControlState.Closed, MSR.ControlState.Closed},
			{PoS.ControlState.Error, MSR.ControlState.Error},
			{PoS.ControlState.Idle, MSR.ControlState.Idle},
			{MSR.ControlState.Busy, PoS.ControlState.Busy},
			{MSR.ControlState.Closed, PoS.ControlState.Closed},
			{MSR.ControlState.Error, PoS.ControlState.Error},
			{MSR.ControlState.Idle, PoS.ControlState.Idle},

			{PoS.HealthCheckLevel.External, MSR.HealthCheckLevel.External},
			{PoS.HealthCheckLevel.Interactive, MSR.HealthCheckLevel.Interactive},
			{PoS.HealthCheckLevel.Internal, MSR.HealthCheckLevel.Internal},
			{MSR.HealthCheckLevel.External, PoS.HealthCheckLevel.External},
			{MSR.HealthCheckLevel.Interactive, PoS.HealthCheckLevel.Interactive},
			{MSR.HealthCheckLevel.Internal, PoS.HealthCheckLevel.Internal},

			{PoS.CompareFirmwareResult.Different, MSR.CompareFirmwareResult.Different},
			{PoS.CompareFirmwareResult.Newer, MSR.CompareFirmwareResult.Newer},
			{PoS.CompareFirmwareResult.Older, MSR.CompareFirmwareResult.Older},
			{PoS.CompareFirmwareResult.Same, MSR.CompareFirmwareResult.Same},
			{PoS.CompareFirmwareResult.Unknown, MSR.CompareFirmwareResult.Unknown},
			{MSR.CompareFirmwareResult.Different, PoS.CompareFirmwareResult.Different},
			{MSR.CompareFirmwareResult.Newer, PoS.CompareFirmwareResult.Newer},
			{MSR.CompareFirmwareResult.Older, PoS.CompareFirmwareResult.Older},
			{MSR.CompareFirmwareResult.Same, PoS.CompareFirmwareResult.Same},
			{MSR.CompareFirmwareResult.Unknown, PoS.CompareFirmwareResult.Unknown},

			{PoS.ErrorCode.Busy, MSR.ErrorCode.Busy},
			{PoS.ErrorCode.Claimed, MSR.ErrorCode.Claimed},
			{PoS.ErrorCode.Closed, MSR.ErrorCode.Closed},
			{PoS.ErrorCode.Deprecated, MSR.ErrorCode.Deprecated},
			{PoS.ErrorCode.Disabled, MSR.ErrorCode.Disabled},
			{PoS.ErrorCode.Exists, MSR.ErrorCode.Exists},
			{PoS.ErrorCode.Extended, MSR.ErrorCode.Extended},
			{PoS.ErrorCode.Failure, MSR.ErrorCode.Failure},
			{PoS.ErrorCode.Illegal, MSR.ErrorCode.Illegal},
			{PoS.ErrorCode.NoExist, MSR.ErrorCode.NoExist},
			{PoS.ErrorCode.NoHardware, MSR.ErrorCode.NoHardware},
			{PoS.ErrorCode.NoService, MSR.ErrorCode.NoService},
			{PoS.ErrorCode.NotClaimed, MSR.ErrorCode.NotClaimed},
			{PoS.ErrorCode.Offline, MSR.ErrorCode.Offline},
			{PoS.ErrorCode.Timeout, MSR.ErrorCode.Timeout},
			{MSR.ErrorCode.Busy, PoS.ErrorCode.Busy},
			{MSR.ErrorCode.Claimed, PoS.ErrorCode.Claimed},
			{MSR.ErrorCode.Closed, PoS.ErrorCode.Closed},
			{MSR.ErrorCode.Deprecated, PoS.ErrorCode.Deprecated},
			{MSR.ErrorCode.Disabled, PoS.ErrorCode.Disabled},
			{MSR.ErrorCode.Exists, PoS.ErrorCode.Exists},
			{MSR.ErrorCode.Extended, PoS.ErrorCode.Extended},
			{MSR.ErrorCode.Failure, PoS.ErrorCode.Failure},
			{MSR.ErrorCode.Illegal, PoS.ErrorCode.Illegal},
			{MSR.ErrorCode.NoExist, PoS.ErrorCode.NoExist},
			{MSR.ErrorCode.NoHardware, PoS.ErrorCode.NoHardware},
			{MSR.ErrorCode.NoService, PoS.ErrorCode.NoService},
			{MSR.ErrorCode.NotClaimed, PoS.ErrorCode.NotClaimed},
			{MSR.ErrorCode.Offline, PoS.ErrorCode.Offline},
			{MSR.ErrorCode.Timeout, PoS.ErrorCode.Timeout},

			{PoS.DeviceAuthenticationLevel.NotSupported, MSR.DeviceAuthenticationLevel.NotSupported},
			{PoS.DeviceAuthenticationLevel.Optional, MSR.DeviceAuthenticationLevel.Optional},
			{PoS.DeviceAuthenticationLevel.Required, MSR.DeviceAuthenticationLevel.Required},
			{MSR.DeviceAuthenticationLevel.NotSupported, PoS.DeviceAuthenticationLevel.NotSupported},
			{MSR.DeviceAuthenticationLevel.Optional, PoS.DeviceAuthenticationLevel.Optional},
			{MSR.DeviceAuthenticationLevel.Required, PoS.DeviceAuthenticationLevel.Required},
			
			{PoS.MsrTracks.None, MSR.MSRTracks.None},
			{PoS.MsrTracks.Track1, MSR.MSRTracks.Track1},
			{PoS.MsrTracks.Track2, MSR.MSRTracks.Track2},
			{PoS.MsrTracks.Track3, MSR.MSRTracks.Track3},
			{PoS.MsrTracks.Track4, MSR.MSRTracks.Track4},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2, MSR.MSRTracks.Track12},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3, MSR.MSRTracks.Track123},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track1234},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track124},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track3, MSR.MSRTracks.Track13},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track134},
			{PoS.MsrTracks.Track1 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track14},
			{PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3, MSR.MSRTracks.Track23},
			{PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track234},
			{PoS.MsrTracks.Track2 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track24},
			{PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4, MSR.MSRTracks.Track34},

			{MSR.MSRTracks.None, PoS.MsrTracks.None},
			{MSR.MSRTracks.Track1, PoS.MsrTracks.Track1},
			{MSR.MSRTracks.Track2, PoS.MsrTracks.Track2},
			{MSR.MSRTracks.Track3, PoS.MsrTracks.Track3},
			{MSR.MSRTracks.Track4, PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track12, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2},
			{MSR.MSRTracks.Track123, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3},
			{MSR.MSRTracks.Track1234, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track124, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track2 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track13, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track3},
			{MSR.MSRTracks.Track134, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track14, PoS.MsrTracks.Track1 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track23, PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3},
			{MSR.MSRTracks.Track234, PoS.MsrTracks.Track2 | PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track24, PoS.MsrTracks.Track2 | PoS.MsrTracks.Track4},
			{MSR.MSRTracks.Track34, PoS.MsrTracks.Track3 | PoS.MsrTracks.Track4},
			
			{PoS.DeviceAuthenticationProtocol.ChallengeResponse, MSR.DeviceAuthenticationProtocol.ChallengeResponse},		
			{PoS.DeviceAuthenticationProtocol.None, MSR.DeviceAuthenticationProtocol.None},	
			{MSR.DeviceAuthenticationProtocol.ChallengeResponse, PoS.DeviceAuthenticationProtocol.ChallengeResponse},		
			{MSR.DeviceAuthenticationProtocol.None, PoS.DeviceAuthenticationProtocol.None},	

			{PoS.MsrErrorReporting.Card, MSR.MSRErrorReporting.Card},
			{PoS.MsrErrorReporting.Track, MSR.MSRErrorReporting.Track},
			{MSR.MSRErrorReporting.Card, PoS.MsrErrorReporting.Card},
			{MSR.MSRErrorReporting.Track, PoS.MsrErrorReporting.Track}	
		};


		/// <summary>
		/// Kept separate from Convert because PoS.ErrorCode and PoS.ErrorResponse must map to the
		/// Events types here, not to the MSR types. One dictionary cannot hold two targets for the
		/// same PoS key such as PoS.ErrorCode.Busy. Error code, error locus and error response are
		/// mapped between PoS and Events in both directions. MSR.ErrorResponse appears only as a
		/// key, so an MSR response converts to PoS, while a PoS response looked up here always
		/// yields the Events type. As with Convert, a duplicate key fails the static initializer,
		/// and an unlisted value has no entry.
		/// </summary>
		static private Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>
		{	
			{PoS.ErrorCode.Busy, Events.ErrorCode.Busy},
			{PoS.ErrorCode.Claimed, Events.ErrorCode.Claimed},
			{PoS.ErrorCode.Closed, Events.ErrorCode.Closed},
			{PoS.ErrorCode.Deprecated, Events.ErrorCode.Deprecated},
			{PoS.ErrorCode.Disabled, Events.ErrorCode.Disabled},
			{PoS.ErrorCode.Exists, Events.ErrorCode.Exists},
			{PoS.ErrorCode.Extended, Events.ErrorCode.Extended},
			{PoS.ErrorCode.Failure, Events.ErrorCode.Failure},
			{PoS.ErrorCode.Illegal, Events.ErrorCode.Illegal},
			{PoS.ErrorCode.NoExist, Events.ErrorCode.NoExist},
			{PoS.ErrorCode.NoHardware, Events.ErrorCode.NoHardware},
			{PoS.ErrorCode.NoService, Events.ErrorCode.NoService},
			{PoS.ErrorCode.NotClaimed, Events.ErrorCode.NotClaimed},
			{PoS.ErrorCode.Offline, Events.ErrorCode.Offline},
			{PoS.ErrorCode.Timeout, Events.ErrorCode.Timeout},
			{Events.ErrorCode.Busy, PoS.ErrorCode.Busy},
			{Events.ErrorCode.Claimed, PoS.ErrorCode.Claimed},
			{Events.ErrorCode.Closed, PoS.ErrorCode.Closed},
			{Events.ErrorCode.Deprecated, PoS.ErrorCode.Deprecated},
			{Events.ErrorCode.Disabled, PoS.ErrorCode.Disabled},
			{Events.ErrorCode.Exists, PoS.ErrorCode.Exists},
			{Events.ErrorCode.Extended, PoS.ErrorCode.Extended},
			{Events.ErrorCode.Failure, PoS.ErrorCode.Failure},
			{Events.ErrorCode.Illegal, PoS.ErrorCode.Illegal},
			{Events.ErrorCode.NoExist, PoS.ErrorCode.NoExist},
			{Events.ErrorCode.NoHardware, PoS.ErrorCode.NoHardware},
			{Events.ErrorCode.NoService, PoS.ErrorCode.NoService},
			{Events.ErrorCode.NotClaimed, PoS.ErrorCode.NotClaimed},
			{Events.ErrorCode.Offline, PoS.ErrorCode.Offline},
			{Events.ErrorCode.Timeout, PoS.ErrorCode.Timeout},				
			{PoS.ErrorLocus.Input, Events.ErrorLocus.Input},
			{PoS.ErrorLocus.InputData, Events.ErrorLocus.InputData},
			{PoS.ErrorLocus.Output, Events.ErrorLocus.Output},
			{Events.ErrorLocus.Input, PoS.ErrorLocus.Input},
			{Events.ErrorLocus.InputData, PoS.ErrorLocus.InputData},
			{Events.ErrorLocus.Output, PoS.ErrorLocus.Output},
			{PoS.ErrorResponse.Clear, Events.ErrorResponse.Clear},
			{PoS.ErrorResponse.ContinueInput, Events.ErrorResponse.ContinueInput},
			{PoS.ErrorResponse.Retry, Events.ErrorResponse.Retry},		
			{Events.ErrorResponse.Clear, PoS.ErrorResponse.Clear},
			{Events.ErrorResponse.ContinueInput, PoS.ErrorResponse.ContinueInput},
			{Events.ErrorResponse.Retry, PoS.ErrorResponse.Retry},
			{MSR.ErrorResponse.Clear, PoS.ErrorResponse.Clear},
			{MSR.ErrorResponse.ContinueInput, PoS.ErrorResponse.ContinueInput},
			{MSR.ErrorResponse.Retry, PoS.ErrorResponse.Retry}		
		};
	}
}
