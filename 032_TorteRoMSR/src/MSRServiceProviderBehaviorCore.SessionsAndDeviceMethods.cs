/*
 * Serves the MSR service contract to remote clients by forwarding each call to a device held in a
 * per-consumer session context. A call looks up the session for its ConsumerID, runs the device
 * access as a delegate on that session's worker thread through ExecuteOnWorkerThread, and returns
 * whatever the delegate stored in a captured local. OpenSession builds and registers the session
 * with its event callback and endpoint settings. OpenDevice then creates and opens the device that
 * the other device calls use, and CloseDevice and CloseSession undo these steps.
 * PosControlException is turned into a typed UposException fault, while any other exception is
 * logged and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using Microsoft.PointOfService;
using TorteRo.Common;

namespace TorteRo.MSR
{
	public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.MSR.V1_3.MSR, IDisposable
	{
		//-------------------------------------------------------------------
		#region Device specific properties
		//-------------------------------------------------------------------

		public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
		{
			// The captured local is read once ExecuteOnWorkerThread returns, so the result is the
			// device's value only if the delegate has run by then; otherwise the initial false is
			// what remains. An exception from GetSessionContext that is not a PosControlException
			// reaches the general catch below.
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
				});

				return value;
			}
			catch (PosControlException posEx) {
				// A device error becomes a typed fault, so the client receives a UnifiedPOS error.
				// Convert maps the device ErrorCode to the contract's enum, and ErrorCodeExtended
				// and the message pass through unchanged. Every method in this class treats
				// PosControlException this way.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				// Non-device exceptions are rethrown with a bare throw, so their type and stack
				// trace reach the service layer unchanged instead of becoming a UposException
				// fault.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Follows the same pattern as GetCapCompareFirmwareVersion, reading CapUpdateFirmware from
		/// the session's device on its worker thread.
		/// </summary>
		public virtual bool GetCapUpdateFirmware(string ConsumerID)
		{
			try {
				bool value = false;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The session lookup is made only for its effect, and its result is discarded. The
		/// description comes from an instance field, not from the device, and because there is no
		/// try block here nothing is logged or converted to a fault.
		/// </summary>
		public virtual string GetDeviceControlDescription(string ConsumerID)
		{
			base.GetSessionContext(ConsumerID);
			return _deviceControlDescription;
		}

		/// <summary>
		/// As in GetDeviceControlDescription, the version is a field, and neither the device nor
		/// the worker thread is involved.
		/// </summary>
		public virtual UnifiedPOS.MSR.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
		{
			base.GetSessionContext(ConsumerID);
			return _deviceControlVersion;
		}

		public virtual string GetDeviceServiceDescription(string ConsumerID)
		{
			try {
				string value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// The description is the device's ServiceObjectDescription, read on the worker
				// thread; null remains only if the delegate has not assigned it.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual UnifiedPOS.MSR.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
		{
			try {
				// The 0.0.0 starting value is replaced by the device's ServiceObjectVersion when
				// the delegate runs.
				Version value = new Version(0, 0, 0);
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
				});

				UnifiedPOS.MSR.V1_3.UposVersion retVal = new UnifiedPOS.MSR.V1_3.UposVersion {
					Build = value.Build,
					Major = value.Major,
					Minor = value.Minor
					};
				return retVal;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The text is read from the opened device's DeviceDescription, not from the DeviceName
		/// configured on the session by OpenSession.
		/// </summary>
		public virtual string GetPhysicalDeviceDescription(string ConsumerID)
		{
			try {
				string value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual string GetPhysicalDeviceName(string ConsumerID)
		{
			try {
				string value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// The name is the device's own DeviceName property, read on the worker thread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).DeviceName;
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public void SetEventRequestProperties(string ConsumerID, UnifiedPOS.MSR.V1_3.PropertyNameList list)
		{
			// Holds the delegate handed to the worker thread; it is built at its point of use
			// below.
			WorkerThreadHolder.TargetMethod targetMethod = null;

			try {
				// The session lookup runs before the list is examined, so an unknown ConsumerID
				// fails even when list is null.
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// A null list clears the setting directly on the calling thread, while a non-null
				// list is stored on the worker thread.
				if (list == null)
					sessionContext.EventRequestProperties = null;
				else
					sessionContext.DeviceThread.ExecuteOnWorkerThread(
						targetMethod != null ? targetMethod : (targetMethod = delegate() {
														sessionContext.EventRequestProperties = list; }));
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion Device specific properties
		//-------------------------------------------------------------------

		//-------------------------------------------------------------------
		#region Device common methods
		//-------------------------------------------------------------------

		public virtual string GetEncryptedClaimedConsumerID()
		{
			// Scans each ID from GetAllSessionIDs for a session whose device reports Claimed,
			// querying each device on its own session's worker thread. It returns that consumer's
			// ID only in encrypted form, or null when no claimed session is found.
			try {
				ICollection<string> sessionIDs = this.GetAllSessionIDs();
				string remoteClaimedConsumerID = null;
				bool restart;

				do {
					restart = false;

					foreach (string ConsumerID in sessionIDs) {
						try {
							// Once a claimed session is recorded, the next iteration ends the
							// scan. For example, with sessions A, B and C where only B is claimed,
							// B is recorded, the loop breaks at C, and EncryptConsumerID receives
							// B. The recorded ID survives a restart, so a restarted pass also ends
							// at once.
							if (remoteClaimedConsumerID != null)
								break;

							// A KeyNotFoundException from this lookup, or a PosControlException
							// from the device query, skips just that session, and the scan goes on
							// with the next ID.
							ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

							sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
							{
								if (ConcretizationDevice(sessionContext.Device).Claimed)
									remoteClaimedConsumerID = ConsumerID;
							});
						}
						catch (KeyNotFoundException) {
						}
						catch (System.InvalidOperationException) {
							// An InvalidOperationException, which standard collection enumerators
							// raise when the collection changes during enumeration, stops this
							// pass and starts the scan again from the first ID of the same
							// collection.
							restart = true;
							break;
						}
						catch (PosControlException) {
						}
					}
				} while (restart);

				// Only the encrypted form leaves this method; with no claimed session the result
				// is null and EncryptConsumerID is not called.
				return (remoteClaimedConsumerID == null) ? null :
					EncryptConsumerID(remoteClaimedConsumerID);
			}

			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try {
				// Stays null when the client gives no EndpointAddress, so the session is created
				// without an event callback channel.
				UnifiedPOS.MSREvents.V1_3.MSREvent callerCallback = null;

				if (EndpointAddress != null) {
					// The factory takes its binding and contract settings from the endpoint
					// configuration named "MSREventPort" but targets the address the client
					// supplied, so this session's events are sent back to that address.
					ChannelFactory<UnifiedPOS.MSREvents.V1_3.MSREvent> factory
						= new ChannelFactory<UnifiedPOS.MSREvents.V1_3.MSREvent>(
												"MSREventPort",
												new System.ServiceModel.EndpointAddress(EndpointAddress));
					callerCallback = factory.CreateChannel();
				}

				// The session is built first but registered with AddSession only at the end, after
				// its event handlers and endpoint settings are in place; an exception before then
				// leaves it unregistered.
				ISessionContext sessionContext = this.CreateSessionContext(ConsumerID, callerCallback);

				// hooking to the service's object model events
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

				// Finds the endpoint this request arrived on by comparing each endpoint's address
				// with the channel's local address, and uses the first match that carries a
				// ConfigDeviceBehavior. This relies on OperationContext.Current, so OpenSession
				// only works inside a service operation. If nothing matches, the session keeps
				// whatever settings CreateSessionContext gave it.
				foreach (ServiceEndpoint ep in
					OperationContext.Current.Host.Description.Endpoints) {
					if (ep.Address.Equals(
						OperationContext.Current.Channel.LocalAddress)) {
						ConfigDeviceBehavior behavior
							= ep.Behaviors.Find<ConfigDeviceBehavior>();
						if (behavior != null) {
							// The DeviceName set here is the name OpenDevice later passes when
							// creating the session's device.
							sessionContext.DeviceName = behavior.deviceName;
							sessionContext.ProviderSessionTimeout
								= behavior.providerSessionTimeout;
							// Positive timeouts are multiplied by 1000, so 5 becomes 5000. Zero
							// and negative values pass through unchanged, so -1 stays -1 instead
							// of becoming -1000. ProviderSessionTimeout is copied without scaling.
							sessionContext.EventPollingTimeout
								= (behavior.eventPollingTimeout > 0) ?
									behavior.eventPollingTimeout * 1000 : behavior.eventPollingTimeout;
							sessionContext.EventResponseTimeout
								= (behavior.eventResponseTimeout > 0) ?
									behavior.eventResponseTimeout * 1000 : behavior.eventResponseTimeout;
							sessionContext.CodePageConversion
								= behavior.codePageConversion;
							break;
						}
					}
				}

				this.AddSession(ConsumerID, sessionContext);
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void OpenDevice(string ConsumerID)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// Creates the session's device, opens it and hooks its events to the session's
				// handlers, which DisposeDevice unhooks.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// "Msr" and the DeviceName set by OpenSession select the device placed in the
					// session. The device is opened before its events are hooked, and each device
					// event is routed to the session's own handler.
					base.OpenDeviceInSessionContext(sessionContext, "Msr", sessionContext.DeviceName);
					ConcretizationDevice(sessionContext.Device).Open();
					ConcretizationDevice(sessionContext.Device).DataEvent += sessionContext.DeviceDataEventHandler;
					ConcretizationDevice(sessionContext.Device).DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					ConcretizationDevice(sessionContext.Device).ErrorEvent += sessionContext.DeviceErrorEventHandler;
					ConcretizationDevice(sessionContext.Device).StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void CloseDevice(string ConsumerID)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// DisposeDevice closes the device and then unhooks its handlers, so if Close throws
				// they stay attached.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					DisposeDevice(sessionContext);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void CloseSession(string ConsumerID)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				// Resources are released before the session is removed. If CloseSessionResources
				// throws, RemoveSessionContext is skipped and the session stays registered under
				// ConsumerID.
				CloseSessionResources(sessionContext);

				// remove the session device context
				this.RemoveSessionContext(ConsumerID);
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion Device common methods
		//-------------------------------------------------------------------

		//-------------------------------------------------------------------
		#region Device specific methods
		//-------------------------------------------------------------------

		public virtual void ClearInput(string ConsumerID)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Runs the device's ClearInput on the worker thread; like the other device
					// calls here, it uses the device that OpenDevice placed in the session.
					ConcretizationDevice(sessionContext.Device).ClearInput();
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void ClearInputProperties(string ConsumerID)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Runs ClearInputProperties on the worker thread; nothing is returned to the
					// caller.
					ConcretizationDevice(sessionContext.Device).ClearInputProperties();
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void UpdateKey(string ConsumerID, string Key, string KeyName)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Key and KeyName are passed to the device unchanged, and this code does not
					// check them.
					ConcretizationDevice(sessionContext.Device).UpdateKey(
						Key, KeyName);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void AuthenticateDevice(string ConsumerID, byte[] Response)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The Response bytes go to the device as given.
					ConcretizationDevice(sessionContext.Device).AuthenticateDevice(
						Response);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void DeauthenticateDevice(string ConsumerID, byte[] Response)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// As in AuthenticateDevice, the Response bytes go to the device unchanged.
					ConcretizationDevice(sessionContext.Device).DeauthenticateDevice(
						Response);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual byte[] RetrieveDeviceAuthenticationData(string ConsumerID)
		{
			try {
				byte[] value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The device must assign the out parameter whenever it returns normally, so
					// after a successful call value holds the device's data. If the call throws,
					// the exception is handled below and nothing is returned.
					ConcretizationDevice(sessionContext.Device).RetrieveDeviceAuthenticationData(
						out value);
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual string RetrieveCardProperty(string ConsumerID, string Name)
		{
			try {
				string value = null;
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Name is passed unchanged, and the property's text comes back through the out
					// parameter into the captured local.
					ConcretizationDevice(sessionContext.Device).RetrieveCardProperty(
						Name, out value);
				});

				return value;
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void WriteTracks(string ConsumerID, byte[] Track1Data, byte[] Track2Data,
			byte[] Track3Data, byte[] Track4Data, int Timeout)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// All four track arrays and Timeout go to the device unchanged; this code does
					// not check any of them.
					ConcretizationDevice(sessionContext.Device).WriteTracks(
						Track1Data, Track2Data, Track3Data, Track4Data, Timeout);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		//---------------------------------------------------------------------
		// synchronous methods
		//---------------------------------------------------------------------

		public virtual void CheckHealth(string ConsumerID, UnifiedPOS.MSR.V1_3.HealthCheckLevel Level)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The contract enum is converted to the library's HealthCheckLevel through its
					// integer value, so the two enums must give each level the same number.
					ConcretizationDevice(sessionContext.Device).CheckHealth(
						(HealthCheckLevel)(int)Level);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try {
				ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Timeout is passed unchanged. Once the claim succeeds, the device's Claimed
					// flag is what GetEncryptedClaimedConsumerID looks for across sessions.
					ConcretizationDevice(sessionContext.Device).Claim(Timeout);
				});
			}
			catch (PosControlException posEx) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), posEx);
				throw new FaultException<UnifiedPOS.MSR.V1_3.UposException>(new
					UnifiedPOS.MSR.V1_3.UposException {
						ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[posEx.ErrorCode],
						ErrorCodeExtended = posEx.ErrorCodeExtended
						}, posEx.Message);
			}
			catch (Exception ex) {
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}
		#endregion Device specific methods
		//-------------------------------------------------------------------
	}
}
