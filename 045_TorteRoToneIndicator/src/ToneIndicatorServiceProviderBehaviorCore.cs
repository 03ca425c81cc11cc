/*
 * Exposes a POS for .NET ToneIndicator to remote consumers, one session per consumer ID.
 * OpenSession builds the session context and reads its settings from the endpoint configuration,
 * and OpenDevice creates and opens the device inside that context. The property and method calls
 * then run on the session's DeviceThread, with values translated between the POS for .NET and
 * contract enums by the two static tables. Device events come back through four handlers: in
 * bidirectional mode they relay each event to the consumer's callback channel and retry on network
 * timeouts. Otherwise they park the event in the context, where PollForUPOSEvent hands it out and
 * SetEventResponse answers it. The expected order is OpenSession, OpenDevice, Claim and the device
 * calls, then Release, CloseDevice and CloseSession; CloseSession on its own also closes a device
 * that is still open.
 */
namespace TorteRo.ToneIndicator
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using UposException = UnifiedPOS.ToneIndicator.V1_3.UposException;
	using Microsoft.PointOfService;
	using TorteRo.Common;

	/// <summary>
	/// Drives the ToneIndicator of each session through POS for .NET: every call takes the
	/// consumer's ID, runs on the session's device thread and turns a PosControlException into a
	/// FaultException&lt;UposException&gt;. Events are held for PollForUPOSEvent, or pushed to the
	/// ToneIndicatorEvents endpoint a consumer passed to OpenSession.
	/// </summary>
	public class ToneIndicatorServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ToneIndicator.V1_3.ToneIndicator, IDisposable
	{
		/// <summary>
		/// POS for .NET enums to the contract's enums and back, keyed by the boxed enum value.
		/// </summary>
		private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
		{
			{PowerReporting.Advanced, UnifiedPOS.ToneIndicator.V1_3.PowerReporting.Advanced},
			{PowerReporting.None, UnifiedPOS.ToneIndicator.V1_3.PowerReporting.None},
			{PowerReporting.Standard, UnifiedPOS.ToneIndicator.V1_3.PowerReporting.Standard},
			{UnifiedPOS.ToneIndicator.V1_3.PowerReporting.Advanced, PowerReporting.Advanced},
			{UnifiedPOS.ToneIndicator.V1_3.PowerReporting.None, PowerReporting.None},
			{UnifiedPOS.ToneIndicator.V1_3.PowerReporting.Standard, PowerReporting.Standard},
			{PowerNotification.Disabled, UnifiedPOS.ToneIndicator.V1_3.PowerNotification.Disabled},
			{PowerNotification.Enabled, UnifiedPOS.ToneIndicator.V1_3.PowerNotification.Enabled},
			{UnifiedPOS.ToneIndicator.V1_3.PowerNotification.Disabled, PowerNotification.Disabled},
			{UnifiedPOS.ToneIndicator.V1_3.PowerNotification.Enabled, PowerNotification.Enabled},
			{PowerState.Off, UnifiedPOS.ToneIndicator.V1_3.PowerState.Off},
			{PowerState.Offline, UnifiedPOS.ToneIndicator.V1_3.PowerState.Offline},
			{PowerState.OffOffline, UnifiedPOS.ToneIndicator.V1_3.PowerState.OffOffline},
			{PowerState.Online, UnifiedPOS.ToneIndicator.V1_3.PowerState.Online},
			{PowerState.Unknown, UnifiedPOS.ToneIndicator.V1_3.PowerState.Unknown},
			{UnifiedPOS.ToneIndicator.V1_3.PowerState.Off, PowerState.Off},
			{UnifiedPOS.ToneIndicator.V1_3.PowerState.Offline, PowerState.Offline},
			{UnifiedPOS.ToneIndicator.V1_3.PowerState.OffOffline, PowerState.OffOffline},
			{UnifiedPOS.ToneIndicator.V1_3.PowerState.Online, PowerState.Online},
			{UnifiedPOS.ToneIndicator.V1_3.PowerState.Unknown, PowerState.Unknown},
			{ControlState.Busy, UnifiedPOS.ToneIndicator.V1_3.ControlState.Busy},
			{ControlState.Closed, UnifiedPOS.ToneIndicator.V1_3.ControlState.Closed},
			{ControlState.Error, UnifiedPOS.ToneIndicator.V1_3.ControlState.Error},
			{ControlState.Idle, UnifiedPOS.ToneIndicator.V1_3.ControlState.Idle},
			{UnifiedPOS.ToneIndicator.V1_3.ControlState.Busy, ControlState.Busy},
			{UnifiedPOS.ToneIndicator.V1_3.ControlState.Closed, ControlState.Closed},
			{UnifiedPOS.ToneIndicator.V1_3.ControlState.Error, ControlState.Error},
			{UnifiedPOS.ToneIndicator.V1_3.ControlState.Idle, ControlState.Idle},
			{HealthCheckLevel.External, UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.External},
			{HealthCheckLevel.Interactive, UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.Interactive},
			{HealthCheckLevel.Internal, UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.Internal},
			{UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.External, HealthCheckLevel.External},
			{UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.Interactive, HealthCheckLevel.Interactive},
			{UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel.Internal, HealthCheckLevel.Internal},
			{CompareFirmwareResult.Different, UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Different},
			{CompareFirmwareResult.Newer, UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Newer},
			{CompareFirmwareResult.Older, UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Older},
			{CompareFirmwareResult.Same, UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Same},
			{CompareFirmwareResult.Unknown, UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Unknown},
			{UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Different, CompareFirmwareResult.Different},
			{UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Newer, CompareFirmwareResult.Newer},
			{UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Older, CompareFirmwareResult.Older},
			{UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Same, CompareFirmwareResult.Same},
			{UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Unknown, CompareFirmwareResult.Unknown},
			{ErrorCode.Busy, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Busy},
			{ErrorCode.Claimed, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Claimed},
			{ErrorCode.Closed, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Closed},
			{ErrorCode.Deprecated, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Deprecated},
			{ErrorCode.Disabled, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Disabled},
			{ErrorCode.Exists, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Exists},
			{ErrorCode.Extended, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Extended},
			{ErrorCode.Failure, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Failure},
			{ErrorCode.Illegal, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal},
			{ErrorCode.NoExist, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoExist},
			{ErrorCode.NoHardware, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoHardware},
			{ErrorCode.NoService, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoService},
			{ErrorCode.NotClaimed, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NotClaimed},
			{ErrorCode.Offline, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Offline},
			{ErrorCode.Timeout, UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Timeout},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Busy, ErrorCode.Busy},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Claimed, ErrorCode.Claimed},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Closed, ErrorCode.Closed},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Deprecated, ErrorCode.Deprecated},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Disabled, ErrorCode.Disabled},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Exists, ErrorCode.Exists},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Extended, ErrorCode.Extended},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Failure, ErrorCode.Failure},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal, ErrorCode.Illegal},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoExist, ErrorCode.NoExist},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoHardware, ErrorCode.NoHardware},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NoService, ErrorCode.NoService},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.NotClaimed, ErrorCode.NotClaimed},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Offline, ErrorCode.Offline},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Timeout, ErrorCode.Timeout},
			{ErrorLocus.Input, UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.Input},
			{ErrorLocus.InputData, UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.InputData},
			{ErrorLocus.Output, UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.Output},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.Input, ErrorLocus.Input},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.InputData, ErrorLocus.InputData},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorLocus.Output, ErrorLocus.Output},
			{ErrorResponse.Clear, UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.Clear},
			{ErrorResponse.ContinueInput, UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.ContinueInput},
			{ErrorResponse.Retry, UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.Retry},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.Clear, ErrorResponse.Clear},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.ContinueInput, ErrorResponse.ContinueInput},
			{UnifiedPOS.ToneIndicator.V1_3.ErrorResponse.Retry, ErrorResponse.Retry}
		};

		/// <summary>
		/// The same for the enums of the ToneIndicatorEvents callback contract.
		/// </summary>
		protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>()
		{
			{ErrorCode.Busy, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Busy},
			{ErrorCode.Claimed, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Claimed},
			{ErrorCode.Closed, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Closed},
			{ErrorCode.Deprecated, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Deprecated},
			{ErrorCode.Disabled, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Disabled},
			{ErrorCode.Exists, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Exists},
			{ErrorCode.Extended, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Extended},
			{ErrorCode.Failure, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Failure},
			{ErrorCode.Illegal, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Illegal},
			{ErrorCode.NoExist, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoExist},
			{ErrorCode.NoHardware, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoHardware},
			{ErrorCode.NoService, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoService},
			{ErrorCode.NotClaimed, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NotClaimed},
			{ErrorCode.Offline, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Offline},
			{ErrorCode.Timeout, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Timeout},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Busy, ErrorCode.Busy},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Claimed, ErrorCode.Claimed},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Closed, ErrorCode.Closed},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Deprecated, ErrorCode.Deprecated},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Disabled, ErrorCode.Disabled},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Exists, ErrorCode.Exists},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Extended, ErrorCode.Extended},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Failure, ErrorCode.Failure},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Illegal, ErrorCode.Illegal},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoExist, ErrorCode.NoExist},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoHardware, ErrorCode.NoHardware},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NoService, ErrorCode.NoService},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.NotClaimed, ErrorCode.NotClaimed},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Offline, ErrorCode.Offline},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode.Timeout, ErrorCode.Timeout},
			{ErrorLocus.Input, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.Input},
			{ErrorLocus.InputData, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.InputData},
			{ErrorLocus.Output, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.Output},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.Input, ErrorLocus.Input},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.InputData, ErrorLocus.InputData},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus.Output, ErrorLocus.Output},
			{ErrorResponse.Clear, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.Clear},
			{ErrorResponse.ContinueInput, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.ContinueInput},
			{ErrorResponse.Retry, UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.Retry},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.Clear, ErrorResponse.Clear},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.ContinueInput, ErrorResponse.ContinueInput},
			{UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse.Retry, ErrorResponse.Retry}
		};

		/// <summary>
		/// Set once by the public constructor. GetDeviceControlDescription returns it after only
		/// validating the consumer ID, without touching the device.
		/// </summary>
		private string _deviceControlDescription;
		/// <summary>
		/// Returned unchanged by GetDeviceControlVersion, which, like the description getter, never
		/// reaches the device thread.
		/// </summary>
		private UnifiedPOS.ToneIndicator.V1_3.UposVersion _deviceControlVersion;
		/// <summary>
		/// Returned by GetWSPOSVersion, which takes no consumer ID and needs no session at all.
		/// </summary>
		private UnifiedPOS.ToneIndicator.V1_3.UposVersion _wsposVersion;

		#region ToneIndicatorServiceProvider(Core) constructor

		/// <summary>
		/// With the parameterless constructor private, every instance built from outside carries
		/// the description, both versions and a timeout check period.
		/// </summary>
		private ToneIndicatorServiceProviderBehaviorCore() { }

		/// <summary>
		/// providerSessionTimeoutCheckPeriod is passed straight to the base class; nothing in this
		/// class reads it again.
		/// </summary>
		public ToneIndicatorServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.ToneIndicator.V1_3.UposVersion deviceControlVersion, UnifiedPOS.ToneIndicator.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod) : base(providerSessionTimeoutCheckPeriod)
		{
			this._deviceControlDescription = deviceControlDescription;
			this._deviceControlVersion = deviceControlVersion;
			this._wsposVersion = wsposVersion;
		}

		#endregion ToneIndicatorServiceProvider(Core) constructor

		#region Methods/Properties

		/// <summary>
		/// The device getters below share one pattern: resolve the session, run a delegate on its
		/// DeviceThread that copies the device property into a captured local, then return that
		/// local. The result is the device's value only if ExecuteOnWorkerThread has run the
		/// delegate before it returns; otherwise the initial false comes back.
		/// </summary>
		public virtual bool GetAsyncMode(string ConsumerID)
		{
			try
			{
				bool value = false;
				// The session is resolved before anything is queued, so a failing lookup never
				// puts work on the device thread.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).AsyncMode; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// The PosControlException's error code is looked up in Convert, keyed by the boxed
				// POS for .NET enum. Boxed enums compare equal only within the same enum type, so
				// both directions of every mapping can share one dictionary without collisions.
				// Example: ErrorCode.NotClaimed becomes the contract's ErrorCode.NotClaimed, while
				// ErrorCodeExtended and the message are copied unchanged.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				// Any other exception is logged and rethrown with a bare throw, so the caller
				// receives the original exception type and stack trace, not a typed
				// FaultException.
				throw;
			}
		}
		/// <summary>
		/// Setters follow the getter pattern without a result: the assignment runs on the device
		/// thread, and a PosControlException raised there is turned into the same typed
		/// FaultException.
		/// </summary>
		public virtual void SetAsyncMode(string ConsumerID, bool AsyncMode)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Capability values are not cached here, so each call is a fresh trip to the device
		/// thread.
		/// </summary>
		public virtual bool GetCapPitch(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapPitch; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same capability pattern as GetCapPitch, reading CapVolume.
		/// </summary>
		public virtual bool GetCapVolume(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapVolume; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same capability pattern, reading CapMelody.
		/// </summary>
		public virtual bool GetCapMelody(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).CapMelody; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Integer getters start from 0, and that 0 is what returns if the delegate never assigns.
		/// </summary>
		public virtual int GetInterToneWait(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).InterToneWait; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// The value is handed to the device unchecked. Any range rule belongs to the device and
		/// surfaces as a converted FaultException.
		/// </summary>
		public virtual void SetInterToneWait(string ConsumerID, int InterToneWait)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).InterToneWait = InterToneWait; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads the device's MelodyType as a plain int; no mapping is applied in either direction.
		/// </summary>
		public virtual int GetMelodyType(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).MelodyType; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Passed through unchanged, like the other integer setters.
		/// </summary>
		public virtual void SetMelodyType(string ConsumerID, int MelodyType)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).MelodyType = MelodyType; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain int read from the device's MelodyVolume.
		/// </summary>
		public virtual int GetMelodyVolume(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).MelodyVolume; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Passed through unchanged; the device decides whether the value is acceptable.
		/// </summary>
		public virtual void SetMelodyVolume(string ConsumerID, int MelodyVolume)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).MelodyVolume = MelodyVolume; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The contract's OutputID comes from the device's OutputId property.
		/// </summary>
		public virtual int GetOutputID(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).OutputId; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The Tone1 and Tone2 accessors below all repeat the int getter and setter pattern, each
		/// on its own device property.
		/// </summary>
		public virtual int GetTone1Duration(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone1Duration; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Unchecked pass-through, like SetInterToneWait.
		/// </summary>
		public virtual void SetTone1Duration(string ConsumerID, int Tone1Duration)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone1Duration = Tone1Duration; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual int GetTone1Pitch(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone1Pitch; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Unchecked pass-through to the device's Tone1Pitch.
		/// </summary>
		public virtual void SetTone1Pitch(string ConsumerID, int Tone1Pitch)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone1Pitch = Tone1Pitch; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual int GetTone1Volume(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone1Volume; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Unchecked pass-through to the device's Tone1Volume.
		/// </summary>
		public virtual void SetTone1Volume(string ConsumerID, int Tone1Volume)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone1Volume = Tone1Volume; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same as the Tone1 accessors, reading the second tone's Tone2Duration.
		/// </summary>
		public virtual int GetTone2Duration(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone2Duration; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		public virtual void SetTone2Duration(string ConsumerID, int Tone2Duration)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone2Duration = Tone2Duration; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same int pattern, reading Tone2Pitch.
		/// </summary>
		public virtual int GetTone2Pitch(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone2Pitch; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		public virtual void SetTone2Pitch(string ConsumerID, int Tone2Pitch)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone2Pitch = Tone2Pitch; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same int pattern, reading Tone2Volume.
		/// </summary>
		public virtual int GetTone2Volume(string ConsumerID)
		{
			try
			{
				int value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).Tone2Volume; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		public virtual void SetTone2Volume(string ConsumerID, int Tone2Volume)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Tone2Volume = Tone2Volume; });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Enum getters translate the value through Convert inside the delegate, and the local
		/// starts as 0 cast to the contract enum. Example: PowerReporting.Standard from the device
		/// returns as the contract's PowerReporting.Standard. A value absent from the table makes
		/// the lookup throw KeyNotFoundException, which is logged and rethrown unconverted.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ToneIndicator.V1_3.PowerReporting value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ToneIndicator.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool read from the device's CapStatisticsReporting.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool read from the device's CapUpdateStatistics.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// String getters start from null, and that null is returned if the delegate never assigns.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reports the Claimed flag of this session's own device object.
		/// GetEncryptedClaimedConsumerID reads the same property across all sessions.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool read from the device's DeviceEnabled.
		/// </summary>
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// The enable request goes to the device unchanged; any rejection comes back as a converted
		/// FaultException.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Release and DisposeDevice also write FreezeEvents themselves, so a value read here while
		/// either one runs may be their temporary true.
		/// </summary>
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// Release saves this consumer-set value and restores it after releasing; DisposeDevice
		/// sets it to true and never restores it.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The device's PowerNotify is mapped through Convert to the contract enum before it is
		/// returned.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ToneIndicator.V1_3.PowerNotification value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ToneIndicator.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		/// <summary>
		/// The contract value is mapped back through the same Convert table to the POS for .NET
		/// PowerNotification before it is assigned.
		/// </summary>
		public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.PowerNotification PowerNotify)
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same enum pattern as GetCapPowerReporting, reading the device's PowerState.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.PowerState GetPowerState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ToneIndicator.V1_3.PowerState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ToneIndicator.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// After CloseDevice the session holds no device, so this throws a FaultException with
		/// ErrorCode Closed (from ConcretizationDevice) instead of returning ControlState.Closed.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.ControlState GetState(string ConsumerID)
		{
			try
			{
				UnifiedPOS.ToneIndicator.V1_3.ControlState value = 0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = (UnifiedPOS.ToneIndicator.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });
				return value;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool read from the device's CapCompareFirmwareVersion.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Plain bool read from the device's CapUpdateFirmware.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// GetSessionContext is called only to validate the ID, and its result is discarded. The
		/// text comes from the constructor, so this works before OpenDevice. With no try block, a
		/// failing lookup propagates without being logged.
		/// </summary>
		public virtual string GetDeviceControlDescription(string ConsumerID)
		{
			this.GetSessionContext(ConsumerID);
			return _deviceControlDescription;
		}

		/// <summary>
		/// Same validation-only lookup as GetDeviceControlDescription, returning the constructor's
		/// version.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
		{
			this.GetSessionContext(ConsumerID);
			return _deviceControlVersion;
		}

		/// <summary>
		/// Reads ServiceObjectDescription from the opened service object, unlike the
		/// constructor-supplied control description above.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.ToneIndicator.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
		{
			try
			{
				// The 0.0.0 starting value is what gets converted if the delegate never assigns.
				System.Version value = new Version(0, 0, 0);
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });
				return new UnifiedPOS.ToneIndicator.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads the device's DeviceDescription for the contract's physical device description.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads the device's DeviceName; this can differ from the configured name that OpenSession
		/// stores in the context.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Scans every session and returns the encrypted ID of the first one whose device reports
		/// Claimed, or null if none does. It takes no consumer ID, so the claiming session is
		/// revealed only in encrypted form.
		/// </summary>
		public virtual string GetEncryptedClaimedConsumerID()
		{
			try
			{
				// The IDs are fetched once, and the retry label walks this same collection again
				// from its start.
				ICollection<string> ids = GetAllSessionIDs();
				string claimedConsumerID = null;

			// An InvalidOperationException during the scan restarts it from the first ID, while
			// KeyNotFoundException or PosControlException skips just that ID. A session without a
			// device throws Closed from ConcretizationDevice and is skipped that way.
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
						// The check follows each device call, so the scan stops at the first
						// claimed session and later sessions are not queried.
						if (claimedConsumerID != null)
						{
							break;
						}
					}
					catch (KeyNotFoundException) { }
					catch (InvalidOperationException) { goto retry; }
					catch (PosControlException) { }
				}

				// EncryptConsumerID in the base class produces the returned value, so the raw ID
				// never leaves this method.
				if (claimedConsumerID != null)
				{
					return base.EncryptConsumerID(claimedConsumerID);
				}
				return null;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// A non-null EndpointAddress puts the session in bidirectional mode, where events are
		/// pushed over a callback channel and polling is refused. With null, ConsumerEventPort gets
		/// no channel and events wait for PollForUPOSEvent and SetEventResponse.
		/// </summary>
		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try
			{
				UnifiedPOS.ToneIndicatorEvents.V1_3.ToneIndicatorEvent channel = null;
				if (EndpointAddress != null)
				{
					// The factory takes its binding and behaviors from the client endpoint
					// configuration named ToneIndicatorEventPort; the consumer-supplied address is
					// used in place of any configured address.
					ChannelFactory<UnifiedPOS.ToneIndicatorEvents.V1_3.ToneIndicatorEvent> cf =
						new ChannelFactory<UnifiedPOS.ToneIndicatorEvents.V1_3.ToneIndicatorEvent>(
							"ToneIndicatorEventPort", new EndpointAddress(EndpointAddress));
					// The channel is handed to CreateSessionContext; the event handlers later cast
					// the session's ConsumerEventPort back to this contract with
					// ConcretizationConsumerEventPort.
					channel = cf.CreateChannel();
				}
				ISessionContext sessionContext = base.CreateSessionContext(ConsumerID, channel);
				// Only the four event kinds a ToneIndicator raises get handlers.
				// CloseSessionResources passes null for the data and transition slots when it
				// detaches them.
				sessionContext.ServiceDirectIOEvent += 
					new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
				sessionContext.ServiceErrorEvent += 
					new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
				sessionContext.ServiceOutputCompleteEvent +=
					new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
				sessionContext.ServiceStatusUpdateEvent +=
					new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);

				// This must run inside a WCF operation, because OperationContext.Current supplies
				// both the host's endpoints and the address this call arrived on. The endpoint
				// with that address provides the ConfigDeviceBehavior; if several match, the last
				// one's settings win, and without a behavior the context keeps its defaults.
				foreach (System.ServiceModel.Description.ServiceEndpoint endpoint in 
					System.ServiceModel.OperationContext.Current.Host.Description.Endpoints)
				{
					if (endpoint.Address.Equals(System.ServiceModel.OperationContext.Current.Channel.LocalAddress))
					{
						ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
						if (configDeviceBehavior != null)
						{
							// The DeviceName stored here is what OpenDevice later passes to
							// OpenDeviceInSessionContext, so OpenSession has to come first.
							sessionContext.DeviceName = configDeviceBehavior.deviceName;
							sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
							// Positive configured timeouts are multiplied by 1000, so a configured
							// 30 becomes 30000 for the waits in PollForUPOSEvent and the event
							// handlers. Zero or negative values pass through unchanged.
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

				// The session is registered only after the channel, handlers and configuration are
				// in place, so a failure earlier in this method registers nothing.
				base.AddSession(ConsumerID, sessionContext);
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Inside the delegate, the base class first creates the device object for the configured
		/// name, then Open runs, and only then are the session's four device handlers attached. If
		/// Open throws, no handler gets attached.
		/// </summary>
		public virtual void OpenDevice(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					base.OpenDeviceInSessionContext(sessionContext, "ToneIndicator", sessionContext.DeviceName);
					Microsoft.PointOfService.ToneIndicator device = ConcretizationDevice(sessionContext.Device);
					device.Open();
					device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
					device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
					device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Closes the device on the device thread but keeps the session registered, so later calls
		/// with this ID find a session with no device.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Closes any open device, detaches the service handlers, and only then removes the
		/// context. Unlike CloseDevice, the device is disposed on the calling thread, not through
		/// DeviceThread.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}


		/// <summary>
		/// Plain pass-through of the device's ClearOutput on the device thread.
		/// </summary>
		public virtual void ClearOutput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).ClearOutput(); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Both arguments reach the device's Sound unchanged; validating and queuing them is left
		/// to the device.
		/// </summary>
		public virtual void Sound(string ConsumerID, int NumberOfCycles, int InterSoundWait)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).Sound(NumberOfCycles, InterSoundWait); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Pass-through of SoundImmediate, with no arguments to convert.
		/// </summary>
		public virtual void SoundImmediate(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{ ConcretizationDevice(sessionContext.Device).SoundImmediate(); });
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Level is mapped from the contract enum to HealthCheckLevel through Convert before the
		/// call; GetCheckHealthText reads the resulting text afterwards.
		/// </summary>
		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.HealthCheckLevel Level)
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The timeout reaches the device's Claim unchanged.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Obj is cast to string, so a non-string object throws InvalidCastException inside the
		/// delegate. It is converted from the contract's ARTS binary form using the session's
		/// legacy flag and code-page setting, and the device's returned object is converted back
		/// the same way, while Data passes through as an int.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
		{
			try
			{
				var value = new Microsoft.PointOfService.DirectIOData();
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					// The ARTS conversion runs on the device thread, immediately before the device
					// call.
					string deviceObj = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj);
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, deviceObj);
				});
				// value now holds the DirectIOData the device returned, assigned inside the
				// delegate.
				return new UnifiedPOS.ToneIndicator.V1_3.DirectIOData
				{
					Data = value.Data,
					Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
				};
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// FreezeEvents is forced to true so no new event is delivered while
		/// WaitForEventHandlerReturned waits for one already running. The finally puts back the
		/// consumer's value even when Release throws.
		/// </summary>
		public virtual void Release(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					bool prevConcreteFreezeEventsValue = ConcretizationDevice(sessionContext.Device).FreezeEvents;
					ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
					try
					{
						WaitForEventHandlerReturned(sessionContext);
						ConcretizationDevice(sessionContext.Device).Release();
						// DeleteAsyncTemporaryFiles runs only if Release did not throw.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The buffer's names choose the device overload: an empty buffer resets everything, two or
		/// more names go as one array, and a single name is checked for the category prefixes
		/// first. Example: ["U_"] resets the Upos category, while ["U_", "M_"] passes both strings
		/// literally to the array overload.
		/// </summary>
		public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ToneIndicator target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.ToneIndicator.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(uposStatistic.Name);
					}
					switch (statistics.Count)
					{
						case 0:
							target.ResetStatistics();
							break;
						case 1:
							// For a single name, an empty name selects StatisticCategories.All,
							// "M_" selects Manufacturer, "U_" selects Upos, and any other name
							// resets just that statistic.
							string name = statistics[0];
							switch (name)
							{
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Uses the same name-to-overload mapping as ResetStatistics and returns the device's
		/// string. Example: a buffer holding only "M_" retrieves the Manufacturer category.
		/// </summary>
		public virtual string RetrieveStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Starts as null and is returned as null if the delegate never assigns.
				string res = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ToneIndicator target = ConcretizationDevice(sessionContext.Device);
					List<string> statistics = new List<string>();
					foreach (UnifiedPOS.ToneIndicator.V1_3.Statistic uposStatistic in StatisticsBuffer)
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Each contract Statistic becomes a POS for .NET Statistic carrying its name and value. An
		/// empty buffer is sent as an empty array, not as the no-argument call the other two
		/// statistics methods use.
		/// </summary>
		public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
				delegate()
				{
					Microsoft.PointOfService.ToneIndicator target = ConcretizationDevice(sessionContext.Device);
					List<Microsoft.PointOfService.Statistic> statistics = new List<Microsoft.PointOfService.Statistic>();
					foreach (UnifiedPOS.ToneIndicator.V1_3.Statistic uposStatistic in StatisticsBuffer)
					{
						statistics.Add(new Microsoft.PointOfService.Statistic(uposStatistic.Name, uposStatistic.Value));
					}
					switch (statistics.Count)
					{
						case 0:
							target.UpdateStatistics(statistics.ToArray());
							break;
						case 1:
							// A single entry named with a category prefix updates that whole
							// category with the entry's value. Example: a lone "U_" entry updates
							// every Upos statistic with that value; any other lone name updates
							// one statistic.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// UriToTempFileExecuteTargetMethod receives FirmwareFileName and calls the delegate with a
		/// local temp file name, which the device then compares. result keeps its Unknown starting
		/// value if the delegate never runs.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult result = UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult.Unknown;
				TorteRo.Common.UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true,
				delegate(string tempFileName)
				{
					ISessionContext sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The file is recorded in the session's delete list before the device
						// call, so it stays listed even if CompareFirmwareVersion throws.
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						result = (UnifiedPOS.ToneIndicator.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
					});
				});
				return result;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Differs from CompareFirmwareVersion only in the flag passed to the helper and in having
		/// no result.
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
						// Recorded before UpdateFirmware, like in CompareFirmwareVersion, so a
						// throwing update still leaves the file listed.
						sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
						ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
					});
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Needs neither a session nor the device; it returns the constructor's value directly.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.UposVersion GetWSPOSVersion()
		{
			return _wsposVersion;
		}


		/// <summary>
		/// A ToneIndicator raises no DataEvent and no TransitionEvent: OpenDevice hooks neither, and
		/// OpenSession does not hook these handlers.
		/// </summary>
		protected override void SessionContext_ServiceDataEvent(object sender, DataEventArgs e)
		{
		}

		protected override void SessionContext_ServiceTransitionEvent(object sender, TransitionEventArgs e)
		{
		}

		/// <summary>
		/// Receives a DirectIO event raised through the session context, whose sender is that
		/// context. A reply from the consumer can rewrite e.Data and e.Object before the handler
		/// returns.
		/// </summary>
		protected override void SessionContext_ServiceDirectIOEvent(object sender, DirectIOEventArgs e)
		{
			try
			{
				ISessionContext sessionContext = sender as ISessionContext;
				// The flag is set before any work and cleared in the finally, so it stays true for
				// the handler's whole run, including a blocked wait for the consumer.
				sessionContext.UPOSEventHandlingOnGoing = true;

				if (sessionContext.ConsumerEventPort != null)
				{
					// In bidirectional mode, delivery runs on a new thread that the handler joins.
					// The device's event call therefore returns only after the consumer has
					// answered or delivery was given up, with any answer already written into e.
					System.Threading.Thread relayEventThread = new System.Threading.Thread(() =>
					{
						var channel = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
						bool isRetry = false;
						// A TimeoutException or EndpointNotFoundException waits 1000 ms and
						// retries until the session reports IsClosed; any other exception ends
						// delivery with e unchanged. Example: three timeouts then a success take
						// about three seconds plus the call times.
						do
						{
							isRetry = false;
							try
							{
								// Object travels as ARTS binary text, and the consumer's returned
								// Obj is converted back, so the device receives the reply in its
								// own form.
								string targetData = this.ConvertStringToARTSBinary(
									sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
								UnifiedPOS.ToneIndicatorEvents.V1_3.DirectIOData retVal = channel.DirectIOEvent(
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
					// In polling mode, the args go into the context's single event slot for
					// PollForUPOSEvent, the waiting poll is woken, and the handler then waits up
					// to EventResponseTimeout for SetEventResponse.
					sessionContext.DeviceEventArgs = e;
					sessionContext.DeviceEventHappened.Signal();
					// Only a response arriving within the timeout changes e; on timeout, Data and
					// Object stay as the device set them.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// SetEventResponse stored the contract DirectIOData here before
						// signalling.
						var value = sessionContext.DeviceEventResponse as UnifiedPOS.ToneIndicator.V1_3.DirectIOData;
						e.Data = value.Data;
						e.Object = this.ConvertARTSBinaryToString(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Obj);
					}
				}
			}
			catch (ObjectDisposedException ex)
			{
				// Both catches only log, so no exception from relaying or waiting propagates out
				// of this handler to whatever raised the event.
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
			}
			finally
			{
				// The context is fetched again because the one from the try block is out of scope
				// here.
				ISessionContext sessionContext = sender as ISessionContext;
				sessionContext.UPOSEventHandlingOnGoing = false;
			}
		}


		/// <summary>
		/// Receives an error event; the value left in e.ErrorResponse tells the device how to
		/// proceed.
		/// </summary>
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
							isRetry = false;
							try
							{
								// ErrorCode, ErrorLocus and ErrorResponse go through EventConvert,
								// the callback contract's own table, and the consumer's answer is
								// mapped back into e.ErrorResponse.
								UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse response = channel.ErrorEvent(
									sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
									(UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
									(UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus],
									(UnifiedPOS.ToneIndicatorEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
								e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[response];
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
										// Once the session is closed, retrying stops and the error
										// is answered with Clear. A non-network exception leaves
										// e.ErrorResponse as the device set it.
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
					// The consumer's answer decides what the device does next; unanswered, the error
					// is cleared.
					if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
					{
						// SetEventResponse stored the contract ErrorResponse boxed as an object,
						// so it is unboxed and mapped through Convert. Example: a consumer
						// answering Retry sets ErrorResponse.Retry on e.
						e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)Convert[(UnifiedPOS.ToneIndicator.V1_3.ErrorResponse)sessionContext.DeviceEventResponse];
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


		/// <summary>
		/// Receives an output-complete event. Nothing is read back from the consumer, so e is never
		/// changed.
		/// </summary>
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
							isRetry = false;
							try
							{
								// The call returns nothing to apply; it only has to succeed or
								// fail with a retryable error.
								channel.OutputCompleteEvent(
									sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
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
					// The wait's result is ignored: SetEventResponse acts only as an
					// acknowledgement, and after EventResponseTimeout the handler returns anyway.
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


		/// <summary>
		/// Receives a status update event and delivers it like OutputCompleteEvent, with nothing
		/// read back.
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
							isRetry = false;
							try
							{
								// The status is forwarded as the device's integer, without
								// mapping.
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
					// Same acknowledgement-only wait as in the output-complete handler.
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


		/// <summary>
		/// Long-poll for the next device event in polling mode. It returns a ToneIndicatorEvent
		/// with exactly one member filled in, or null when the poll times out or is replaced by a
		/// newer poll.
		/// </summary>
		public virtual UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent PollForUPOSEvent(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				// Polling is refused with Illegal in bidirectional mode, because events there go
				// to the callback channel instead of the context.
				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
						"bi-direction mode.", new FaultCode("Server"));
				}

				bool isLockTaken = false;
				try
				{
					// Under the lock, a new poll that finds one in progress signals
					// OtherPollForUPOSEventCalled so the old poll returns null. It then waits up
					// to EventPollingTimeout for the old poll's finally to signal
					// PreviousPollForUPOSEventEnded.
					System.Threading.Monitor.Enter(sessionContext, ref isLockTaken);
					if (sessionContext.IsPollingNow)
					{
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

				sessionContext.IsPollingNow = true;

				// The code treats a result of 0 as DeviceEventHappened and 1 as a newer poll; any
				// nonzero result, a timeout included, returns null.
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
						UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent retVal = new UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent();
						retVal.DirectIOEvent = new UnifiedPOS.ToneIndicator.V1_3.DirectIOEvent();
						retVal.DirectIOEvent.Source = sessionContext.Device.ToString();
						retVal.DirectIOEvent.EventID = e.EventId;
						retVal.DirectIOEvent.TimeStamp = e.TimeStamp;
						retVal.DirectIOEvent.EventNumber = e.EventNumber;
						retVal.DirectIOEvent.Data = e.Data;
						// Object goes back to ARTS binary form with the same session settings used
						// by DirectIO.
						retVal.DirectIOEvent.Obj = this.ConvertStringToARTSBinary(
							sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
					{
						Microsoft.PointOfService.DeviceErrorEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
						UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent retVal = new UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent();
						retVal.ErrorEvent = new UnifiedPOS.ToneIndicator.V1_3.ErrorEvent();
						retVal.ErrorEvent.Source = sessionContext.Device.ToString();
						retVal.ErrorEvent.EventID = e.EventId;
						retVal.ErrorEvent.TimeStamp = e.TimeStamp;
						// The main Convert table is used here, not EventConvert, because the
						// result is this contract's ErrorEvent.
						retVal.ErrorEvent.ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[e.ErrorCode];
						retVal.ErrorEvent.ErrorCodeExtended = e.ErrorCodeExtended;
						retVal.ErrorEvent.ErrorLocus = (UnifiedPOS.ToneIndicator.V1_3.ErrorLocus)Convert[e.ErrorLocus];
						retVal.ErrorEvent.ErrorResponse = (UnifiedPOS.ToneIndicator.V1_3.ErrorResponse)Convert[e.ErrorResponse];
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
					{
						Microsoft.PointOfService.OutputCompleteEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
						UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent retVal = new UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent();
						retVal.OutputCompleteEvent = new UnifiedPOS.ToneIndicator.V1_3.OutputCompleteEvent();
						retVal.OutputCompleteEvent.Source = sessionContext.Device.ToString();
						retVal.OutputCompleteEvent.EventID = e.EventId;
						retVal.OutputCompleteEvent.TimeStamp = e.TimeStamp;
						retVal.OutputCompleteEvent.OutputID = e.OutputId;
						return retVal;
					}
					else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
					{
						Microsoft.PointOfService.StatusUpdateEventArgs e = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
						UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent retVal = new UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEvent();
						retVal.StatusUpdateEvent = new UnifiedPOS.ToneIndicator.V1_3.StatusUpdateEvent();
						retVal.StatusUpdateEvent.Source = sessionContext.Device.ToString();
						retVal.StatusUpdateEvent.EventID = e.EventId;
						retVal.StatusUpdateEvent.TimeStamp = e.TimeStamp;
						retVal.StatusUpdateEvent.Status = e.Status;
						return retVal;
					}
					else
					{
						// Args of any other type, or null when no event was ever stored, produce a
						// Failure FaultException.
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Failure },
							"Invalid Device Event type.", new FaultCode("Server"));
					}
				}
				finally
				{
					// The finally runs on every exit. Only a poll displaced by a newer one (result
					// 1) signals PreviousPollForUPOSEventEnded, which releases that newer poll's
					// wait. Example: poll A waits; poll B arrives and signals; A wakes with 1,
					// returns null and signals; B then starts its own wait.
					sessionContext.IsPollingNow = false;
					if (result == 1)
					{
						sessionContext.PreviousPollForUPOSEventEnded.Signal();
					}
				}
			}
			catch (Exception ex)
			{
				// Unlike the device calls, PosControlException is not converted here; every
				// exception is logged and rethrown unchanged.
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Answers the event last handed out by PollForUPOSEvent. The first non-null member of
		/// Response decides the event kind; the stored args must be of that kind and carry the same
		/// EventID, otherwise the answer is rejected with Illegal. Example: an ErrorEventResponse
		/// for EventID 5 matching stored DeviceErrorEventArgs with EventId 5 is accepted.
		/// </summary>
		public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.ToneIndicator.V1_3.ToneIndicatorEventResponse Response)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);

				if (sessionContext.ConsumerEventPort != null)
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
						"bi-direction mode.",
						new FaultCode("Server"));
				}

				if (Response.DirectIOEventResponse != null)
				{
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.DirectIOEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
					// Stored before the signal at the end, so the handler that wakes reads this
					// answer.
					sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
				}
				else if (Response.ErrorEventResponse != null)
				{
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.ErrorEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
					// The ErrorResponse is stored as a contract enum; the error handler maps it
					// through Convert.
					sessionContext.DeviceEventResponse = Response.ErrorEventResponse.ErrorResponse;
				}
				else if (Response.OutputCompleteEventResponse != null)
				{
					// OutputComplete and StatusUpdate answers are only validated and nothing is
					// stored; the signal alone releases the waiting handler.
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.OutputCompleteEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
				}
				else if (Response.StatusUpdateEventResponse != null)
				{
					var lastArgs = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
					if (lastArgs == null)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid Operation.", new FaultCode("Server"));
					}
					else if (Response.StatusUpdateEventResponse.EventID != lastArgs.EventId)
					{
						throw new FaultException<UposException>(
							new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid EventID.", new FaultCode("Server"));
					}
				}
				else
				{
					// A response with every member null is rejected with Illegal.
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
						"Invalid EventResponse argument.", new FaultCode("Server"));
				}
				// Reached only after validation passes; a rejected answer leaves the handler
				// waiting until its EventResponseTimeout expires.
				sessionContext.SetEventResponseCalled.Signal();
			}
			catch (Exception ex)
			{
				this.LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}


		/// <summary>
		/// Adds nothing to the base class's cleanup.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// With throwWhenExistId true the ID must not exist yet, as for a new session; with false
		/// it must already exist. An ID that fails IsValidSessionID is rejected first in both
		/// cases, and every failure is an Illegal FaultException.
		/// </summary>
		protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
		{
			if (!IsValidSessionID(consumerID))
			{
				throw new FaultException<UposException>(
					new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
							"Invalid sessionID.", new FaultCode("Server"));
			}

			if (throwWhenExistId)
			{
				if (IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
						"Duplicated sessionID.", new FaultCode("Server"));
				}
			}
			else
			{
				if (!IsExistSession(consumerID))
				{
					throw new FaultException<UposException>(
						new UposException() { ErrorCode = UnifiedPOS.ToneIndicator.V1_3.ErrorCode.Illegal },
						"Not Active sessionID.", new FaultCode("Server"));
				}
			}
		}

		/// <summary>
		/// Closes the device first, then lets CloseSessionBase detach the handlers attached in
		/// OpenSession. The two null arguments fill the data and transition slots, which
		/// OpenSession never hooked.
		/// </summary>
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			DisposeDevice(sessionContext);
			CloseSessionBase(sessionContext, null, SessionContext_ServiceDirectIOEvent,
				SessionContext_ServiceErrorEvent, SessionContext_ServiceOutputCompleteEvent,
				SessionContext_ServiceStatusUpdateEvent, null);
		}

		/// <summary>
		/// Returns at once without a device, and does nothing while the device already reports
		/// Closed, leaving Device set. Otherwise it freezes events, waits for running handlers,
		/// closes and unhooks the device, clears Device and deletes the session's temporary files.
		/// </summary>
		protected virtual void DisposeDevice (ISessionContext sessionContext)
		{
			if (sessionContext.Device == null)
			{
				return;
			}
			else
			{
				Microsoft.PointOfService.ToneIndicator concrete = ConcretizationDevice(sessionContext.Device);
				if (concrete.State != ControlState.Closed)
				{
					concrete.FreezeEvents = true;
					WaitForEventHandlerReturned(sessionContext);
					concrete.Close();
					concrete.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
					concrete.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
					concrete.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
					concrete.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
					// From here on, ConcretizationDevice throws Closed for this session until
					// OpenDevice creates a new device.
					sessionContext.Device = null;
					DeleteAsyncTemporaryFiles(sessionContext);
				}
			}
		}
		/// <summary>
		/// A null device becomes PosControlException Closed, which the callers' catch blocks turn
		/// into a Closed FaultException. A non-null device of another type yields null from the as
		/// cast, so the caller's member access throws NullReferenceException instead.
		/// </summary>
		protected virtual Microsoft.PointOfService.ToneIndicator ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
		{
			if (device == null)
			{
				throw new PosControlException("Closed", ErrorCode.Closed);
			}
			return device as Microsoft.PointOfService.ToneIndicator;
		}
		/// <summary>
		/// Yields null when the stored port is not a channel of the ToneIndicatorEvents contract.
		/// </summary>
		protected virtual UnifiedPOS.ToneIndicatorEvents.V1_3.ToneIndicatorEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
			return deviceEvent as UnifiedPOS.ToneIndicatorEvents.V1_3.ToneIndicatorEvent;
		}

		/// <summary>
		/// Non-legacy service objects always report 0; for legacy ones the device is cast to
		/// ILegacyControlObject and its BinaryConversion is returned as an integer.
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// For non-legacy service objects the value is ignored without error. For legacy ones the
		/// integer is cast to BinaryConversion without any range check.
		/// </summary>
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
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ToneIndicator.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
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
        /// Forwards the contract's GenerateConsumerID to the base class implementation.
        /// </summary>
        string UnifiedPOS.ToneIndicator.V1_3.ToneIndicator.GenerateConsumerID() => base.GenerateConsumerID();
		#endregion Explicit interface implementations
	}
}
