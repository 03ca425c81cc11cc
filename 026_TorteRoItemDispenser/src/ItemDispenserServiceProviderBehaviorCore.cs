namespace TorteRo.ItemDispenser
{
	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using System.ServiceModel;
	using UposException = UnifiedPOS.ItemDispenser.V1_3.UposException;
	using Microsoft.PointOfService;
	using Microsoft.PointOfService.BaseServiceObjects;
	using TorteRo.Common;

	/// <summary>
	/// Drives the ItemDispenser of each session through POS for .NET: every call takes the
	/// consumer's ID, runs on the session's device thread and turns a PosControlException into a
	/// FaultException&lt;UposException&gt;. Events are held for PollForUPOSEvent, or pushed to the
	/// ItemDispenserEvents endpoint a consumer passed to OpenSession.
	/// </summary>
	public class ItemDispenserServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ItemDispenser.V1_3.ItemDispenser, IDisposable
	{
		/// <summary>
		/// Two-way map between the POS for .NET enums and the WS-POS contract enums; each pair
		/// appears in both directions. Entries are keyed by boxed Enum, so a lookup needs both the
		/// exact enum type and the value, and a missing value throws KeyNotFoundException.
		/// </summary>
		private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
		{
			{PowerReporting.Advanced, UnifiedPOS.ItemDispenser.V1_3.PowerReporting.Advanced},
			{PowerReporting.None, UnifiedPOS.ItemDispenser.V1_3.PowerReporting.None},
			{PowerReporting.Standard, UnifiedPOS.ItemDispenser.V1_3.PowerReporting.Standard},
			{UnifiedPOS.ItemDispenser.V1_3.PowerReporting.Advanced, PowerReporting.Advanced},
			{UnifiedPOS.ItemDispenser.V1_3.PowerReporting.None, PowerReporting.None},
			{UnifiedPOS.ItemDispenser.V1_3.PowerReporting.Standard, PowerReporting.Standard},
			{PowerNotification.Disabled, UnifiedPOS.ItemDispenser.V1_3.PowerNotification.Disabled},
			{PowerNotification.Enabled, UnifiedPOS.ItemDispenser.V1_3.PowerNotification.Enabled},
			{UnifiedPOS.ItemDispenser.V1_3.PowerNotification.Disabled, PowerNotification.Disabled},
			{UnifiedPOS.ItemDispenser.V1_3.PowerNotification.Enabled, PowerNotification.Enabled},
			{PowerState.Off, UnifiedPOS.ItemDispenser.V1_3.PowerState.Off},
			{PowerState.Offline, UnifiedPOS.ItemDispenser.V1_3.PowerState.Offline},
			{PowerState.OffOffline, UnifiedPOS.ItemDispenser.V1_3.PowerState.OffOffline},
			{PowerState.Online, UnifiedPOS.ItemDispenser.V1_3.PowerState.Online},
			{PowerState.Unknown, UnifiedPOS.ItemDispenser.V1_3.PowerState.Unknown},
			{UnifiedPOS.ItemDispenser.V1_3.PowerState.Off, PowerState.Off},
			{UnifiedPOS.ItemDispenser.V1_3.PowerState.Offline, PowerState.Offline},
			{UnifiedPOS.ItemDispenser.V1_3.PowerState.OffOffline, PowerState.OffOffline},
			{UnifiedPOS.ItemDispenser.V1_3.PowerState.Online, PowerState.Online},
			{UnifiedPOS.ItemDispenser.V1_3.PowerState.Unknown, PowerState.Unknown},
			{ControlState.Busy, UnifiedPOS.ItemDispenser.V1_3.ControlState.Busy},
			{ControlState.Closed, UnifiedPOS.ItemDispenser.V1_3.ControlState.Closed},
			{ControlState.Error, UnifiedPOS.ItemDispenser.V1_3.ControlState.Error},
			{ControlState.Idle, UnifiedPOS.ItemDispenser.V1_3.ControlState.Idle},
			{UnifiedPOS.ItemDispenser.V1_3.ControlState.Busy, ControlState.Busy},
			{UnifiedPOS.ItemDispenser.V1_3.ControlState.Closed, ControlState.Closed},
			{UnifiedPOS.ItemDispenser.V1_3.ControlState.Error, ControlState.Error},
			{UnifiedPOS.ItemDispenser.V1_3.ControlState.Idle, ControlState.Idle},
			{HealthCheckLevel.External, UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.External},
			{HealthCheckLevel.Interactive, UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.Interactive},
			{HealthCheckLevel.Internal, UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.Internal},
			{UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.External, HealthCheckLevel.External},
			{UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.Interactive, HealthCheckLevel.Interactive},
			{UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel.Internal, HealthCheckLevel.Internal},
			{CompareFirmwareResult.Different, UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Different},
			{CompareFirmwareResult.Newer, UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Newer},
			{CompareFirmwareResult.Older, UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Older},
			{CompareFirmwareResult.Same, UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Same},
			{CompareFirmwareResult.Unknown, UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Unknown},
			{UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Different, CompareFirmwareResult.Different},
			{UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Newer, CompareFirmwareResult.Newer},
			{UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Older, CompareFirmwareResult.Older},
			{UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Same, CompareFirmwareResult.Same},
			{UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Unknown, CompareFirmwareResult.Unknown},
			{ErrorCode.Busy, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Busy},
			{ErrorCode.Claimed, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Claimed},
			{ErrorCode.Closed, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Closed},
			{ErrorCode.Deprecated, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Deprecated},
			{ErrorCode.Disabled, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Disabled},
			{ErrorCode.Exists, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Exists},
			{ErrorCode.Extended, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Extended},
			{ErrorCode.Failure, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Failure},
			{ErrorCode.Illegal, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal},
			{ErrorCode.NoExist, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoExist},
			{ErrorCode.NoHardware, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoHardware},
			{ErrorCode.NoService, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoService},
			{ErrorCode.NotClaimed, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NotClaimed},
			{ErrorCode.Offline, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Offline},
			{ErrorCode.Timeout, UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Timeout},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Busy, ErrorCode.Busy},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Claimed, ErrorCode.Claimed},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Closed, ErrorCode.Closed},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Deprecated, ErrorCode.Deprecated},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Disabled, ErrorCode.Disabled},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Exists, ErrorCode.Exists},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Extended, ErrorCode.Extended},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Failure, ErrorCode.Failure},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal, ErrorCode.Illegal},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoExist, ErrorCode.NoExist},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoHardware, ErrorCode.NoHardware},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NoService, ErrorCode.NoService},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.NotClaimed, ErrorCode.NotClaimed},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Offline, ErrorCode.Offline},
			{UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Timeout, ErrorCode.Timeout},
			{ItemDispenserStatus.Empty, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Empty},
			{ItemDispenserStatus.Jam, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Jam},
			{ItemDispenserStatus.NearEmpty, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.NearEmpty},
			{ItemDispenserStatus.Ok, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Ok},
			{UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Empty, ItemDispenserStatus.Empty},
			{UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Jam, ItemDispenserStatus.Jam},
			{UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.NearEmpty, ItemDispenserStatus.NearEmpty},
			{UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus.Ok, ItemDispenserStatus.Ok}
		};

		protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>();

		private string _deviceControlDescription;
		private UnifiedPOS.ItemDispenser.V1_3.UposVersion _deviceControlVersion;
		private UnifiedPOS.ItemDispenser.V1_3.UposVersion _wsposVersion;

		#region ItemDispenserServiceProvider(Core) constructor

		/// <summary>
		/// Private for uninitialized constructor
		/// </summary>
		private ItemDispenserServiceProviderBehaviorCore() { }

		public ItemDispenserServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.ItemDispenser.V1_3.UposVersion deviceControlVersion, UnifiedPOS.ItemDispenser.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
		{
			this._deviceControlDescription = deviceControlDescription;
			this._deviceControlVersion = deviceControlVersion;
			this._wsposVersion = wsposVersion;
		}

		#endregion ItemDispenserServiceProvider(Core) constructor

		#region Methods/Properties

		public virtual bool GetCapEmptySensor(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// All device access goes through the session's worker thread;
				// ExecuteOnWorkerThread is used as a blocking call, since value is read right
				// after it returns.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapEmptySensor; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// The library error is turned into a typed UPOS fault for the client; an error
				// code not in the Convert table throws KeyNotFoundException here instead.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual bool GetCapIndividualSlotStatus(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapIndividualSlotStatus; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual bool GetCapJamSensor(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapJamSensor; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual bool GetCapNearEmptySensor(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapNearEmptySensor; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus GetDispenserStatus(string ConsumerID)
		{
			try
			{
				// Zero is a placeholder that is always overwritten by the mapped value once the
				// worker call succeeds.
				UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ItemDispenser.V1_3.ItemDispenserStatus)Convert[ConcretizationDevice(sessionContext.Device).DispenserStatus]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual int GetMaxSlots(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).MaxSlots; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
		{
			try
			{
				// Zero is a placeholder that is always overwritten by the mapped value once the
				// worker call succeeds.
				UnifiedPOS.ItemDispenser.V1_3.PowerReporting value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ItemDispenser.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ItemDispenser.V1_3.PowerNotification value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ItemDispenser.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.PowerNotification PowerNotify)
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.PowerState GetPowerState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ItemDispenser.V1_3.PowerState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ItemDispenser.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.ControlState GetState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ItemDispenser.V1_3.ControlState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ItemDispenser.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}


		public virtual string GetDeviceControlDescription(string ConsumerID)
		{
			// Called only for its validation, so an unknown consumer ID still fails even though
			// the value is a constant.
			this.GetSessionContext(ConsumerID);
			return _deviceControlDescription;
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
		{
			this.GetSessionContext(ConsumerID);
			return _deviceControlVersion;
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
		{
			try
			{
				// Only Major, Minor and Build are passed on; the Revision part of the version is
				// dropped.
				System.Version value = new Version(0, 0, 0);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });
				return new UnifiedPOS.ItemDispenser.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual string GetEncryptedClaimedConsumerID()
		{
			try
			{
				ICollection<string> ids = GetAllSessionIDs();
				string claimedConsumerID = null;

			// An InvalidOperationException, which may come from the session collection changing
			// during enumeration, restarts the scan from the top; sessions that vanished or whose
			// device fails are skipped.
			retry:
				foreach (string id in ids)
				{
					try
					{
						ISessionContext sessionContext = GetSessionContext(id);
						sessionContext.DeviceThread.ExecuteOnWorkerThread(
							delegate()
							{
								if (ConcretizationDevice(sessionContext.Device).Claimed)
								{
									claimedConsumerID = id;
								}
							});
						// Stops at the first session whose device reports Claimed; only one
						// claimed owner is expected.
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
					// The consumer ID is encrypted before it is returned, so the raw ID of the
					// claiming session is never sent to the caller.
					return base.EncryptConsumerID(claimedConsumerID);
				}
				// Null means no open session currently has the device claimed.
				return null;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try
			{
				UnifiedPOS.ItemDispenserEvents.V1_3.ItemDispenserEvent channel = null;
				// A null endpoint address selects polling mode: no callback channel is made, and
				// events are fetched with PollForUPOSEvent.
				if (EndpointAddress != null)
				{
					// The channel factory takes binding settings from the endpoint configuration
					// named "ItemDispenserEventPort" and only the address from the client.
					ChannelFactory<UnifiedPOS.ItemDispenserEvents.V1_3.ItemDispenserEvent> cf =
						new ChannelFactory<UnifiedPOS.ItemDispenserEvents.V1_3.ItemDispenserEvent>(
							"ItemDispenserEventPort", new EndpointAddress(EndpointAddress));
					channel = cf.CreateChannel();
				}
				ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, channel);
				sessionContext.ServiceDirectIOEvent += 
					new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
				sessionContext.ServiceDataEvent += 
					new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
				sessionContext.ServiceErrorEvent += 
					new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
				sessionContext.ServiceOutputCompleteEvent +=
					new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
				sessionContext.ServiceStatusUpdateEvent +=
					new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

				// Per-device settings come from the ConfigDeviceBehavior on the endpoint the
				// request arrived on; if none matches, the session keeps its defaults.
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
							// Positive timeouts are configured in seconds and stored in
							// milliseconds, for example 30 becomes 30000; zero and negative values
							// pass through unchanged, so special values keep their meaning.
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

				// The session is registered only after it is fully set up, so other calls cannot
				// see a half-configured session.
				base.AddSession(ConsumerID, sessionContext);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void OpenDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// Creates the session's device by its configured name, opens it and hooks the
					// events DisposeDevice unhooks.
					base.OpenDeviceInSessionContext(sessionContext, "ItemDispenser", sessionContext.DeviceName);
					Microsoft.PointOfService.ItemDispenser device = ConcretizationDevice(sessionContext.Device);
					device.Open();
					device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void CloseSession(string ConsumerID)
		{
			try
			{
				// Resources are released before the session is removed, so a failure in cleanup
				// leaves the session registered and still reachable.
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
				this.CloseSessionResources(sessionContext);
				this.RemoveSessionContext(ConsumerID);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void AdjustItemCount(string ConsumerID, int ItemCount, int SlotNumber)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).AdjustItemCount(ItemCount, SlotNumber); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual int DispenseItem(string ConsumerID, int NumItem, int SlotNumber)
		{
			try
			{
				// NumItem is in and out in UnifiedPOS: the device takes the number asked for and
				// leaves the number it dispensed, which is returned.
				int value = NumItem;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).DispenseItem(ref value, SlotNumber); });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual int ReadItemCount(string ConsumerID, int SlotNumber)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).ReadItemCount(SlotNumber); });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.HealthCheckLevel Level)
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
		{
			try
			{
				var value = new Microsoft.PointOfService.DirectIOData();
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// The client object must be a string in the encoded wire form; another type
					// throws InvalidCastException.
					string deviceObj = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj);
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, deviceObj);
				});
				return new UnifiedPOS.ItemDispenser.V1_3.DirectIOData
				{
					Data = value.Data,
					Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
				};
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void Release(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// Events are frozen during Release so no handler is still running against the
					// device while it is released; the earlier FreezeEvents value is restored
					// afterwards.
					bool prevConcreteFreezeEventsValue = ConcretizationDevice(sessionContext.Device).FreezeEvents;
					ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
					try
					{
						WaitForEventHandlerReturned(sessionContext);
						ConcretizationDevice(sessionContext.Device).Release();
						// Temporary firmware files stay on the session until release or close, because
						// the device may still use them after the call that created them returns.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ItemDispenser target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.ItemDispenser.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(uposStatistic.Name);
					}
					// Statistic name lists are dispatched by count: none means all statistics, a
					// single name may be a category marker, and several names are handled
					// together.
					switch (statistics.Count)
					{
						case 0:
							target.ResetStatistics();
							break;
						case 1:
							string name = statistics[0];
							switch (name)
							{
								// A single empty name stands for every category, "M_" for
								// manufacturer statistics and "U_" for UPOS statistics; any other
								// single name is one statistic.
								case "":
									target.ResetStatistics(StatisticCategories.All);
									break;
								case "M_":
									target.ResetStatistics(StatisticCategories.Manufacturer);
									break;
								case "U_":
									target.ResetStatistics(StatisticCategories.Upos);
									break;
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				string res = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ItemDispenser target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.ItemDispenser.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(uposStatistic.Name);
					}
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ItemDispenser target = ConcretizationDevice(sessionContext.Device);
					List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
					foreach (UnifiedPOS.ItemDispenser.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(new Microsoft.PointOfService.Statistic(uposStatistic.Name, uposStatistic.Value));
					}
					switch (statistics.Count)
					{
						case 0:
							// With no entries an empty array is passed, unlike reset and retrieve,
							// which call the overload without arguments.
							target.UpdateStatistics(statistics.ToArray());
							break;
						case 1:
							Microsoft.PointOfService.Statistic targetStat = statistics[0];
							string name = targetStat.Name;
							switch (name)
							{
								case "":
									target.UpdateStatistics(StatisticCategories.All, targetStat.Value);
									break;
								case "M_":
									target.UpdateStatistics(StatisticCategories.Manufacturer, targetStat.Value);
									break;
								case "U_":
									target.UpdateStatistics(StatisticCategories.Upos, targetStat.Value);
									break;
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				// Stays Unknown only if the helper never runs the callback; otherwise it is
				// overwritten with the device's result.
				UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult result = UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult.Unknown;
				// The helper turns the firmware URI into a local temp file and runs the callback
				// with that path; the boolean argument differs between compare and update.
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true,
				delegate(string tempFileName)
				{
					ISessionContext sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The temp file is recorded on the session before the device is called, so
						// it is still deleted on close if the compare throws.
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						result = (UnifiedPOS.ItemDispenser.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
					});
				});
				return result;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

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
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
					});
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ItemDispenser.V1_3.UposVersion GetWSPOSVersion()
		{
			return _wsposVersion;
		}

		protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				// Marks the session as busy in an event handler; WaitForEventHandlerReturned, used
				// before Close and Release, presumably waits on this flag, and finally clears it
				// even when delivery fails.
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null)
				{
					// The callback runs on a separate thread that is joined at once, so the device
					// event thread still blocks until delivery finishes or is abandoned; the
					// thread only isolates the outgoing call.
					System.Threading.Thread relayEventThread = new System.Threading.Thread(() =>
					{
						var channel = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
						bool isRetry = false;
						// Timeouts and unreachable endpoints are retried until they succeed or the
						// session is closed; any other exception ends delivery after one attempt.
						do
						{
							try
							{
							}
							catch (Exception ex)
							{
								// isRetry is never reset to false, so after the first network
								// failure a later non-network exception still leaves through the
								// break, not through the loop condition.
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
					// Polling mode: the event is parked on the session, and the device event
					// thread blocks until a SetEventResponse or EventResponseTimeout, so a later
					// event cannot overwrite DeviceEventArgs before a poll has read it.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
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
				// The session is fetched again because the variable from the try block is out of
				// scope here; if sender is not an ISessionContext this line throws out of finally.
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}

		protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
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
								// Object crosses the wire as a converted string; the conversion
								// depends on the legacy flag and the session's code page setting.
								string targetData = this.ConvertStringToARTSBinary(
									sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
								// The consumer's reply replaces the event's Data and Object, which
								// is how the device receives the DirectIO answer in callback mode.
								UnifiedPOS.ItemDispenserEvents.V1_3.DirectIOData retVal = channel.DirectIOEvent(
									sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, targetData);
								e.Data = retVal.Data;
								e.Object = this.ConvertARTSBinaryToString(
									sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)retVal.Obj);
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
					// The response data is copied back into the event args only when the consumer
					// answered in time; on timeout the device sees the DirectIO data unchanged.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// DeviceEventResponse is set by SetEventResponse from the client's
						// DirectIOData before SetEventResponseCalled is signalled.
						var value = sessionContext.DeviceEventResponse as UnifiedPOS.ItemDispenser.V1_3.DirectIOData;
						e.Data = value.Data;
						e.Object = this.ConvertARTSBinaryToString(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Obj);
					}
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

		protected override void SessionContext_ServiceErrorEvent(object sender, DeviceErrorEventArgs e)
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
										// With the session closed nobody can answer the error, so
										// Clear is set before giving up on delivery.
										e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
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
					// If the consumer answered in time, the error response already in the args is
					// left as it is; otherwise Clear is forced so the device does not stay in an
					// error state.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
					}
					else
					{
						e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
					}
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

		protected override void SessionContext_ServiceOutputCompleteEvent(object sender, OutputCompleteEventArgs e)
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
								// In callback mode only the status update is sent to the consumer;
								// a reply, if any, is not applied to the event args.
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

		public virtual UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent PollForUPOSEvent(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// Polling applies only to sessions opened without a callback endpoint; in callback
				// (bi-directional) mode events are pushed to the consumer, so polling is rejected
				// as Illegal.
				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
						"bi-direction mode.", new FaultCode("Server"));
				}

				bool isLockTaken = false;
				try
				{
					// The lock serializes the handover between concurrent polls on one session, so
					// only one newcomer at a time signals the running poll and waits for it to
					// end.
					System.Threading.Monitor.Enter(sessionContext, ref isLockTaken);
					if (sessionContext.IsPollingNow)
					{
						sessionContext.OtherPollForUPOSEventCalled.Signal();
						// The wait is bounded by EventPollingTimeout, so a stuck earlier poll
						// cannot hold a newer one forever; after the timeout this call goes on
						// polling regardless.
						sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);
					}
				} finally
				{
					if (isLockTaken)
					{
						System.Threading.Monitor.Exit(sessionContext);
					}
				}

				// Set outside the lock and after the handover, so a later caller that finds
				// IsPollingNow true will displace this poll in turn.
				sessionContext.IsPollingNow = true;

				// WaitForAny returns the index of the signalled wait: 0 means a device event
				// arrived, 1 means another PollForUPOSEvent call asked this one to step aside, and
				// any other value is treated as a timeout; only 0 yields an event.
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
						Microsoft.PointOfService.DirectIOEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
						UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent retVal = new UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent();
						retVal.DirectIOEvent = new UnifiedPOS.ItemDispenser.V1_3.DirectIOEvent();
						retVal.DirectIOEvent.Source = sessionContext.Device.ToString();
						retVal.DirectIOEvent.EventID = e.EventId;
						retVal.DirectIOEvent.TimeStamp = e.TimeStamp;
						retVal.DirectIOEvent.EventNumber = e.EventNumber;
						retVal.DirectIOEvent.Data = e.Data;
						retVal.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
					{
						Microsoft.PointOfService.DataEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
						UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent retVal = new UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent();
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
					{
						Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
						UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent retVal = new UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent();
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
					{
						Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
						UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent retVal = new UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent();
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
					{
						Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
						UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent retVal = new UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEvent();
						retVal.StatusUpdateEvent = new UnifiedPOS.ItemDispenser.V1_3.StatusUpdateEvent();
						retVal.StatusUpdateEvent.Source = sessionContext.Device.ToString();
						retVal.StatusUpdateEvent.EventID = e.EventId;
						retVal.StatusUpdateEvent.TimeStamp = e.TimeStamp;
						retVal.StatusUpdateEvent.Status = e.Status;
						return retVal;
					}
					else
					{
						// Reached when DeviceEventArgs holds an event kind this service does not
						// map, for example a transition event, or nothing at all.
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Failure },
							"Invalid Device Event type.", new FaultCode("Server"));
					}
				}
				finally
				{
					// Cleared in finally so that an exception while building the event still lets
					// the next caller poll without the handover step.
					sessionContext.IsPollingNow = false;
					// Only a poll displaced by another caller (result 1) signals
					// PreviousPollForUPOSEventEnded, releasing the newer poll that is waiting on
					// it inside the lock above; a timed-out poll has no waiter to release.
					if (result == 1)
					{
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.ItemDispenser.V1_3.ItemDispenserEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// Event responses only release a device event thread that is waiting in polling
				// mode; in callback mode the consumer answers through the callback return value
				// instead.
				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
						"bi-direction mode.",
						new FaultCode("Server"));
				}

				if (Response.DirectIOEventResponse != null)
				{
					// A response must match the kind of the event that is currently pending;
					// answering a DirectIO response while a status update is pending is rejected.
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.DirectIOEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
					// Only DirectIO carries data back to the device; a status update response just
					// confirms receipt and stores nothing.
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.StatusUpdateEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
				}
				else
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
						"Invalid EventResponse argument.", new FaultCode("Server"));
				}
				// Reached only after validation passes, so a rejected response never wakes the
				// event handler, which then waits until EventResponseTimeout.
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
		}

		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			if (!IsValidSessionID(consumerID))
			{
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
							"Invalid sessionID.", new FaultCode("Server"));
			}

			if (throwWhenExistId)
			{
				if (IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
						"Duplicated sessionID.", new FaultCode("Server"));
				}
			}
			else
			{
				if (!IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ItemDispenser.V1_3.ErrorCode.Illegal },
						"Not Active sessionID.", new FaultCode("Server"));
				}
			}
		}

		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// The device is closed first, so its events stop before the session handlers are
			// removed.
			DisposeDevice(sessionContext);
			// The null argument is passed where the transition event handler would go, matching
			// the handler that OpenSession never subscribes.
			CloseSessionBase(sessionContext, SessionContext_ServiceDataEvent, SessionContext_ServiceDirectIOEvent,
				SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent,
				SessionContext_ServiceStatusUpdateEvent, null);
		}

		protected virtual void DisposeDevice (ISessionContext sessionContext)
		{
			if (sessionContext.Device == null)
			{
				return;
			}
			else
			{
				Microsoft.PointOfService.ItemDispenser concrete = ConcretizationDevice(sessionContext.Device);
				// A device that is already closed is left untouched, so calling CloseDevice twice
				// or closing the session after CloseDevice does nothing more.
				if (concrete.State != ControlState.Closed)
				{
					// Freezing events and waiting for running handlers before Close keeps an event
					// thread from touching a device that is being closed.
					concrete.FreezeEvents = true;
					WaitForEventHandlerReturned(sessionContext);
					concrete.Close();
					// Only the DirectIO and status update handlers are detached here.
					concrete.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
					concrete.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
					// Clearing Device makes later calls on this session fail through
					// ConcretizationDevice with a Closed fault instead of reaching a disposed
					// device.
					sessionContext.Device = null;
					DeleteAsyncTemporaryFiles(sessionContext);
				}
			}
		}
		protected virtual Microsoft.PointOfService.ItemDispenser ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
		{
			// A session with no device, never opened or already closed, reports Closed to the
			// client as a UPOS fault instead of a null reference: thrown as PosControlException,
			// which the worker thread passes on and the caller maps to the fault.
			if (device == null)
			{
				throw new PosControlException("Closed", ErrorCode.Closed);
			}
			// The as cast returns null if the device is not a ItemDispenser device, and the caller's
			// member access then throws.
			return device as Microsoft.PointOfService.ItemDispenser;
		}
		protected virtual UnifiedPOS.ItemDispenserEvents.V1_3.ItemDispenserEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
			return deviceEvent as UnifiedPOS.ItemDispenserEvents.V1_3.ItemDispenserEvent;
		}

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
						// Binary conversion exists only on legacy service objects; for others
						// reads always return 0 and writes are ignored.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(consumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ if (sessionContext.IsLegacySO)
					{ ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion; }
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ItemDispenser.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

        #endregion Methods/Properties
        #region Explicit interface implementations
        /// <summary>
        /// Explicit implementation so the contract's ID generator is routed to the shared base
        /// implementation.
        /// </summary>
        string UnifiedPOS.ItemDispenser.V1_3.ItemDispenser.GenerateConsumerID() => base.GenerateConsumerID();
		#endregion Explicit interface implementations
	}
}
