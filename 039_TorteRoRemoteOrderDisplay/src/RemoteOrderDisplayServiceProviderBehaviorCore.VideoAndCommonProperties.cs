using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;

using UnifiedPOS.RemoteOrderDisplay.V1_3;

using Microsoft.PointOfService;
using TorteRo.Common;
namespace TorteRo.RemoteOrderDisplay
{
	/// <summary>
	/// Provider Class RemoteOrderDisplayServiceProviderBehaviorCore for WSPOSProvider
	/// Please use RemoteOrderDisplayServiceProviderBehaviorCore for WS-I Basic Profile conformance.
	/// This class deals with all methods and properties excepting its overloaded forms.
	/// </summary>
	public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
	{
		#region RemoteOrderDisplay Members
		#region RemoteOrderDisplay Properties

		/// <summary>
		/// EventType property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>EventType value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetEventType(string ConsumerID)
		{
			// Every accessor in this file has the same shape: look up the caller's session, touch
			// the device only inside a delegate run by that session's DeviceThread, and turn
			// PosControlException into a typed service fault. Keep new members in this shape so
			// device errors reach clients the same way.
			try 
			{ 
				// This must be initialised because the delegate assigns the captured local. The
				// return line reads it only after ExecuteOnWorkerThread returns, so the value is
				// the device's only if that call has finished running the delegate by then.
				int value=0;

				// This lookup runs on the calling thread, outside the worker. Any exception it
				// throws still goes through the catch blocks below.
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				// The device object is reached only from inside the delegate, never directly from
				// the service thread. Exceptions raised in the delegate reach the catches here
				// only if ExecuteOnWorkerThread passes them back to the caller.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=(int)ConcretizationDevice(sessionContext.Device).EventType;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				// PosControlException is caught before Exception because it derives from it. C#
				// rejects a derived catch placed after its base, and the general catch would
				// otherwise take these errors.
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				// Convert maps the library's error code to the contract's ErrorCode, and the cast
				// takes that result by its numeric value. ErrorCodeExtended and the message are
				// passed through unchanged so the client sees the device's own detail.
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				// Other exceptions are logged and rethrown with a bare throw, which keeps the
				// original stack trace. They are not wrapped as UposException faults.
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// EventType property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <param name="EventType">EventType value to set.</param>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual void SetEventType (string ConsumerID, int EventType)
		{
			// Same shape as the getter, but nothing is returned. The call has no result beyond
			// whether the delegate threw.
			try 
			{
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The int is cast to RemoteOrderDisplayEventType with no range check here.
						// Any value, including combined bits or unknown numbers, goes straight to
						// the device, and only the device's own rejection turns into a fault.
						ConcretizationDevice(sessionContext.Device).EventType=(RemoteOrderDisplayEventType)EventType;
					}
				);
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// EventUnitID property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>EventUnitID value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetEventUnitID(string ConsumerID)
		{
			try 
			{ 
				// Zero is only the initial value. A caller cannot tell it apart from a device that
				// really reports zero.
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=(int)ConcretizationDevice(sessionContext.Device).EventUnitId;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// EventUnits property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>EventUnits value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetEventUnits(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=(int)ConcretizationDevice(sessionContext.Device).EventUnits;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// MapCharacterSet property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>MapCharacterSet value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual bool GetMapCharacterSet(string ConsumerID)
		{
			try 
			{ 
				// false is only the initial value. It is not a reading from the device.
				bool value=false;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).MapCharacterSet;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// MapCharacterSet property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <param name="MapCharacterSet">MapCharacterSet value to set.</param>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual void SetMapCharacterSet (string ConsumerID, bool MapCharacterSet)
		{
			try 
			{
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// A set goes to the device as given. Whether it is allowed in the current
						// state (open, claimed, enabled) is left to the device, and its refusal
						// comes back as a UposException fault.
						ConcretizationDevice(sessionContext.Device).MapCharacterSet=MapCharacterSet;
					}
				);
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// SystemClocks property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>SystemClocks value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetSystemClocks(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).SystemClocks;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// SystemVideoSaveBuffers property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>SystemVideoSaveBuffers value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetSystemVideoSaveBuffers(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).SystemVideoSaveBuffers;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Timeout property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>Timeout value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetTimeout(string ConsumerID)
		{
			try 
			{ 
				// Same pattern as GetEventType: zero is returned only if the delegate never
				// assigned the value.
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).Timeout;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Timeout property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <param name="Timeout">Timeout value to set.</param>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual void SetTimeout (string ConsumerID, int Timeout)
		{
			try 
			{
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The timeout is passed through unchanged. A negative or zero value is not
						// filtered here.
						ConcretizationDevice(sessionContext.Device).Timeout=Timeout;
					}
				);
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// UnitsOnline property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>UnitsOnline value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetUnitsOnline(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=(int)ConcretizationDevice(sessionContext.Device).UnitsOnline;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// VideoDataCount property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>VideoDataCount value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetVideoDataCount(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).VideoDataCount;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// VideoMode property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>VideoMode value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetVideoMode(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).VideoMode;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// VideoMode property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <param name="VideoMode">VideoMode value to set.</param>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual void SetVideoMode (string ConsumerID, int VideoMode)
		{
			try 
			{
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The mode number is not checked against GetVideoModesList before it is
						// sent. An unsupported mode is left for the device to reject.
						ConcretizationDevice(sessionContext.Device).VideoMode=VideoMode;
					}
				);
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// VideoModesList property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>VideoModesList value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.VideoModesList GetVideoModesList(string ConsumerID)
		{
			try 
			{ 
				// The list is created before the worker call. An empty device list therefore
				// returns an empty VideoModesList, not null.
				UnifiedPOS.RemoteOrderDisplay.V1_3.VideoModesList value=new UnifiedPOS.RemoteOrderDisplay.V1_3.VideoModesList();

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// The device reports modes as short and the contract uses int, so each
						// entry is widened. The cast cannot overflow, for example -1 stays -1 and
						// 32767 stays 32767. Copying happens inside the delegate, so the device
						// collection is only enumerated on the worker thread.
						foreach(short cs in ConcretizationDevice(sessionContext.Device).VideoModesList.AsReadOnly())
							value.Add((int)cs);
					}
				);
				// A list returned this way is a separate collection. Later changes to the device's
				// list do not alter it.
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// VideoSaveBuffers property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>VideoSaveBuffers value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual int GetVideoSaveBuffers(string ConsumerID)
		{
			try 
			{ 
				int value=0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).VideoSaveBuffers;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CapPowerReporting property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>CapPowerReporting value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
		{
			try 
			{ 
				// The device's power-reporting enum is converted to the contract's enum by numeric
				// value. Both enums must keep matching numbers for the meaning to carry over.
				UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting value=(UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting)0;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=(UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CapStatisticsReporting property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>CapStatisticsReporting value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual bool GetCapStatisticsReporting(string ConsumerID)
		{
			try 
			{ 
				bool value=false;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CapUpdateStatistics property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>CapUpdateStatistics value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual bool GetCapUpdateStatistics(string ConsumerID)
		{
			try 
			{ 
				bool value=false;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// CheckHealthText property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>CheckHealthText value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual string GetCheckHealthText(string ConsumerID)
		{
			try 
			{ 
				// Stays null if the delegate never assigned it, so callers may receive null as
				// well as an empty string.
				string value=null;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).CheckHealthText;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// Claimed property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>Claimed value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual bool GetClaimed(string ConsumerID)
		{
			try 
			{ 
				// Claimed and DeviceEnabled are read from the device on each call and not cached.
				// Two calls may differ if another operation changed the device state in between.
				bool value=false;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).Claimed;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// DeviceEnabled property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <returns>DeviceEnabled value</returns>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual bool GetDeviceEnabled(string ConsumerID)
		{
			try 
			{ 
				bool value=false;

				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						value=ConcretizationDevice(sessionContext.Device).DeviceEnabled;
					}
				);
				return value;
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}

		/// <summary>
		/// DeviceEnabled property.  
		/// </summary>
		/// <param name="ConsumerID">ConsumerID that behavior provider distinguish the connecting customer by.</param>
		/// <param name="DeviceEnabled">DeviceEnabled value to set.</param>
		/// <seealso cref="http://www.nrf-arts.org/wsposavaled">
		/// WS for POS Device Service Specification
		/// </seealso>
		public virtual void SetDeviceEnabled (string ConsumerID, bool DeviceEnabled)
		{
			try 
			{
				ISessionContext	sessionContext	=	GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// Enabling is sent to the device as is. Any precondition, such as the
						// device being claimed first, is enforced by the device, and its refusal
						// surfaces as a fault.
						ConcretizationDevice(sessionContext.Device).DeviceEnabled=DeviceEnabled;
					}
				);
			}
			catch (PosControlException	 e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw new FaultException<UposException> (
					new UposException(){ErrorCode=(UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)Convert[e.ErrorCode],
					ErrorCodeExtended =e.ErrorCodeExtended}
					,e.Message);
			}
			catch (Exception e)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), e);
				throw;
			}
		}


		#endregion RemoteOrderDisplay Properties
		#endregion RemoteOrderDisplay Members
	}
}
