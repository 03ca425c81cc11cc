/*
 * Closes a session's device, reads and writes BinaryConversion on legacy service objects, and
 * translates enum values between the Microsoft.PointOfService types and the UnifiedPOS V1_3
 * contract types. On session close, the device is frozen, waited on and closed, its five event
 * handlers are detached, and its temporary files are deleted. Only after that are the session's
 * own handlers passed to CloseSessionBase. BinaryConversion reads and writes run on the session's
 * device worker thread. A PosControlException from them becomes a FaultException<UposException>
 * whose code comes from the Convert table, and any other exception is logged and rethrown
 * unchanged.
 */
namespace TorteRo.ElectronicJournal
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Resources;
	using System.Reflection;
	using System.ServiceModel;
	using Microsoft.PointOfService;
	using TorteRo.Common;
	using UnifiedPOS.ElectronicJournal.V1_3;

	using ElectronicJournalEvents = UnifiedPOS.ElectronicJournalEvents.V1_3;


	public partial class ElectronicJournalServiceProviderBehaviorCore :
			ServiceProviderBehavior,
			UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal,
			IDisposable
	{
		protected override void CloseSessionResources(ISessionContext sessionContext)
		{
			// The device is released before CloseSessionBase runs, so its events are already
			// frozen and its handlers detached when the session-level handlers are handed to the
			// base close.
			DisposeDevice(sessionContext);
			CloseSessionBase(sessionContext, this.SessionContext_ServiceDataEvent, this.SessionContext_ServiceDirectIOEvent, this.SessionContext_ServiceErrorEvent, this.SessionContext_ServiceOutputCompleteEvent, this.SessionContext_ServiceStatusUpdateEvent, null);
		}


		/// <summary>
		/// disposes of the Device 
		/// </summary>
		protected virtual void DisposeDevice(ISessionContext sessionContext)
		{
			// With no Device there is nothing to release, so a second call after a completed
			// dispose does nothing. A device already in the Closed state is also left alone:
			// Device stays set and no temporary files are deleted.
			if (sessionContext.Device != null)
			{
				// ConcretizationDevice throws a Closed PosControlException only for a null Device,
				// which the check above already excludes. A Device of another type comes back as
				// null.
				Microsoft.PointOfService.ElectronicJournal device = ConcretizationDevice(sessionContext.Device);
				if (device.State != Microsoft.PointOfService.ControlState.Closed)
				{
					// Freezing first stops the device from starting new event deliveries while the
					// rest of the teardown runs.
					device.FreezeEvents = true;

					// This comes after the freeze, so no new handler call can begin while it waits
					// for one already in progress.
					WaitForEventHandlerReturned(sessionContext);

					// Close runs while events are still frozen, and the handlers are detached only
					// afterwards.
					device.Close();
					// Removing a handler with -= needs a delegate equal to the one that was added.
					// These sessionContext fields must therefore still hold the same handlers that
					// were subscribed when the device was opened. Removing one that was never
					// added does nothing.
					device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
					device.ErrorEvent -= sessionContext.DeviceErrorEventHandler;
					device.OutputCompleteEvent -= sessionContext.DeviceOutputCompleteEventHandler;
					device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
					device.DataEvent -= sessionContext.DeviceDataEventHandler;

					// Once this is cleared, later ConcretizationDevice calls for this session
					// throw Closed, and DisposeDevice skips the session.
					sessionContext.Device = null;

					// The temporary files are deleted only after the device is closed and
					// detached, so nothing in this teardown touches them while the device is still
					// open.
					DeleteAsyncTemporaryFiles(sessionContext);
				}
			}
		}

		/// <summary>
		/// Converts the sessionContext.Device PosDevice to a Microsoft.PointOfService.ElectronicJournal
		/// </summary>
		protected virtual Microsoft.PointOfService.ElectronicJournal ConcretizationDevice(PosDevice device)
		{
			// A null Device means the session has no open device, either never opened or already
			// released by DisposeDevice, and is reported as a Closed error, which the callers map
			// to the Closed fault.
			if (device == null)
			{
				throw new PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
			}

			// The as cast returns null instead of throwing when Device is some other PosDevice
			// type, so callers must be ready for a null result.
			return device as Microsoft.PointOfService.ElectronicJournal;
		}

		/// <summary>
		/// Converts deviceEvent as an UnifiedPOS.ElectronicJournalEvents.V1_3.ElectronicJournalEvent
		/// </summary>
		protected virtual ElectronicJournalEvents.ElectronicJournalEvent ConcretizationConsumerEventPort(object deviceEvent)
		{
			// For any object that is not an ElectronicJournalEvent, including null, this returns
			// null rather than throwing.
			return deviceEvent as ElectronicJournalEvents.ElectronicJournalEvent;
		}


		/// <summary>
		/// This is an explicit interface implementation, so it is reachable only through the V1_3
		/// ElectronicJournal contract, and it returns whatever ID the base class generates.
		/// </summary>
		string UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal.GenerateConsumerID()
		{
		  return base.GenerateConsumerID();
		}


		/// <summary>
		/// BinaryConversion of a legacy service object; 0 for other devices.
		/// </summary>
		public int GetBinaryConversion(string consumerID)
		{
			try
			{
				// This stays 0 unless the delegate finds a legacy service object, which is where
				// the documented 0 for other devices comes from.
				int value = 0;

				// Errors from resolving the consumer ID, or from the worker-thread call, reach the
				// catch blocks below.
				ISessionContext sessionContext = GetSessionContext(consumerID);
				// The delegate writes value through the closure, and the return below reads it
				// after ExecuteOnWorkerThread comes back, so the device is only touched on its
				// worker thread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// For a legacy service object, Device is cast to ILegacyControlObject and
						// its BinaryConversion enum is returned as its underlying int. Any other
						// device yields 0, and Device itself is never read in that case.
						value = sessionContext.IsLegacySO ? (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion : 0;
					});

				return value;
			}
			catch (PosControlException e)
			{
				// The exception is logged under this method's name before it is translated for the
				// service caller.
				this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// The Microsoft error code is looked up in Convert and cast to the V1_3 ErrorCode,
				// while ErrorCodeExtended and the message are copied unchanged. For example, a
				// PosControlException with ErrorCode.Timeout becomes a fault whose UposException
				// has V1_3 ErrorCode.Timeout. A code missing from Convert makes the indexer throw
				// KeyNotFoundException.
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
			}
			catch (Exception e)
			{
				// Anything that is not a PosControlException is logged and rethrown with throw;,
				// which keeps the original stack trace and exception type.
				this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Sets BinaryConversion of a legacy service object; other devices ignore it.
		/// </summary>
		public void SetBinaryConversion(string consumerID, int binaryConversion)
		{
			try
			{

				// The same consumer lookup and error path as GetBinaryConversion apply here.
				ISessionContext sessionContext = GetSessionContext(consumerID);
				// The write happens on the device worker thread, just like the read in
				// GetBinaryConversion.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// For a device that is not a legacy service object the value is dropped
						// without any error. For a legacy object, the int is cast to the enum
						// without a range check, because C# accepts any int in an enum cast.
						if (sessionContext.IsLegacySO)
							((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
					});
			}
			catch (PosControlException e)
			{
				// The same logging and Convert-based fault translation as in GetBinaryConversion
				// is used here.
				this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<UposException>(new UposException() { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
			}
			catch (Exception e)
			{
				// Other exceptions again pass through unchanged after being logged.
				this.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}


		/// <summary>
		/// The key and value types are Enum, so values from both libraries share one dictionary.
		/// Boxed enums of different types stay distinct keys even when their underlying numbers
		/// match, because Enum equality checks the type. Every value is listed in both directions,
		/// so Convert[Microsoft.PointOfService.PowerState.Online] gives V1_3 PowerState.Online and
		/// the reverse lookup gives the Microsoft value back. Callers must cast the result to the
		/// type they expect. A duplicate key added here makes the collection initializer throw,
		/// which fails the type's static initialization.
		/// </summary>
		private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>() {
			{ Microsoft.PointOfService.PowerReporting.Advanced, UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.Advanced },
			{ Microsoft.PointOfService.PowerReporting.None, UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.None },
			{ Microsoft.PointOfService.PowerReporting.Standard, UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.Standard },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.Advanced, Microsoft.PointOfService.PowerReporting.Advanced },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.None, Microsoft.PointOfService.PowerReporting.None },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerReporting.Standard, Microsoft.PointOfService.PowerReporting.Standard },
			{ Microsoft.PointOfService.PowerNotification.Disabled, UnifiedPOS.ElectronicJournal.V1_3.PowerNotification.Disabled },
			{ Microsoft.PointOfService.PowerNotification.Enabled, UnifiedPOS.ElectronicJournal.V1_3.PowerNotification.Enabled },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerNotification.Disabled, Microsoft.PointOfService.PowerNotification.Disabled },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerNotification.Enabled, Microsoft.PointOfService.PowerNotification.Enabled },
			{ Microsoft.PointOfService.PowerState.Off, UnifiedPOS.ElectronicJournal.V1_3.PowerState.Off },
			{ Microsoft.PointOfService.PowerState.Offline, UnifiedPOS.ElectronicJournal.V1_3.PowerState.Offline },
			{ Microsoft.PointOfService.PowerState.OffOffline, UnifiedPOS.ElectronicJournal.V1_3.PowerState.OffOffline },
			{ Microsoft.PointOfService.PowerState.Online, UnifiedPOS.ElectronicJournal.V1_3.PowerState.Online },
			{ Microsoft.PointOfService.PowerState.Unknown, UnifiedPOS.ElectronicJournal.V1_3.PowerState.Unknown },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerState.Off, Microsoft.PointOfService.PowerState.Off },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerState.Offline, Microsoft.PointOfService.PowerState.Offline },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerState.OffOffline, Microsoft.PointOfService.PowerState.OffOffline },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerState.Online, Microsoft.PointOfService.PowerState.Online },
			{ UnifiedPOS.ElectronicJournal.V1_3.PowerState.Unknown, Microsoft.PointOfService.PowerState.Unknown },
			{ Microsoft.PointOfService.ControlState.Busy, UnifiedPOS.ElectronicJournal.V1_3.ControlState.Busy },
			{ Microsoft.PointOfService.ControlState.Closed, UnifiedPOS.ElectronicJournal.V1_3.ControlState.Closed },
			{ Microsoft.PointOfService.ControlState.Error, UnifiedPOS.ElectronicJournal.V1_3.ControlState.Error },
			{ Microsoft.PointOfService.ControlState.Idle, UnifiedPOS.ElectronicJournal.V1_3.ControlState.Idle },
			{ UnifiedPOS.ElectronicJournal.V1_3.ControlState.Busy, Microsoft.PointOfService.ControlState.Busy },
			{ UnifiedPOS.ElectronicJournal.V1_3.ControlState.Closed, Microsoft.PointOfService.ControlState.Closed },
			{ UnifiedPOS.ElectronicJournal.V1_3.ControlState.Error, Microsoft.PointOfService.ControlState.Error },
			{ UnifiedPOS.ElectronicJournal.V1_3.ControlState.Idle, Microsoft.PointOfService.ControlState.Idle },
			{ Microsoft.PointOfService.HealthCheckLevel.External, UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.External },
			{ Microsoft.PointOfService.HealthCheckLevel.Interactive, UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.Interactive },
			{ Microsoft.PointOfService.HealthCheckLevel.Internal, UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.Internal },
			{ UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.External, Microsoft.PointOfService.HealthCheckLevel.External },
			{ UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.Interactive, Microsoft.PointOfService.HealthCheckLevel.Interactive },
			{ UnifiedPOS.ElectronicJournal.V1_3.HealthCheckLevel.Internal, Microsoft.PointOfService.HealthCheckLevel.Internal },
			{ Microsoft.PointOfService.CompareFirmwareResult.Different, UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Different },
			{ Microsoft.PointOfService.CompareFirmwareResult.Newer, UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Newer },
			{ Microsoft.PointOfService.CompareFirmwareResult.Older, UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Older },
			{ Microsoft.PointOfService.CompareFirmwareResult.Same, UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Same },
			{ Microsoft.PointOfService.CompareFirmwareResult.Unknown, UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Unknown },
			{ UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Different, Microsoft.PointOfService.CompareFirmwareResult.Different },
			{ UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Newer, Microsoft.PointOfService.CompareFirmwareResult.Newer },
			{ UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Older, Microsoft.PointOfService.CompareFirmwareResult.Older },
			{ UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Same, Microsoft.PointOfService.CompareFirmwareResult.Same },
			{ UnifiedPOS.ElectronicJournal.V1_3.CompareFirmwareResult.Unknown, Microsoft.PointOfService.CompareFirmwareResult.Unknown },
			{ Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Busy },
			{ Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Claimed },
			{ Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Closed },
			{ Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Deprecated },
			{ Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Disabled },
			{ Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Exists },
			{ Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Extended },
			{ Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Failure },
			{ Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Illegal },
			{ Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoExist },
			{ Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoHardware },
			{ Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoService },
			{ Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NotClaimed },
			{ Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Offline },
			{ Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Timeout },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
			{ Microsoft.PointOfService.MarkerType.Document, UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Document },
			{ Microsoft.PointOfService.MarkerType.Head, UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Head },
			{ Microsoft.PointOfService.MarkerType.SessionBegin, UnifiedPOS.ElectronicJournal.V1_3.MarkerType.SessionBegin },
			{ Microsoft.PointOfService.MarkerType.SessionEnd, UnifiedPOS.ElectronicJournal.V1_3.MarkerType.SessionEnd },
			{ Microsoft.PointOfService.MarkerType.Tail, UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Tail },
			{ UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Document, Microsoft.PointOfService.MarkerType.Document },
			{ UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Head, Microsoft.PointOfService.MarkerType.Head },
			{ UnifiedPOS.ElectronicJournal.V1_3.MarkerType.SessionBegin, Microsoft.PointOfService.MarkerType.SessionBegin },
			{ UnifiedPOS.ElectronicJournal.V1_3.MarkerType.SessionEnd, Microsoft.PointOfService.MarkerType.SessionEnd },
			{ UnifiedPOS.ElectronicJournal.V1_3.MarkerType.Tail, Microsoft.PointOfService.MarkerType.Tail },
		};

		/// <summary>
		/// This table translates between Microsoft.PointOfService and the events contract for
		/// ErrorCode, ErrorLocus and ErrorResponse, in both directions. The last three entries add
		/// V1_3 ElectronicJournal ErrorResponse values as keys mapping to Microsoft values only.
		/// Since a key may appear only once, a Microsoft ErrorResponse key always resolves to the
		/// events-contract type, never the ElectronicJournal one.
		/// </summary>
		private static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum>() {
			{ Microsoft.PointOfService.ErrorCode.Busy, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Busy },
			{ Microsoft.PointOfService.ErrorCode.Claimed, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Claimed },
			{ Microsoft.PointOfService.ErrorCode.Closed, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Closed },
			{ Microsoft.PointOfService.ErrorCode.Deprecated, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Deprecated },
			{ Microsoft.PointOfService.ErrorCode.Disabled, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Disabled },
			{ Microsoft.PointOfService.ErrorCode.Exists, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Exists },
			{ Microsoft.PointOfService.ErrorCode.Extended, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Extended },
			{ Microsoft.PointOfService.ErrorCode.Failure, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Failure },
			{ Microsoft.PointOfService.ErrorCode.Illegal, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Illegal },
			{ Microsoft.PointOfService.ErrorCode.NoExist, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoExist },
			{ Microsoft.PointOfService.ErrorCode.NoHardware, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoHardware },
			{ Microsoft.PointOfService.ErrorCode.NoService, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoService },
			{ Microsoft.PointOfService.ErrorCode.NotClaimed, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NotClaimed },
			{ Microsoft.PointOfService.ErrorCode.Offline, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Offline },
			{ Microsoft.PointOfService.ErrorCode.Timeout, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Timeout },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Busy, Microsoft.PointOfService.ErrorCode.Busy },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Claimed, Microsoft.PointOfService.ErrorCode.Claimed },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Closed, Microsoft.PointOfService.ErrorCode.Closed },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Deprecated, Microsoft.PointOfService.ErrorCode.Deprecated },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Disabled, Microsoft.PointOfService.ErrorCode.Disabled },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Exists, Microsoft.PointOfService.ErrorCode.Exists },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Extended, Microsoft.PointOfService.ErrorCode.Extended },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Failure, Microsoft.PointOfService.ErrorCode.Failure },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Illegal, Microsoft.PointOfService.ErrorCode.Illegal },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoExist, Microsoft.PointOfService.ErrorCode.NoExist },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoHardware, Microsoft.PointOfService.ErrorCode.NoHardware },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NoService, Microsoft.PointOfService.ErrorCode.NoService },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.NotClaimed, Microsoft.PointOfService.ErrorCode.NotClaimed },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Offline, Microsoft.PointOfService.ErrorCode.Offline },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorCode.Timeout, Microsoft.PointOfService.ErrorCode.Timeout },
			{ Microsoft.PointOfService.ErrorLocus.Input, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.Input },
			{ Microsoft.PointOfService.ErrorLocus.InputData, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.InputData },
			{ Microsoft.PointOfService.ErrorLocus.Output, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.Output },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.Input, Microsoft.PointOfService.ErrorLocus.Input },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.InputData, Microsoft.PointOfService.ErrorLocus.InputData },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorLocus.Output, Microsoft.PointOfService.ErrorLocus.Output },
			{ Microsoft.PointOfService.ErrorResponse.Clear, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.Clear },
			{ Microsoft.PointOfService.ErrorResponse.ContinueInput, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.ContinueInput },
			{ Microsoft.PointOfService.ErrorResponse.Retry, UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.Retry },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
			{ UnifiedPOS.ElectronicJournalEvents.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorResponse.Clear, Microsoft.PointOfService.ErrorResponse.Clear },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorResponse.ContinueInput, Microsoft.PointOfService.ErrorResponse.ContinueInput },
			{ UnifiedPOS.ElectronicJournal.V1_3.ErrorResponse.Retry, Microsoft.PointOfService.ErrorResponse.Retry },
		};
	}
}
