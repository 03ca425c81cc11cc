/*
 * Exposes the common properties and session handling of the UnifiedPOS check scanner contract as a
 * WCF service, forwarding each call to a Microsoft.PointOfService CheckScanner device owned by the
 * caller's session. Accessors that read or write the device look up the session by consumer ID and
 * run the device access through that session's DeviceThread.ExecuteOnWorkerThread, passing results
 * out through a local the delegate writes. OpenSession comes first: it builds the session, wires
 * its event callbacks and configuration, then registers it. OpenDevice then opens the device on
 * the worker thread, so the getters and setters have a device to use. Most methods log a
 * PosControlException and turn it into a FaultException<UposException> with a converted error
 * code; other exceptions are logged and rethrown.
 */
namespace TorteRo.CheckScanner
{
	using System;
	using System.Reflection;
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using System.Collections.Generic;

	using Contract = UnifiedPOS.CheckScanner.V1_3;
	using ContractEvents = UnifiedPOS.CheckScannerEvents.V1_3;
	using UnifiedPOS.CheckScanner.V1_3;
	using TorteRo.Common;

	using Microsoft.PointOfService;

	public partial class CheckScannerServiceProviderBehaviorCore : ServiceProviderBehavior, Contract.CheckScanner, IDisposable
	{
		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetCapUpdateStatistics(string ConsumerID)
		{
			// Every device getter in this file follows this pattern. The session is found by
			// ConsumerID, the device read is queued on the session's worker thread, and the result
			// comes out through the captured local. A PosControlException that reaches the first
			// catch is logged and becomes a FaultException<UposException> for the client. Anything
			// else is logged and rethrown with a bare throw, which keeps its stack trace.
			try
			{
				// The local needs a starting value because the delegate assigns it inside a
				// closure. If the delegate never runs, the caller gets false.
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				// The value is returned right after this call, so the getter relies on the
				// delegate having finished by the time ExecuteOnWorkerThread returns.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				// Convert is indexed by the library's error code, and its entry is cast to the
				// contract's ErrorCode. The extended code and the message pass through unchanged.
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual string GetCheckHealthText(string ConsumerID)
		{
			try
			{
				// The caller gets null only if the delegate leaves value unset.
				string value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This only reads the CheckHealthText property as the device holds it. This
					// method does not itself trigger a health check.
					value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetClaimed(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This reads the Claimed flag of this session's own device object.
					// GetEncryptedClaimedConsumerID checks the same flag across every session.
					value = ConcretizationDevice(sessionContext.Device).Claimed;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}    

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetDeviceEnabled(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <param name="DeviceEnabled"></param>
		public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
		{
			try
			{
				// The session lookup runs on the calling thread. Only the device write is passed
				// to the worker thread, so every device access in this file goes through that
				// thread.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// A PosControlException raised by the write reaches the same mapping as in the
					// getters.
					ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetFreezeEvents(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <param name="FreezeEvents"></param>
		public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual Contract.PowerNotification GetPowerNotify(string ConsumerID)
		{
			try
			{
				// Disabled is only the fallback if the delegate does not assign value.
				Contract.PowerNotification value = Contract.PowerNotification.Disabled;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The enum cast carries the numeric value across. Each contract
					// PowerNotification member must therefore share its number with the library
					// member of the same meaning.
					value = (Contract.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <param name="PowerNotify"></param>
		public virtual void SetPowerNotify(string ConsumerID, Contract.PowerNotification PowerNotify)
		{
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The cast from the contract enum to the library enum also goes by number.
					// This method passes the number to the device without checking its range.
					ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)PowerNotify;
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual Contract.PowerState GetPowerState(string ConsumerID)
		{
			try
			{
				Contract.PowerState value = Contract.PowerState.Unknown;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The library PowerState is cast by number to the contract PowerState. Unknown
					// is returned only if the delegate never assigns value.
					value = (Contract.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual Contract.ControlState GetState(string ConsumerID)
		{
			try
			{
				Contract.ControlState value = Contract.ControlState.Closed;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The device's State is cast by number to the contract's ControlState. Closed
					// is only the fallback if the delegate never runs.
					value = (Contract.ControlState)ConcretizationDevice(sessionContext.Device).State;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual bool GetCapUpdateFirmware(string ConsumerID)
		{
			try
			{
				bool value = false;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual string GetDeviceControlDescription(string ConsumerID)
		{
			// There is no worker thread and no try/catch here. The description comes from an
			// instance field shared by every session. Any exception from the session lookup
			// propagates without being logged or mapped to a fault.
			ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
			return this._deviceControlDescription;
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual Contract.UposVersion GetDeviceControlVersion(string ConsumerID)
		{
			// Like the description, the version is this instance's own field, so all sessions get
			// the same value. It is returned without conversion.
			ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
			return this._deviceControlVersion;
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual string GetDeviceServiceDescription(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual Contract.UposVersion GetDeviceServiceVersion(string ConsumerID)
		{
			try
			{
				// The 0.0.0 start gives the conversion below a valid Version even if the delegate
				// does not run.
				Version value = new Version(0, 0, 0);
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
				});
				// Only Major, Minor and Build are copied, and Revision is dropped. For example, a
				// service object version 1.13.2 becomes Major 1, Minor 13, Build 2.
				return new Contract.UposVersion()
				{
					Build = value.Build,
					Major = value.Major,
					Minor = value.Minor
				};
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual string GetPhysicalDeviceDescription(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This description and the name below come from the library device object.
					// They are separate from the session's DeviceName set in OpenSession.
					value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (v1.2 CheckScanner Specification)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <returns></returns>
		public virtual string GetPhysicalDeviceName(string ConsumerID)
		{
			try
			{
				string value = null;
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					value = ConcretizationDevice(sessionContext.Device).DeviceName;
				});
				return value;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode) CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// (SDS v 1.9, Section 1.10)
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <param name="list"></param>
		public void SetEventRequestProperties(string ConsumerID, Contract.PropertyNameList list)
		{
			// A null list clears the session's filter directly, without touching the device or the
			// worker thread. A non-null list is first checked against the device on the worker
			// thread.
			try
			{
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				if (list == null)
				{
					sessionContext.EventRequestProperties = null;
				}
				else
				{
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
					{
						// Names are gathered into a new list that is stored only after every name
						// passes. A failed call therefore leaves the previous
						// EventRequestProperties in place.
						List<string> properties = new List<string>(list.Count);
						foreach (string p in list)
						{
							// Each name must match a public property of the device's runtime type,
							// found by reflection with a case-sensitive name match. The first
							// unknown name throws, and the catch below turns that into a fault
							// with the Failure code. Duplicate names are kept. An empty list
							// stores an empty filter rather than null.
							if (ConcretizationDevice(sessionContext.Device).GetType().GetProperty(p) == null)
							{
								throw new PosControlException("Invalid DirectIO Event name = " + p, Microsoft.PointOfService.ErrorCode.Failure);
							}
							properties.Add(p);
						}
						sessionContext.EventRequestProperties = properties;
					});
				}
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Returns the encrypted ID of the consumer whose session has claimed the device.
		/// </summary>
		/// <returns></returns>
		public virtual string GetEncryptedClaimedConsumerID()
		{
			try
			{
				// The IDs are taken once, and each is then resolved to its session separately. A
				// session can be missing by the time its ID is looked up, as the
				// KeyNotFoundException catch below allows for.
				ICollection<string> sessions = base.GetAllSessionIDs();
				string claimedConsumerID = null;
				// restart starts true so the walk runs at least once. Only an
				// InvalidOperationException inside the loop body sets it again.
				bool restart = true;
				while (restart)
				{
					restart = false;
					foreach (string id in sessions)
					{
						try
						{
							ISessionContext sessionContext = base.GetSessionContext(id);
							// Claimed is read on each session's own worker thread.
							// claimedConsumerID is written inside the delegate and checked right
							// after the call returns.
							sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
							{
								if (ConcretizationDevice(sessionContext.Device).Claimed)
								{
									claimedConsumerID = id;
								}
							});
							// The first claimed session in enumeration order wins. It stops the
							// walk with restart still false, so the while loop ends.
							if (claimedConsumerID != null)
							{
								break;
							}
						}
						catch (KeyNotFoundException keyNotFound)
						{
							// Key cannot be found, moving to next Key in the string list.
							continue;
						}
						catch (InvalidOperationException)
						{
							// The session list changed, start over.
							restart = true;
							// Leaving the foreach with restart true makes the while loop enumerate
							// the same ID collection again from its first entry.
							break;
						}
						catch (PosControlException e)
						{
							// A session whose device throws while reporting Claimed counts as not
							// claimed and is skipped. The walk goes on, so that failure does not
							// stop a later session's claim from being found.
							continue;
						}
					}
				}

				// Only the result of base.EncryptConsumerID leaves this method, never the raw
				// consumer ID. Null means no session examined reported a claim.
				if (claimedConsumerID != null)
				{
					return base.EncryptConsumerID(claimedConsumerID);
				}
				return null;
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Open a new Session.
		/// </summary>
		/// <param name="ConsumerID"></param>
		/// <param name="EndpointAddress"></param>
		public virtual void OpenSession(string ConsumerID, string EndpointAddress)
		{
			try
			{
				// With no EndpointAddress, the session is created with a null callback object, so
				// no channel back to the client is built.
				ContractEvents.CheckScannerEvent cbObject = null;
				ChannelFactory<ContractEvents.CheckScannerEvent> factory = null;
				if (EndpointAddress != null)
				{
					// The factory takes the client endpoint named "CheckScannerEventPort" from
					// configuration and replaces its address with the one the caller supplied.
					factory = new ChannelFactory<ContractEvents.CheckScannerEvent>("CheckScannerEventPort", new EndpointAddress(EndpointAddress));
					cbObject = factory.CreateChannel();
				}

				// The session is configured here and passed to AddSession only at the end. Event
				// wiring and settings are therefore in place before it is registered under
				// ConsumerID.
				ISessionContext session = base.CreateSessionContext(ConsumerID, cbObject);
				// The session's five events are routed to this class's handlers, and the same
				// handlers are attached to every session.
				session.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(this.SessionContext_ServiceDirectIOEvent);
				session.ServiceDataEvent += new EventHandler<DataEventArgs>(this.SessionContext_ServiceDataEvent);
				session.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(this.SessionContext_ServiceErrorEvent);
				session.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(this.SessionContext_ServiceOutputCompleteEvent);
				session.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(this.SessionContext_ServiceStatusUpdateEvent);
				// OperationContext.Current must be set, so this method works only while handling a
				// WCF call. The endpoint whose address matches the channel the call arrived on
				// supplies the device configuration.
				foreach (ServiceEndpoint e in OperationContext.Current.Host.Description.Endpoints)
				{
					if (e.Address.Equals(OperationContext.Current.Channel.LocalAddress))
					{
						ConfigDeviceBehavior cdb = e.Behaviors.Find<ConfigDeviceBehavior>();
						// Without a ConfigDeviceBehavior on a matching endpoint, the session keeps
						// whatever CreateSessionContext gave it. If several endpoints match, the
						// last one that has the behavior wins.
						if (cdb != null)
						{
							session.DeviceName = cdb.deviceName;
							session.ProviderSessionTimeout = cdb.providerSessionTimeout;
							// Positive polling and response timeouts are multiplied by 1000, so 30
							// becomes 30000. Zero and negative values pass through unchanged.
							// ProviderSessionTimeout is copied without scaling.
							session.EventPollingTimeout = cdb.eventPollingTimeout > 0 ? cdb.eventPollingTimeout * 1000 : cdb.eventPollingTimeout;
							session.EventResponseTimeout = cdb.eventResponseTimeout > 0 ? cdb.eventResponseTimeout * 1000 : cdb.eventResponseTimeout;
							session.CodePageConversion = cdb.codePageConversion;
						}
					}
				}
				base.AddSession(ConsumerID, session);
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Open the device.
		/// </summary>
		/// <param name="ConsumerID"></param>
		public virtual void OpenDevice(string ConsumerID)
		{
			try
			{
				// The session must already exist from OpenSession, because opening the device uses
				// the DeviceName that OpenSession configured.
				ISessionContext sessionContext = base.GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Open runs on the session's worker thread, the same thread later property
					// calls use. The session's device is created by its configured name, opened,
					// and hooked to the events DisposeDevice unhooks.
					base.OpenDeviceInSessionContext(sessionContext, "CheckScanner", sessionContext.DeviceName);
					// ConcretizationDevice returns the session's device typed as the library
					// CheckScanner, which exposes Open and the events hooked below.
					Microsoft.PointOfService.CheckScanner device = ConcretizationDevice(sessionContext.Device);
					device.Open();
					device.DataEvent += sessionContext.DeviceDataEventHandler;
					device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
					device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
					device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
				});
			}
			catch (PosControlException e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw new FaultException<Contract.UposException>(
					new Contract.UposException() { ErrorCode = (Contract.ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended },
					e.Message);
			}
			catch (Exception e)
			{
				base.LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
				throw;
			}
		}
	}
}
