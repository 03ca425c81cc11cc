/*
 * Exposes a POS for .NET Gate device to remote consumers through the WS-POS Gate contract, with
 * one session per consumer ID. OpenSession builds a session context, optionally with a callback
 * channel to the consumer's event endpoint, and copies per-endpoint settings into it. OpenDevice
 * then opens the device on the session's worker thread. Every other operation looks up the
 * session, runs its device call on that same worker thread, and converts enums in both directions
 * through the shared Convert table. Device events reach two handlers that either relay them over
 * the callback channel or park them in the session for PollForUPOSEvent and wait for
 * SetEventResponse, and CloseDevice or CloseSession tear the device down again.
 */
namespace TorteRo.Gate
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using UposException = UnifiedPOS.Gate.V1_3.UposException;
	using Microsoft.PointOfService;
	using TorteRo.Common;

	/// <summary>
	/// Core of the Gate provider: each operation of the contract runs on the session's device
	/// thread against the POS for .NET Gate, and a PosControlException comes back to the consumer
	/// as FaultException&lt;UposException&gt; with the mapped ErrorCode. The Gate raises
	/// StatusUpdate events (the gate opened or closed, power) and DirectIO events, polled with
	/// PollForUPOSEvent or pushed to the GateEvents endpoint the consumer passes to OpenSession.
	/// </summary>
	public class GateServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Gate.V1_3.Gate, IDisposable
	{
		/// <summary>
		/// Two-way map between the POS for .NET enums and the WS-POS contract enums; each pair
		/// appears in both directions. Entries are keyed by boxed Enum, so a lookup needs both the
		/// exact enum type and the value, and a missing value throws KeyNotFoundException.
		/// </summary>
		private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
		{
			{PowerReporting.Advanced, UnifiedPOS.Gate.V1_3.PowerReporting.Combined},
			{PowerReporting.None, UnifiedPOS.Gate.V1_3.PowerReporting.Off},
			{PowerReporting.Standard, UnifiedPOS.Gate.V1_3.PowerReporting.Standard},
			{UnifiedPOS.Gate.V1_3.PowerReporting.Combined, PowerReporting.Advanced},
			{UnifiedPOS.Gate.V1_3.PowerReporting.Off, PowerReporting.None},
			{UnifiedPOS.Gate.V1_3.PowerReporting.Standard, PowerReporting.Standard},
			{PowerNotification.Disabled, UnifiedPOS.Gate.V1_3.PowerNotification.Disabled},
			{PowerNotification.Enabled, UnifiedPOS.Gate.V1_3.PowerNotification.Enabled},
			{UnifiedPOS.Gate.V1_3.PowerNotification.Disabled, PowerNotification.Disabled},
			{UnifiedPOS.Gate.V1_3.PowerNotification.Enabled, PowerNotification.Enabled},
			{PowerState.Unknown, UnifiedPOS.Gate.V1_3.PowerState.Failed},
			{PowerState.Offline, UnifiedPOS.Gate.V1_3.PowerState.Offline},
			{PowerState.OffOffline, UnifiedPOS.Gate.V1_3.PowerState.OffOrOffline},
			{PowerState.Off, UnifiedPOS.Gate.V1_3.PowerState.Off},
			{PowerState.Online, UnifiedPOS.Gate.V1_3.PowerState.Online},
			{UnifiedPOS.Gate.V1_3.PowerState.Failed, PowerState.Unknown},
			{UnifiedPOS.Gate.V1_3.PowerState.Offline, PowerState.Offline},
			{UnifiedPOS.Gate.V1_3.PowerState.OffOrOffline, PowerState.OffOffline},
			{UnifiedPOS.Gate.V1_3.PowerState.Off, PowerState.Off},
			{UnifiedPOS.Gate.V1_3.PowerState.Online, PowerState.Online},
			{ControlState.Busy, UnifiedPOS.Gate.V1_3.ControlState.Busy},
			{ControlState.Closed, UnifiedPOS.Gate.V1_3.ControlState.Closed},
			{ControlState.Error, UnifiedPOS.Gate.V1_3.ControlState.Error},
			{ControlState.Idle, UnifiedPOS.Gate.V1_3.ControlState.Idle},
			{UnifiedPOS.Gate.V1_3.ControlState.Busy, ControlState.Busy},
			{UnifiedPOS.Gate.V1_3.ControlState.Closed, ControlState.Closed},
			{UnifiedPOS.Gate.V1_3.ControlState.Error, ControlState.Error},
			{UnifiedPOS.Gate.V1_3.ControlState.Idle, ControlState.Idle},
			{HealthCheckLevel.External, UnifiedPOS.Gate.V1_3.HealthCheckLevel.External},
			{HealthCheckLevel.Internal, UnifiedPOS.Gate.V1_3.HealthCheckLevel.Internal},
			{HealthCheckLevel.Interactive, UnifiedPOS.Gate.V1_3.HealthCheckLevel.Interactive},
			{UnifiedPOS.Gate.V1_3.HealthCheckLevel.External, HealthCheckLevel.External},
			{UnifiedPOS.Gate.V1_3.HealthCheckLevel.Internal, HealthCheckLevel.Internal},
			{UnifiedPOS.Gate.V1_3.HealthCheckLevel.Interactive, HealthCheckLevel.Interactive},
			{CompareFirmwareResult.Different, UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Different},
			{CompareFirmwareResult.Equal, UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Equal},
			{CompareFirmwareResult.Unknown, UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Invalid},
			{CompareFirmwareResult.Older, UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Lower},
			{CompareFirmwareResult.Newer, UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Newer},
			{UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Different, CompareFirmwareResult.Different},
			{UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Equal, CompareFirmwareResult.Equal},
			{UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Invalid, CompareFirmwareResult.Unknown},
			{UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Lower, CompareFirmwareResult.Older},
			{UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Newer, CompareFirmwareResult.Newer},
			{GateStatus.Closed, UnifiedPOS.Gate.V1_3.GateStatus.Closed},
			{GateStatus.Open, UnifiedPOS.Gate.V1_3.GateStatus.Open},
			{GateStatus.Blocked, UnifiedPOS.Gate.V1_3.GateStatus.Blocked},
			{GateStatus.Malfunction, UnifiedPOS.Gate.V1_3.GateStatus.Malfunction},
			{UnifiedPOS.Gate.V1_3.GateStatus.Closed, GateStatus.Closed},
			{UnifiedPOS.Gate.V1_3.GateStatus.Open, GateStatus.Open},
			{UnifiedPOS.Gate.V1_3.GateStatus.Blocked, GateStatus.Blocked},
			{UnifiedPOS.Gate.V1_3.GateStatus.Malfunction, GateStatus.Malfunction},
			{ErrorCode.Busy, UnifiedPOS.Gate.V1_3.ErrorCode.Busy},
			{ErrorCode.Claimed, UnifiedPOS.Gate.V1_3.ErrorCode.Claimed},
			{ErrorCode.Closed, UnifiedPOS.Gate.V1_3.ErrorCode.Closed},
			{ErrorCode.Deprecated, UnifiedPOS.Gate.V1_3.ErrorCode.Deprecated},
			{ErrorCode.Disabled, UnifiedPOS.Gate.V1_3.ErrorCode.Disabled},
			{ErrorCode.Exists, UnifiedPOS.Gate.V1_3.ErrorCode.Exists},
			{ErrorCode.Extended, UnifiedPOS.Gate.V1_3.ErrorCode.Extended},
			{ErrorCode.Failure, UnifiedPOS.Gate.V1_3.ErrorCode.Failure},
			{ErrorCode.Illegal, UnifiedPOS.Gate.V1_3.ErrorCode.Illegal},
			{ErrorCode.NoExist, UnifiedPOS.Gate.V1_3.ErrorCode.NoExist},
			{ErrorCode.NoHardware, UnifiedPOS.Gate.V1_3.ErrorCode.NoHardware},
			{ErrorCode.NoService, UnifiedPOS.Gate.V1_3.ErrorCode.NoService},
			{ErrorCode.NotClaimed, UnifiedPOS.Gate.V1_3.ErrorCode.NotClaimed},
			{ErrorCode.Offline, UnifiedPOS.Gate.V1_3.ErrorCode.Offline},
			{ErrorCode.Timeout, UnifiedPOS.Gate.V1_3.ErrorCode.Timeout},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Busy, ErrorCode.Busy},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Claimed, ErrorCode.Claimed},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Closed, ErrorCode.Closed},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Deprecated, ErrorCode.Deprecated},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Disabled, ErrorCode.Disabled},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Exists, ErrorCode.Exists},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Extended, ErrorCode.Extended},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Failure, ErrorCode.Failure},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Illegal, ErrorCode.Illegal},
			{UnifiedPOS.Gate.V1_3.ErrorCode.NoExist, ErrorCode.NoExist},
			{UnifiedPOS.Gate.V1_3.ErrorCode.NoHardware, ErrorCode.NoHardware},
			{UnifiedPOS.Gate.V1_3.ErrorCode.NoService, ErrorCode.NoService},
			{UnifiedPOS.Gate.V1_3.ErrorCode.NotClaimed, ErrorCode.NotClaimed},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Offline, ErrorCode.Offline},
			{UnifiedPOS.Gate.V1_3.ErrorCode.Timeout, ErrorCode.Timeout}
		};

		/// <summary>
		/// Returned by GetDeviceControlDescription; it is fixed at construction and read without
		/// touching the device or its worker thread.
		/// </summary>
		private string _deviceControlDescription;
		/// <summary>
		/// Returned by GetDeviceControlVersion and set only by the public constructor.
		/// </summary>
		private UnifiedPOS.Gate.V1_3.UposVersion _deviceControlVersion;
		/// <summary>
		/// Returned by GetWSPOSVersion, which, unlike the other two getters, takes no consumer ID.
		/// </summary>
		private UnifiedPOS.Gate.V1_3.UposVersion _wsposVersion;

		#region GateServiceProvider(Core) constructor

		/// <summary>
		/// Private for uninitialized constructor
		/// </summary>
		private GateServiceProviderBehaviorCore() { }

		/// <summary>
		/// Stores the three reported values and hands providerSessionTimeoutCheckPeriod to the base
		/// class. No session or device is created here, so OpenSession and OpenDevice still have to
		/// run for each consumer.
		/// </summary>
		public GateServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.Gate.V1_3.UposVersion deviceControlVersion, UnifiedPOS.Gate.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
		{
			this._deviceControlDescription = deviceControlDescription;
			this._deviceControlVersion = deviceControlVersion;
			this._wsposVersion = wsposVersion;
		}

		#endregion GateServiceProvider(Core) constructor

		#region Methods/Properties

		/// <summary>
		/// The property getters below share this shape. The session is looked up by consumer ID,
		/// the device read runs as a delegate on that session's worker thread, and the delegate
		/// writes into a captured local. That local is read once ExecuteOnWorkerThread has
		/// returned, so the initial false comes back only if the delegate did not assign it.
		/// </summary>
		public virtual bool GetCapGateStatus(string ConsumerID)
		{
			try
			{
				bool value = false;
				// Whatever GetSessionContext throws that is not a PosControlException goes through
				// the second catch below and is rethrown unchanged.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapGateStatus; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// Turns a device error into the contract fault. Convert maps the POS for .NET
				// ErrorCode to the contract ErrorCode (for example, ErrorCode.Claimed becomes the
				// contract's Claimed), ErrorCodeExtended is copied unchanged, and the exception
				// message becomes the fault reason. Every catch of this shape in the class does
				// the same.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// The bare throw keeps the original stack trace, so such exceptions reach the
				// service host as they are, without a typed UposException fault.
				throw;
			}
		}

		public virtual UnifiedPOS.Gate.V1_3.GateStatus GetGateStatus(string ConsumerID)
		{
			try
			{
				// Starts at 0 cast to the contract enum and is replaced whenever the device read
				// and the table lookup succeed.
				UnifiedPOS.Gate.V1_3.GateStatus value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// The boxed device GateStatus is the key. The cast back works because the table
				// stores the contract member as the value; for example, device GateStatus.Open
				// yields the contract's GateStatus.Open.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.Gate.V1_3.GateStatus)Convert[ConcretizationDevice(sessionContext.Device).GateStatus]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.Gate.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
		{
			try
			{
				UnifiedPOS.Gate.V1_3.PowerReporting value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// PowerReporting names differ between the two sides: the device's Advanced is
				// reported as Combined and None as Off, while Standard stays Standard.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.Gate.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Capability flags such as this one pass straight through as bool, with no table lookup.
		/// </summary>
		public virtual bool GetCapStatisticsReporting(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Needs an open device like every getter here. When the session has none,
		/// ConcretizationDevice throws the Closed error, which reaches the consumer as a Closed
		/// fault.
		/// </summary>
		public virtual bool GetCapUpdateStatistics(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads CheckHealthText from the device as it stands after any earlier CheckHealth through
		/// this session, and passes the string on without conversion.
		/// </summary>
		public virtual string GetCheckHealthText(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CheckHealthText; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reports the Claimed flag of this session's device object. GetEncryptedClaimedConsumerID
		/// reads the same flag across all sessions.
		/// </summary>
		public virtual bool GetClaimed(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Claimed; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual bool GetDeviceEnabled(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).DeviceEnabled; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// The new value is assigned on the worker thread. If the device refuses it, the resulting
		/// PosControlException becomes a typed fault.
		/// </summary>
		public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual bool GetFreezeEvents(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).FreezeEvents; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Release and DisposeDevice also set FreezeEvents on this device. Release puts back the
		/// value it found, so a value set here survives a Release.
		/// </summary>
		public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.Gate.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
		{
			try
			{
				UnifiedPOS.Gate.V1_3.PowerNotification value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.Gate.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Converts the contract value back to the device enum before assigning it; the lookup uses
		/// the contract member as key, so the contract's Enabled gives the device's Enabled.
		/// </summary>
		public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.Gate.V1_3.PowerNotification PowerNotify)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify]; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The device's Unknown is reported as Failed and OffOffline as OffOrOffline; the other
		/// three names match.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.PowerState GetPowerState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.Gate.V1_3.PowerState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.Gate.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Once DisposeDevice has cleared the session's device, ConcretizationDevice throws before
		/// State is read. The consumer then gets a Closed fault rather than ControlState.Closed.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.ControlState GetState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.Gate.V1_3.ControlState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.Gate.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool capability read; CompareFirmwareVersion below does not check this flag
		/// itself.
		/// </summary>
		public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Likewise paired with UpdateFirmware, which calls the device without reading this flag
		/// first.
		/// </summary>
		public virtual bool GetCapUpdateFirmware(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}


		/// <summary>
		/// The looked-up session is discarded; the call only puts the consumer ID through the same
		/// lookup as other operations before the stored description is returned. No try block
		/// surrounds it, so anything the lookup throws reaches the caller without logging.
		/// </summary>
		public virtual string GetDeviceControlDescription(string ConsumerID)
		{
			this.GetSessionContext(ConsumerID);
			return _deviceControlDescription;
		}

		/// <summary>
		/// Same shape as GetDeviceControlDescription, returning the version given to the
		/// constructor.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
		{
			this.GetSessionContext(ConsumerID);
			return _deviceControlVersion;
		}

		/// <summary>
		/// Reads ServiceObjectDescription from the opened service object, which is separate from
		/// the device control description stored in this class.
		/// </summary>
		public virtual string GetDeviceServiceDescription(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.Gate.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
		{
			try
			{
				// Starts at 0.0.0 so that a Version is at hand for the conversion below.
				System.Version value = new Version(0, 0, 0);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });
				// Only Major, Minor and Build are copied, and Revision is dropped. A
				// System.Version built from two parts reports Build as -1, and that -1 is passed
				// on unchanged.
				return new UnifiedPOS.Gate.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// DeviceDescription of the physical device, distinct from the ServiceObjectDescription
		/// returned by GetDeviceServiceDescription.
		/// </summary>
		public virtual string GetPhysicalDeviceDescription(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).DeviceDescription; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Read from the device itself, not from the sessionContext.DeviceName that OpenSession
		/// copied from the endpoint settings.
		/// </summary>
		public virtual string GetPhysicalDeviceName(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).DeviceName; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the first session whose device reports Claimed and returns that session's ID as
		/// encrypted by the base class, or null when none does. Each session is probed on its own
		/// worker thread.
		/// </summary>
		public virtual string GetEncryptedClaimedConsumerID()
		{
			try
			{
				ICollection<string> ids = GetAllSessionIDs();
				string claimedConsumerID = null;

			// Jump target for the InvalidOperationException catch below; coming back here starts a
			// fresh enumeration of the same ids collection from its first element.
			retry:
				foreach (string id in ids)
				{
					// Failures are absorbed per ID. KeyNotFoundException and PosControlException
					// move on to the next ID; for example, a session with no device throws Closed
					// from ConcretizationDevice and is skipped. InvalidOperationException restarts
					// the loop at retry.
					try
					{
						ISessionContext sessionContext = GetSessionContext(id);
						sessionContext.DeviceThread.ExecuteOnWorkerThread(
							delegate()
							{
								// Only a claimed device writes the ID; an unclaimed one leaves
								// claimedConsumerID null, so the loop moves on.
								if (ConcretizationDevice(sessionContext.Device).Claimed)
								{
									claimedConsumerID = id;
								}
							});
						// Checked after ExecuteOnWorkerThread returns, so the first claimed
						// session in enumeration order wins and later sessions are not probed.
						if (claimedConsumerID != null)
						{
							break;
						}
					}
					catch (KeyNotFoundException) { }
					catch (InvalidOperationException) { goto retry; }
					catch (PosControlException) { }
				}

				if (claimedConsumerID != null)
				{
					// The ID leaves this method only in the form that base.EncryptConsumerID
					// produces.
					return base.EncryptConsumerID(claimedConsumerID);
				}
				return null;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Creates and registers the session that the other per-consumer operations look up by
		/// ConsumerID, so this call comes first for each consumer.
		/// </summary>
		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try
			{
				// With no EndpointAddress the channel stays null and the session works in polling
				// mode. The event handlers then park events for PollForUPOSEvent, and
				// PollForUPOSEvent and SetEventResponse refuse to work when a channel is present.
				UnifiedPOS.GateEvents.V1_3.GateEvent channel = null;
				if (EndpointAddress != null)
				{
					// "GateEventPort" names the client endpoint configuration that supplies
					// binding and contract, while the address comes from the consumer. Only the
					// created channel is kept, not the factory.
					ChannelFactory<UnifiedPOS.GateEvents.V1_3.GateEvent> cf =
						new ChannelFactory<UnifiedPOS.GateEvents.V1_3.GateEvent>(
							"GateEventPort", new EndpointAddress(EndpointAddress));
					channel = cf.CreateChannel();
				}
				ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, channel);
				// A Gate raises DirectIO and StatusUpdate events only.
				sessionContext.ServiceDirectIOEvent += 
					new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
				// Both handlers are unhooked again by CloseSessionBase in CloseSessionResources,
				// which receives the same two handlers.
				sessionContext.ServiceStatusUpdateEvent +=
					new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

				// Settings come from the endpoint this request arrived on, found by comparing each
				// endpoint address with the channel's local address. If no endpoint matches or it
				// has no ConfigDeviceBehavior, the session keeps what CreateSessionContext gave
				// it.
				foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in 
					System.ServiceModel.OperationContext.Current.Host.Description.Endpoints)
				{
					if (endpoint.Address.Equals(System.ServiceModel.OperationContext.Current.Channel.LocalAddress))
					{
						ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
						if (configDeviceBehavior != null)
						{
							sessionContext.DeviceName = configDeviceBehavior.deviceName;
							sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
							// Positive timeouts are multiplied by 1000; for example, a configured
							// 30 becomes 30000. Zero or a negative value such as -1 is stored
							// unchanged rather than scaled.
							sessionContext.EventPollingTimeout = 
								configDeviceBehavior.eventPollingTimeout > 0 ? 
								configDeviceBehavior.eventPollingTimeout * 1000 : 
								configDeviceBehavior.eventPollingTimeout;
							sessionContext.EventResponseTimeout = 
								configDeviceBehavior.eventResponseTimeout > 0 ? 
								configDeviceBehavior.eventResponseTimeout * 1000 : 
								configDeviceBehavior.eventResponseTimeout;
							sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
						}
					}
				}

				// AddSession is the last step, reached only after the handlers and endpoint
				// settings are in place; an exception earlier means the consumer ID is not added.
				base.AddSession(ConsumerID, sessionContext);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Runs as one delegate on the worker thread, so the device is created, opened and hooked
		/// on the thread that later serves the getters.
		/// </summary>
		public virtual void OpenDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// Creates the device the endpoint's configDeviceBehavior names, opens it and hooks
					// the events DisposeDevice unhooks.
					base.OpenDeviceInSessionContext(sessionContext, "Gate", sessionContext.DeviceName);
					// Reads back the device set by OpenDeviceInSessionContext; if none was set,
					// ConcretizationDevice throws the Closed error.
					Microsoft.PointOfService.Gate device = ConcretizationDevice(sessionContext.Device);
					// Events are hooked only after Open succeeds; if Open throws, the two handlers
					// are never attached.
					device.Open();
					// DisposeDevice removes these same stored handler instances, so the
					// subscription must use the session's delegates, not new ones.
					device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Closes the device but keeps the session. DisposeDevice runs on the worker thread here,
		/// whereas CloseSessionResources calls it on the calling thread.
		/// </summary>
		public virtual void CloseDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate(){ DisposeDevice(sessionContext); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Tears down the device and event wiring through CloseSessionResources, then removes the
		/// session. If teardown throws, RemoveSessionContext is skipped and the session stays
		/// registered.
		/// </summary>
		public virtual void CloseSession(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				this.CloseSessionResources(sessionContext);
				this.RemoveSessionContext(ConsumerID);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Returns once the device call returns; the gate's state afterwards is read through
		/// GetGateStatus or arrives as a StatusUpdate event.
		/// </summary>
		public virtual void OpenGate(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).OpenGate(); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Timeout is passed to the device untouched, with none of the scaling that OpenSession
		/// applies to the event timeouts.
		/// </summary>
		public virtual void WaitForGateClose(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Blocks the session's worker thread until the gate is closed or Timeout ends; the
				// StatusUpdateEvent of the closing reaches the consumer on the device's event thread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).WaitForGateClose(Timeout); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Level goes through Convert in the contract-to-device direction; all three levels keep
		/// their names, so the contract's Interactive becomes the device's Interactive.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.Gate.V1_3.HealthCheckLevel Level)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Timeout is handed to Claim unchanged, and the session's worker thread stays occupied for
		/// as long as Claim waits.
		/// </summary>
		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Claim(Timeout); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Obj is cast to string and then converted into the device's form by
		/// ConvertARTSBinaryToString, using the session's legacy flag and code page setting. The
		/// device's returned Object goes the opposite way.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
		{
			try
			{
				// Replaced by the device's result inside the delegate; the empty instance remains
				// only if the delegate does not assign it.
				var value = new Microsoft.PointOfService.DirectIOData();
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					string deviceObj = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj);
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, deviceObj);
				});
				// Built outside the worker thread from the captured result. value.Object is cast
				// to string, so a non-string object from the device ends in InvalidCastException
				// through the generic catch.
				return new UnifiedPOS.Gate.V1_3.DirectIOData
				{
					Data = value.Data,
					Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
				};
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Freezes events, waits for a handler still running, releases the claim and deletes
		/// temporary files. FreezeEvents is restored in the finally block even if Release throws.
		/// </summary>
		public virtual void Release(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// Remembered so the finally block can put back the consumer's setting; a
					// consumer that had FreezeEvents false gets false again after Release.
					bool prevConcreteFreezeEventsValue = ConcretizationDevice(sessionContext.Device).FreezeEvents;
					ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
					// Waiting after the freeze means no new event starts during the wait, so no
					// handler is still relaying when the claim is given up.
					WaitForEventHandlerReturned(sessionContext);
					try
					{
						ConcretizationDevice(sessionContext.Device).Release();
						// Temporary files are deleted only when Release succeeds; on failure they
						// stay listed in the session.
						DeleteAsyncTemporaryFiles(sessionContext);
					}
					finally
					{
						ConcretizationDevice(sessionContext.Device).FreezeEvents = prevConcreteFreezeEventsValue;
					}
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reduces the contract list to names only and picks a device overload by how many names
		/// there are.
		/// </summary>
		public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.Gate target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.Gate.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(uposStatistic.Name);
					}
					// An empty list resets everything through the parameterless overload. Exactly
					// one name is checked against the category prefixes, and two or more go to the
					// array overload, so names A and B reset just those two.
					switch (statistics.Count)
					{
						case 0:
							target.ResetStatistics();
							break;
						case 1:
							string name = statistics[0];
							switch (name)
							{
								// Category names apply only as the sole entry. A list holding just
								// "M_" resets the manufacturer category, while "M_" next to
								// another name is passed on as a plain name.
								case "":
									target.ResetStatistics(StatisticCategories.All);
									break;
								case "M_":
									target.ResetStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									target.ResetStatistics(StatisticCategories.Upos);
									break;
								// Any other single name resets that one statistic by name.
								default:
									target.ResetStatistic(name);
									break;
							}
							break;
						default:
							target.ResetStatistics(statistics.ToArray());
							break;
					}
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same dispatch as ResetStatistics, except that the device's returned string is captured
		/// and passed back unchanged.
		/// </summary>
		public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				string res = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.Gate target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.Gate.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(uposStatistic.Name);
					}
					// For example, an empty list returns RetrieveStatistics(), a sole "U_" returns
					// the UPOS category, and three names return those three from one array call.
					switch (statistics.Count)
					{
						case 0:
							res = target.RetrieveStatistics();
							break;
						case 1:
							string name = statistics[0];
							switch (name)
							{
								case "":
									res = target.RetrieveStatistics(StatisticCategories.All);
									break;
								case "M_":
									res = target.RetrieveStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = target.RetrieveStatistics(StatisticCategories.Upos);
									break;
								default:
									res = target.RetrieveStatistic(name);
									break;
							}
							break;
						default:
							res = target.RetrieveStatistics(statistics.ToArray());
							break;
					}
				});
				return res;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Each contract entry becomes a device Statistic with both name and value, so unlike the
		/// other two statistics methods the values travel too.
		/// </summary>
		public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.Gate.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.Gate target = ConcretizationDevice(sessionContext.Device);
					List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
					foreach (UnifiedPOS.Gate.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(new Microsoft.PointOfService.Statistic(uposStatistic.Name, uposStatistic.Value));
					}
					switch (statistics.Count)
					{
						// An empty list goes to the array overload with a zero-length array rather
						// than to a category overload.
						case 0:
							target.UpdateStatistics(statistics.ToArray());
							break;
						case 1:
							Microsoft.PointOfService.Statistic targetStat = statistics[0];
							string name = targetStat.Name;
							switch (name)
							{
								// A sole category entry passes its Value together with the
								// category; for example, "U_" with value 5 calls
								// UpdateStatistics(StatisticCategories.Upos, 5).
								case "":
									target.UpdateStatistics(StatisticCategories.All, targetStat.Value);
									break;
								case "M_":
									target.UpdateStatistics(StatisticCategories.Manufacturer, targetStat.Value);
									break;
								case "U_":
									target.UpdateStatistics(StatisticCategories.Upos, targetStat.Value);
									break;
								// Any other single name updates just that statistic with its
								// value.
								default:
									target.UpdateStatistic(targetStat.Name,
										targetStat.Value);
									break;
							}
							break;
						default:
							target.UpdateStatistics(statistics.ToArray());
							break;
					}
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// UriToTempFileHelper resolves FirmwareFileName to a local temporary file and calls the
		/// delegate with that file's name, and the device compares against that file.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				// Invalid is what the consumer gets if the helper never invokes the delegate.
				UnifiedPOS.Gate.V1_3.CompareFirmwareResult result = UnifiedPOS.Gate.V1_3.CompareFirmwareResult.Invalid;
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true,
				delegate(string tempFileName)
				{
					// The session lookup runs inside the helper's callback, after the file is
					// available.
					ISessionContext sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// Recorded before the device call, so the name is in the session's list
						// even if the comparison throws.
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						// The device's Older is reported as Lower and Unknown as Invalid;
						// Different, Equal and Newer keep their names.
						result = (UnifiedPOS.Gate.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
					});
				});
				return result;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same flow as CompareFirmwareVersion, but with the helper's flag set to false. The worker
		/// thread stays busy until the device's UpdateFirmware returns.
		/// </summary>
		public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false,
				delegate(string tempFileName)
				{
					ISessionContext sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// As in CompareFirmwareVersion, the file name is listed before the device
						// call can throw.
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
					});
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Needs no consumer ID and no session; the version fixed at construction is returned
		/// directly.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.UposVersion GetWSPOSVersion()
		{
			return _wsposVersion;
		}

		protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
		{
			// A Gate raises no DataEvent: OpenSession does not hook this handler.
		}

		/// <summary>
		/// Handles a device DirectIO event in one of two modes. With a callback channel the event
		/// is relayed and the consumer's reply is written back into e. Without one it is parked for
		/// PollForUPOSEvent, and the reply given through SetEventResponse is applied. Either way
		/// the device's event thread waits here until the exchange ends.
		/// </summary>
		protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
		{
			try
			{
				// sender is the session context that raised the service event; the as cast gives
				// null for any other sender.
				ISessionContext sessionContext = sender as ISessionContext;
				// Set for the duration of the handler and cleared in the finally block, whichever
				// path is taken.
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null)
				{
					// The relay runs on its own thread but is joined at once, so the handler still
					// blocks until the relay ends while the remote call is made off the device's
					// event thread.
					System.Threading.Thread relayEventThread = new System.Threading.Thread(() =>
					{
						var channel = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
						bool isRetry = false;
						// Each pass of the loop is one attempt. TimeoutException and
						// EndpointNotFoundException retry after a 1000 ms pause; any other
						// exception ends the loop at once and leaves e as the device sent it.
						do
						{
							try
							{
								isRetry = false;
								// The device's object goes out in the contract's binary form, and
								// the reply comes back through the reverse conversion with the
								// same session settings.
								string targetData = this.ConvertStringToARTSBinary(
									sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
								UnifiedPOS.GateEvents.V1_3.DirectIOData retVal = channel.DirectIOEvent(
									sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, targetData);
								// Writing the reply into e hands the consumer's Data and Object
								// back to the device once the handler returns.
								e.Data = retVal.Data;
								e.Object = this.ConvertARTSBinaryToString(
									sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)retVal.Obj);
							}
							catch (Exception ex)
							{
								if (ex is TimeoutException || ex is EndpointNotFoundException)
								{
									isRetry = true;
									// The closed check is what ends retrying for an unreachable
									// consumer; while the session stays open, attempts continue
									// without limit, about one per second.
									if (sessionContext.IsClosed)
									{
										LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
											"Network timeout when event notify, and session closed.");
										break;
									}
									else
									{
										LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
											"Network timeout when event notify, then retry.");
										System.Threading.Thread.Sleep(1000);
									}
								}
								else
								{
									break;
								}
							}
						} while (isRetry);
					});
					relayEventThread.Start();
					relayEventThread.Join();
				}
				else
				{
					// In polling mode the event args are stored for PollForUPOSEvent to read, and
					// then a waiting poll is woken.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// Waits up to EventResponseTimeout for SetEventResponse; on timeout e is left
					// as the device sent it.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// SetEventResponse stores the DirectIO reply in DeviceEventResponse before
						// signalling, and that stored reply is what this cast reads.
						var value = sessionContext.DeviceEventResponse as UnifiedPOS.Gate.V1_3.DirectIOData;
						e.Data = value.Data;
						e.Object = this.ConvertARTSBinaryToString(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Obj);
					}
				}
			}
			catch (ObjectDisposedException ex)
			{
				// Both catch blocks only log, so no exception from relaying or waiting reaches the
				// device's event thread.
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			finally
			{
				// Cast again here because the local from the try block is out of scope; the flag
				// is cleared even after an exception.
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
		{
			// A Gate raises no ErrorEvent: OpenSession does not hook this handler.
		}

		protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
		{
			// A Gate raises no OutputCompleteEvent: OpenSession does not hook this handler.
		}

		/// <summary>
		/// Same two modes as the DirectIO handler, but a status update carries no reply. The
		/// relayed call has no result to use, and in polling mode the response only releases the
		/// wait.
		/// </summary>
		protected override void SessionContext_ServiceStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null)
				{
					System.Threading.Thread relayEventThread = new System.Threading.Thread(() =>
					{
						var channel = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
						bool isRetry = false;
						do
						{
							try
							{
								isRetry = false;
								// Sends the status code unchanged; no binary data needs conversion
								// here.
								channel.StatusUpdateEvent(
									sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
							}
							catch (Exception ex)
							{
								if (ex is TimeoutException || ex is EndpointNotFoundException)
								{
									isRetry = true;
									if (sessionContext.IsClosed)
									{
										LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
											"Network timeout when event notify, and session closed.");
										break;
									}
									else
									{
										LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
											"Network timeout when event notify, then retry.");
										System.Threading.Thread.Sleep(1000);
									}
								}
								else
								{
									break;
								}
							}
						} while (isRetry);
					});
					relayEventThread.Start();
					relayEventThread.Join();
				}
				else
				{
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// The result of the wait is ignored; whether SetEventResponse arrives or
					// EventResponseTimeout passes, the handler just returns.
					sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
				}
			}
			catch (ObjectDisposedException ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			finally
			{
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
		{
			// A Gate raises no TransitionEvent: OpenSession does not hook this handler.
		}

		/// <summary>
		/// Long poll for the next parked event, valid only in polling mode. A second poll
		/// supersedes the first: it wakes the earlier caller, waits for that caller to finish, and
		/// then waits for a device event itself.
		/// </summary>
		public virtual UnifiedPOS.Gate.V1_3.GateEvent PollForUPOSEvent(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				if (sessionContext.ConsumerEventPort != null)
				{
					// With a callback channel, events are pushed rather than polled, so polling is
					// rejected with an Illegal fault.
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
						"bi-direction mode.", new FaultCode("Server"));
				}

				bool isLockTaken = false;
				try
				{
					// The lock serialises the IsPollingNow check and the hand-over to an earlier
					// poll; the wait for a device event happens outside it.
					System.Threading.Monitor.Enter(sessionContext, ref isLockTaken);
					if (sessionContext.IsPollingNow)
					{
						// Wakes the earlier poll, whose WaitForAny then returns 1, and waits up to
						// EventPollingTimeout for that poll's finally block to signal
						// PreviousPollForUPOSEventEnded.
						sessionContext.OtherPollForUPOSEventCalled.Signal();
						sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
					}
				} finally
				{
					if (isLockTaken)
					{
						System.Threading.Monitor.Exit(sessionContext);
					}
				}

				// Set outside the lock; the finally block below clears it on every exit.
				sessionContext.IsPollingNow = true;

				// Returns the index of the signalled wait: 0 for a device event, 1 for a newer
				// poll. Every result other than 0, including the timeout case, returns null below.
				int result = sessionContext.DeviceEventHappened.WaitForAny(new IEventWait[] 
				{
					sessionContext.DeviceEventHappened,
					sessionContext.OtherPollForUPOSEventCalled
				}, sessionContext.EventPollingTimeout);

				try
				{
					if (result != 0)
					{
						this.LogWriteLineMessage(System.Reflection.MethodInfo.GetCurrentMethod(),
							"PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
						return null;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
					{
						// DirectIO data goes out in the contract's binary form via
						// ConvertStringToARTSBinary, and Source is the device's ToString text.
						Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
						UnifiedPOS.Gate.V1_3.GateEvent retVal = new UnifiedPOS.Gate.V1_3.GateEvent();
						retVal.DirectIOEvent = new UnifiedPOS.Gate.V1_3.DirectIOEvent();
						retVal.DirectIOEvent.Source = sessionContext.Device.ToString();
						retVal.DirectIOEvent.EventID = e.EventId;
						retVal.DirectIOEvent.TimeStamp = e.TimeStamp;
						retVal.DirectIOEvent.EventNumber = e.EventNumber;
						retVal.DirectIOEvent.Data = e.Data;
						retVal.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
					{
						Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
						UnifiedPOS.Gate.V1_3.GateEvent retVal = new UnifiedPOS.Gate.V1_3.GateEvent();
						retVal.StatusUpdateEvent = new UnifiedPOS.Gate.V1_3.StatusUpdateEvent();
						retVal.StatusUpdateEvent.Source = sessionContext.Device.ToString();
						retVal.StatusUpdateEvent.EventID = e.EventId;
						retVal.StatusUpdateEvent.TimeStamp = e.TimeStamp;
						// Status is the device's status code as is, with no mapping through
						// Convert.
						retVal.StatusUpdateEvent.Status = e.Status;
						return retVal;
					}
					else
					{
						// Reached only if DeviceEventArgs holds neither DirectIO nor StatusUpdate
						// args.
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Failure },
							"Invalid Device Event type.", new FaultCode("Server"));
					}
				}
				finally
				{
					sessionContext.IsPollingNow = false;
					// Only a superseded poll signals PreviousPollForUPOSEventEnded, since only
					// then is a newer poll waiting on it; a poll that ended by event or timeout
					// signals nothing.
					if (result == 1)
					{
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}
			}
			catch (Exception ex)
			{
				// All exceptions, typed faults included, are logged and rethrown unchanged; there
				// is no PosControlException mapping here.
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Accepts the consumer's answer to the parked event and releases the waiting device
		/// handler. The response must match the kind and EventID of that event; otherwise an
		/// Illegal fault is thrown and the handler keeps waiting until EventResponseTimeout.
		/// </summary>
		public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.Gate.V1_3.GateEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
						"bi-direction mode.",
						new FaultCode("Server"));
				}

				// When both responses are set, the DirectIO one is checked and the StatusUpdate
				// one is ignored.
				if (Response.DirectIOEventResponse != null)
				{
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
					// lastArgs is null when the parked event is not a DirectIO event, for example
					// while a StatusUpdate is waiting; that case is rejected as Invalid Operation.
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.DirectIOEventResponse.EventID != lastArgs.EventId)
					{
						// An answer to another event is refused; if the parked event has EventId
						// 7, a response with EventID 6 raises Invalid EventID.
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
					// Only DirectIO replies carry data, and the DirectIO handler reads this field
					// after its wait succeeds.
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					// A StatusUpdate reply is validated the same way but stores nothing; only the
					// signal below matters to its handler.
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.StatusUpdateEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
				}
				else
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
						"Invalid EventResponse argument.", new FaultCode("Server"));
				}
				// Reached only after validation passes; the signal ends the handler's wait on
				// SetEventResponseCalled.
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Adds nothing to base.Dispose.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Runs two checks on a consumer ID, each failing with an Illegal fault. The ID must pass
		/// IsValidSessionID; then, if throwWhenExistId is true, it must not exist yet (Duplicated
		/// sessionID), and otherwise it must already exist (Not Active sessionID).
		/// </summary>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			if (!IsValidSessionID(consumerID))
			{
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
							"Invalid sessionID.", new FaultCode("Server"));
			}

			if (throwWhenExistId)
			{
				if (IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
						"Duplicated sessionID.", new FaultCode("Server"));
				}
			}
			else
			{
				if (!IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.Gate.V1_3.ErrorCode.Illegal },
						"Not Active sessionID.", new FaultCode("Server"));
				}
			}
		}

		/// <summary>
		/// Disposes the device first, then runs the base teardown. That teardown receives the two
		/// handlers OpenSession attached, with null for the four event kinds this class does not
		/// hook.
		/// </summary>
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			DisposeDevice(sessionContext);
			CloseSessionBase(sessionContext, null, SessionContext_ServiceDirectIOEvent,
				null, null, SessionContext_ServiceStatusUpdateEvent, null);
		}

		/// <summary>
		/// Closes and unhooks the session's device. It does nothing if there is no device or the
		/// device already reports Closed, and in that case sessionContext.Device stays set.
		/// </summary>
		protected virtual void DisposeDevice (ISessionContext sessionContext)
		{
			if (sessionContext.Device == null)
			{
				return;
			}
			else
			{
				Microsoft.PointOfService.Gate concrete = ConcretizationDevice(sessionContext.Device);
				if (concrete.State != ControlState.Closed)
				{
					// Freezing and waiting first keeps Close from running while a handler is still
					// relaying an event.
					concrete.FreezeEvents = true;
					WaitForEventHandlerReturned(sessionContext);
					concrete.Close();
					// Unhooked after Close, using the same handler instances that OpenDevice
					// attached.
					concrete.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
					concrete.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
					// Clearing Device makes later operations fail through ConcretizationDevice
					// with the Closed error until OpenDevice runs again.
					sessionContext.Device = null;
					// Temporary files listed by the firmware operations are deleted here as part
					// of closing the device.
					DeleteAsyncTemporaryFiles(sessionContext);
				}
			}
		}
		protected virtual Microsoft.PointOfService.Gate ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
		{
			// No device (never opened or closed) is reported as Closed; thrown as PosControlException
			// so that the worker thread passes it on and the caller maps it to the typed fault.
			if (device == null)
			{
				throw new PosControlException("Closed", ErrorCode.Closed);
			}
			// The as cast yields null rather than throwing when the device is not a Gate.
			return device as Microsoft.PointOfService.Gate;
		}
		protected virtual UnifiedPOS.GateEvents.V1_3.GateEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
			// The consumer event port is stored untyped in the session; the as cast gives null
			// when it is not a GateEvents channel.
			return deviceEvent as UnifiedPOS.GateEvents.V1_3.GateEvent;
		}

		/// <summary>
		/// BinaryConversion is read only from legacy service objects; for any other service object,
		/// 0 is returned without reading the device.
		/// </summary>
		public int GetBinaryConversion(string consumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ if (sessionContext.IsLegacySO)
					{
						// Read through ILegacyControlObject directly rather than through
						// ConcretizationDevice, so the Closed check made elsewhere is not applied
						// here.
						value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
					}
					else
					{
						value = 0;
					}
				});
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// For a non-legacy service object the call changes nothing and reports no error.
		/// </summary>
		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(consumerID);
				// The int is cast to BinaryConversion as is; a C# enum cast accepts any int, so
				// the device receives whatever value was sent.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ if (sessionContext.IsLegacySO)
					{ ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion; }
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.Gate.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		#endregion Methods/Properties
	}
}
