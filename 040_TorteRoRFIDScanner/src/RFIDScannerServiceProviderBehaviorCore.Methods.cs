using System;
using System.Threading;
using System.Reflection;
using System.Configuration;
using Microsoft.PointOfService;
using UnifiedPOS.RFIDScanner.V1_3;
using System.ServiceModel;
using TorteRo.Common;
using ErrorCode = UnifiedPOS.RFIDScanner.V1_3.ErrorCode;
using HealthCheckLevel = UnifiedPOS.RFIDScanner.V1_3.HealthCheckLevel;
using DirectIOData = UnifiedPOS.RFIDScanner.V1_3.DirectIOData;
using CompareFirmwareResult = UnifiedPOS.RFIDScanner.V1_3.CompareFirmwareResult;

namespace TorteRo.RFIDScanner
{
	public partial class RFIDScannerServiceProviderBehaviorCore
	{
		#region RFIDScanner 1.12 Interface

		/// <summary>
		/// This function closes a previously opened device.
		/// </summary>
		/// <remarks>
		/// <para>This function closes the device and releases any ancillary resources allocated by subsystem.</para>
		/// <para>Restrictions: There are no restrictions for this function.</para>
		/// <para>State changes: Open -&gt; Closed; all others unchanged.</para>
		/// <para>
		///  Other related functions and their effects:
		/// </para>
		/// <list type="table">
		/// <item><description>Claim method</description><description> -- Releases any claim to the device and will cancel any events, e.g., output completion, status update.</description></item>
		/// </list>
		/// </remarks>
		public virtual void CloseSession(string ConsumerID)
		{
			try
			{
				// The session is looked up before anything is closed. An unknown ConsumerID fails
				// here and leaves every other session untouched.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Resources are closed before the context is removed. If closing throws, the
				// removal below is skipped and the context stays registered, so the caller can see
				// the fault and retry the close.
				CloseSessionResources(sessionContext);
				// The context is removed last. Once it is gone, later calls with this ConsumerID
				// fail at the session lookup.
				RemoveSessionContext(ConsumerID);
			}
			catch (PosControlException ex)
			{
				// Device errors are logged with the current method name before they are turned
				// into a fault, so the server log keeps the original exception.
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The PosControlException is turned into a typed FaultException so that WCF
				// clients receive the error as a declared fault with its message, not as a generic
				// server error.
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				// Convert maps the POS for .NET error code to the service contract's error code.
				// The device error is reported through this mapped value, not through the raw
				// enum.
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				// The extended error code is passed through unmapped, because its meaning is
				// device specific.
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// A bare throw keeps the original stack trace. WCF then reports the exception as
				// an untyped fault, not as a UposException.
				throw;
			}
		}

		/// <summary>
		/// This function clears the device input data.
		/// </summary>
		/// <remarks>
		/// <para>This function clears all of the device input data.</para>
		/// <para>Restrictions: There are no restrictions for this function.</para>
		/// <para>State changes: None affected.</para>
		/// <para>
		///  Other related functions and their effects:
		/// </para>
		/// <list type="table">
		/// <item><description>Claim method</description><description> -- The device must be previously claimed.</description></item>
		/// <item><description>'DataEventEnabled property'</description><description> -- Setting this property to false will
		/// clear the input, disable the device, and return immediately.</description></item>
		/// </list>
		/// </remarks>
		public virtual void ClearInput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Every device call is made through the session's worker thread, so calls for one
				// device are run on that thread rather than on the WCF request thread.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Input is cleared on the worker thread so that it cannot run at the same time
					// as a read already running on that thread.
					ConcretizationDevice(sessionContext.Device).ClearInput();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function clears the device output.
		/// </summary>
		/// <remarks>
		/// <para>This clears the output data and clears any pending output complete event.</para>
		/// <para>Restrictions: There are no restrictions for this function.</para>
		/// <para>State changes: None affected.</para>
		/// <para>
		///  Other related functions and their effects:
		/// </para>
		/// <list type="table">
		/// <item><description>Claim method</description><description> -- The device must be previously claimed.</description></item>
		/// </list>
		/// </remarks>
		public virtual void ClearOutput(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Output is cleared on the same worker thread as writes, for the same reason.
					ConcretizationDevice(sessionContext.Device).ClearOutput();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function clears the device input property.
		/// </summary>
		/// <remarks>
		/// <para>This clears the Input data from the synchronous device interface.</para>
		/// <para>Restrictions: There are no restrictions for this function.</para>
		/// <para>State changes: None affected.</para>
		/// <para>
		///  Other related functions and their effects:
		/// </para>
		/// <list type="table">
		/// <item><description>Claim method</description><description> -- The device must be previously claimed.</description></item>
		/// </list>
		/// </remarks>
		public virtual void ClearInputProperties(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This clears only the input properties. Any buffered input is left to
					// ClearInput.
					ConcretizationDevice(sessionContext.Device).ClearInputProperties();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function disables a Tag.
		/// </summary>
		/// <remarks>
		/// <para>This disables a tag.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void DisableTag(string ConsumerID, byte[] TagID, int Timeout, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Tag ID, timeout and password are passed to the device unchanged. Empty or
					// null arrays are handled by the device, not here.
					ConcretizationDevice(sessionContext.Device).DisableTag(TagID, Timeout, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function reads a Tag.
		/// </summary>
		/// <remarks>
		/// <para>This reads one or more tags.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void ReadTags(string ConsumerID, RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, int Timeout, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Cmd is cast by number between the contract enum and the POS for .NET enum.
					// Any option added to one enum must keep the same value in the other.
					ConcretizationDevice(sessionContext.Device).ReadTags((Microsoft.PointOfService.RFIDScannerReadOptions)Cmd, FilterID, FilterMask, Start, Length, Timeout, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function writes.
		/// </summary>
		/// <remarks>
		/// <para>This writes data to the specified tag.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void WriteTagData(string ConsumerID, byte[] TagID, byte[] UserData, int Start, int Timeout, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Start is the offset within the tag's user data, and it is passed through
					// without a range check.
					ConcretizationDevice(sessionContext.Device).WriteTagData(TagID, UserData, Start, Timeout, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function writes a tag ID.
		/// </summary>
		/// <remarks>
		/// <para>This writes a tag ID to the specified tag or tags.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void WriteTagID(string ConsumerID, byte[] SourceTagID, byte[] DestinationTagID, int Timeout, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The source ID selects the tag or tags to rewrite, and the destination ID
					// becomes their new ID. Neither array is validated here.
					ConcretizationDevice(sessionContext.Device).WriteTagID(SourceTagID, DestinationTagID, Timeout, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function locks a tag.
		/// </summary>
		/// <remarks>
		/// <para>This locks a tag.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void LockTag(string ConsumerID, byte[] TagID, int Timeout, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Locking is passed to the device unchanged. Any lasting effect on the tag
					// comes from the device, not from this method.
					ConcretizationDevice(sessionContext.Device).LockTag(TagID, Timeout, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function goes to the first tag in the list.
		/// </summary>
		/// <remarks>
		/// <para>This moves to the first tag in the list.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void FirstTag(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// FirstTag, NextTag and PreviousTag move the device's cursor over the last
					// read results. The cursor state is held by the device for this session, not
					// by the service.
					ConcretizationDevice(sessionContext.Device).FirstTag();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function goes to the next tag in the list.
		/// </summary>
		/// <remarks>
		/// <para>This moves to the next tag in the list.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void NextTag(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).NextTag();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function goes to the previous tag in the list.
		/// </summary>
		/// <remarks>
		/// <para>This moves to the previous tag in the list.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void PreviousTag(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					ConcretizationDevice(sessionContext.Device).PreviousTag();
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function starts reading tags.
		/// </summary>
		/// <remarks>
		/// <para>This starts reading tags.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void StartReadTags(string ConsumerID, RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// This uses the same cast by number as ReadTags. Unlike ReadTags there is no
					// timeout, because this call only starts continuous reading and StopReadTags
					// ends it.
					ConcretizationDevice(sessionContext.Device).StartReadTags((Microsoft.PointOfService.RFIDScannerReadOptions)Cmd, FilterID, FilterMask, Start, Length, Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function stops reading tags.
		/// </summary>
		/// <remarks>
		/// <para>This stops reading tags.</para>
		///<para>Restrictions: None. </para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void StopReadTags(string ConsumerID, byte[] Password)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The password is passed through unchanged. Any check on it happens in the
					// device.
					ConcretizationDevice(sessionContext.Device).StopReadTags(Password);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function allows testing of the device, either on power up or on demand.
		/// </summary>
		/// <remarks>
		/// <para>This enables the application to test the device, either on power up or as an on demand test.</para>
		/// <para>Restrictions: None.</para>
		/// <para>State changes: This method does not affect any state.</para>
		/// <para>
		/// Events: The level used for the test affects whether or not asynchronous events are used to return results.
		/// </para>
		/// </remarks>
		public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The health check level is cast by number between the two HealthCheckLevel
					// enums, so their values must stay aligned.
					ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Level);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function gets exclusive use of a tag reader.
		/// </summary>
		/// <remarks>
		/// <para>This claims a tag reader.</para>
		/// <para>Restrictions: None.</para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void Claim(string ConsumerID, int Timeout)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The timeout is passed unchanged to the device claim, so its meaning,
					// including any special values, comes from POS for .NET.
					ConcretizationDevice(sessionContext.Device).Claim(Timeout);
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function sends a device-specific command to the device.
		/// </summary>
		/// <remarks>This function allows the sending of data directly to a device. However, not all UnifiedPOS device services will support
		/// this function. For those that do support it, the POS for .NET native Pass-Through API is still preferred for security and server trust level considerations.</remarks>
		public virtual DirectIOData DirectIO(string ConsumerID, Int32 Command, Int32 Data, object Obj)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// The device result leaves the worker-thread delegate through this captured local.
				// It stays at its default value if the delegate never assigns it.
				Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Obj is cast to string, so any non-string argument throws InvalidCastException,
					// which the general handler logs and rethrows. The string is converted back from
					// the ARTS binary form with this session's legacy flag and code page.
					value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
				});
				// The string in the device reply is converted to the ARTS binary form using this
				// session's legacy flag and code page. Two sessions can therefore return different
				// bytes for the same device string. Only Data and Object are copied from the
				// reply.
				return new DirectIOData() { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function releases exclusive use of a tag reader.
		/// </summary>
		/// <remarks>
		/// <para>This releases a tag reader.</para>
		/// <para>Restrictions: None.</para>
		/// <para>State changes: This method does not affect any state.</para>
		/// </remarks>
		public virtual void Release(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Events are frozen while the device is released, and the earlier FreezeEvents
					// setting is restored afterwards. The session context stays registered until
					// CloseSession.
					bool prev = ConcretizationDevice(sessionContext.Device).FreezeEvents;
					ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
					try { ConcretizationDevice(sessionContext.Device).Release(); }
					finally { ConcretizationDevice(sessionContext.Device).FreezeEvents = prev; }
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function resets statistics that the service object is able to keep.
		/// </summary>
		/// <remarks>This enables an application to reset statistics to a value retrieved by the service object.</remarks>
		public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The names in the list pick the device overload: none resets everything, one may
					// name a category ("" all, "M_" manufacturer, "U_" UnifiedPOS) or a single statistic,
					// and two or more are reset as a named set. A null StatisticsBuffer throws
					// NullReferenceException, which the general handler logs and rethrows.
					Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
					var keys = new System.Collections.Generic.List<string>();
					foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in StatisticsBuffer)
					{
						keys.Add(statistic.Name);
					}
					switch (keys.Count)
					{
						case 0:
							device.ResetStatistics();
							break;
						case 1:
							switch (keys[0])
							{
								case "":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
									break;
								case "M_":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
									break;
								case "U_":
									device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
									break;
								default:
									device.ResetStatistic(keys[0]);
									break;
							}
							break;
						default:
							device.ResetStatistics(keys.ToArray());
							break;
					}
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function retrieves statistics that the service object is able to keep.
		/// </summary>
		/// <remarks>This enables an application to get the current value of the selected statistics.</remarks>
		public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// This stays null unless the delegate assigns it, so null is returned if the
				// device call never ran.
				string res=null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// The same count and keyword rules as ResetStatistics pick the retrieval overload,
					// for example one "U_" name returns only the UnifiedPOS category.
					Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
					var keys = new System.Collections.Generic.List<string>();
					foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in StatisticsBuffer)
					{
						keys.Add(statistic.Name);
					}
					switch (keys.Count)
					{
						case 0:
							res = device.RetrieveStatistics();
							break;
						case 1:
							switch (keys[0])
							{
								case "":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
									break;
								case "M_":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
									break;
								case "U_":
									res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
									break;
								default:
									res = device.RetrieveStatistic(keys[0]);
									break;
							}
							break;
						default:
							res = device.RetrieveStatistics(keys.ToArray());
							break;
					}
				});
				// The value is read only after the worker call returns, so it holds whatever the
				// delegate stored.
				return res;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This function updates statistics that the service object is able to keep.
		/// </summary>
		/// <remarks>This enables an application to update a device statistic under the control of the application.</remarks>
		public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
				{
					// Each statistic goes to the device with its name and value; a single entry named
					// "", "M_" or "U_" sets that value on the whole category. As with ResetStatistics,
					// a null buffer fails before the device is called.
					Microsoft.PointOfService.RFIDScanner device = ConcretizationDevice(sessionContext.Device);
					var list = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
					foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in StatisticsBuffer)
					{
						list.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
					}
					switch (list.Count)
					{
						case 0:
							device.UpdateStatistics(list.ToArray());
							break;
						case 1:
							switch (list[0].Name)
							{
								case "":
									device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, list[0].Value);
									break;
								case "M_":
									device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, list[0].Value);
									break;
								case "U_":
									device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, list[0].Value);
									break;
								default:
									device.UpdateStatistic(list[0].Name, list[0].Value);
									break;
							}
							break;
						default:
							device.UpdateStatistics(list.ToArray());
							break;
					}
				});
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// This method compares the firmware version of the device to that of a specific file.
		/// </summary>
		/// <remarks>
		/// <para>This function enables the application to compare the version of firmware in a device to that in a specific file.
		/// The result return value indicates the relationship of the firmware version in the device to that in the file.</para>
		/// <para>Restrictions: The service is not required to validate whether or not the file passed is
		/// intended to be used for a specific device.</para>
		/// <para>State changes: This method does not affect any State.</para>
		///</remarks>
		public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
		{
			try
			{
				// This starts as Error, so Error is returned if the helper finishes without
				// calling the delegate.
				CompareFirmwareResult result = CompareFirmwareResult.Error;
				// The session is looked up inside the callback, so an unknown ConsumerID is raised
				// only after the helper has turned the file name into a local file path. The
				// device always receives that local path, never the caller's original string.
				UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string FileName)
				{
					ISessionContext sessionContext = GetSessionContext(ConsumerID);
					sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
					{
						// The device result is cast by number between the two
						// CompareFirmwareResult enums. This relies on both enums using the same
						// underlying values.
						result = (CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(FileName);
					});
				});
				// The value read here is whatever the inner delegate assigned before the helper
				// returned.
				return result;
			}
			catch (PosControlException ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				FaultException<UposException> fex = new FaultException<UposException>(new UposException(), ex.Message);
				fex.Detail.ErrorCode = (ErrorCode)Convert[ex.ErrorCode];
				fex.Detail.ErrorCodeExtended = ex.ErrorCodeExtended;
				throw fex;
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
		}

		#endregion
	}
}
