/*
 * Serves the UnifiedPOS MSR contract per consumer: each operation resolves the caller's session
 * context from its ConsumerID, then runs the matching device property get or set inside a delegate
 * handed to that session's DeviceThread.ExecuteOnWorkerThread. Getters let the delegate write a
 * captured local and return it after the worker call, so the result depends on the delegate having
 * run by then. Every method shares one error path: a PosControlException is logged and turned into
 * a typed fault with a mapped error code, while any other exception is logged and rethrown. The
 * constructor fixes a description, two versions and a timeout check period.
 */
using System;
using System.ServiceModel;

using TorteRo.Common;
using PosUposException = Microsoft.PointOfService.PosControlException;
using System.Reflection;

namespace TorteRo.MSR
{
	/// <summary>
	/// ServiceProviderBehaviorCore
	/// 
	/// This class is the core service provider behavior of MSR.
	/// To provide a core behavior that does not depend on the channel (i.e., binding) or operating environment,
	/// this class wraps the device behavior with worker threads.
	/// This class also controls the lifetime of device sessions corresponding to each consumer on CCO connection.
	/// </summary>
	public partial class MSRServiceProviderBehaviorCore : ServiceProviderBehavior, global::UnifiedPOS.MSR.V1_3.MSR, IDisposable
	{
		/// <summary>
		/// These three values are assigned only in the public constructor and are stored as given.
		/// </summary>
		private string _deviceControlDescription;
		private UnifiedPOS.MSR.V1_3.UposVersion _deviceControlVersion;
		private UnifiedPOS.MSR.V1_3.UposVersion _wsposVersion;

		/// <summary>
		/// Being private, this parameterless constructor cannot be called from outside the class,
		/// so callers must use the public constructor and supply the versions and the check period.
		/// </summary>
		private MSRServiceProviderBehaviorCore()
			: base()
		{
		}

		/// <summary>
		/// The check period goes straight to the base constructor, which runs before the three
		/// fields are assigned; the other arguments are stored with no null or range checks.
		/// </summary>
		public MSRServiceProviderBehaviorCore(string deviceControlDescription, UnifiedPOS.MSR.V1_3.UposVersion deviceControlVersion, UnifiedPOS.MSR.V1_3.UposVersion wsposVersion, int providerSessionTimeoutCheckPeriod)
			: base(providerSessionTimeoutCheckPeriod)
		{
			_deviceControlDescription = deviceControlDescription;
			_deviceControlVersion = deviceControlVersion;
			_wsposVersion = wsposVersion;
		}

		public virtual int GetDataCount(string ConsumerID)
		{
			try
			{
				// The session is resolved on the calling thread before any worker-thread work, so
				// a failure here never reaches the device and falls straight into the catch
				// clauses below.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Zero is what the method returns if the delegate never assigns value.
				int value = 0;
				// The anonymous delegate captures the variables value and sessionContext
				// themselves, not copies, so its write on the worker thread lands in this method's
				// local. The read on the return line is the device's count only if
				// ExecuteOnWorkerThread has finished the delegate before it returns.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// The session's Device is passed through ConcretizationDevice, whose
						// result exposes the MSR properties such as DataCount.
						value = ConcretizationDevice(sessionContext.Device).DataCount;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				// MethodBase.GetCurrentMethod() yields this method's reflection info, so the log
				// entry names GetDataCount without a hard-coded string.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// The device error code is cast to Enum and looked up in the Convert indexer, and
				// the result is cast to the contract's ErrorCode. ErrorCodeExtended and the
				// message are copied as they are, so the client receives a typed FaultException
				// instead of the raw device exception.
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				// This clause must come after the PosControlException one, because C# rejects a
				// catch that an earlier, broader catch would already cover; it handles every other
				// exception type.
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// A bare throw rethrows the same exception object with its original stack trace,
				// which throw ex would reset.
				throw;
			}
		}

		/// <summary>
		/// Reads DataEventEnabled for the consumer's device with the same session lookup,
		/// worker-thread dispatch and fault handling as GetDataCount; false comes back if the
		/// delegate leaves value untouched.
		/// </summary>
		public virtual bool GetDataEventEnabled(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				bool value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (bool)ConcretizationDevice(sessionContext.Device).DataEventEnabled;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Writes the flag on the worker thread and returns nothing. The method completes normally
		/// once ExecuteOnWorkerThread returns, and a device rejection reaches the client as a fault
		/// only if it surfaces from that call as a PosControlException.
		/// </summary>
		public virtual void SetDataEventEnabled(string ConsumerID, bool DataEventEnabled)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// The right-hand DataEventEnabled is the method parameter captured by the
						// delegate; the identically named property on the left belongs to the
						// device.
						ConcretizationDevice(sessionContext.Device).DataEventEnabled = DataEventEnabled;
					}
				);
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Mirrors GetDataEventEnabled for the AutoDisable property, with false as the default.
		/// </summary>
		public virtual bool GetAutoDisable(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				bool value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (bool)ConcretizationDevice(sessionContext.Device).AutoDisable;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Each call is a separate worker-thread dispatch, so setting AutoDisable and then reading
		/// it back with GetAutoDisable are two independent device accesses that nothing in these
		/// methods holds together.
		/// </summary>
		public virtual void SetAutoDisable(string ConsumerID, bool AutoDisable)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
					}
				);
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the encryption capability as a plain int rather than an enum, so the client
		/// receives the numeric value.
		/// </summary>
		public virtual int GetCapDataEncryption(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// The (int) cast keeps the device value's underlying number; a capability
						// whose underlying value is 2, for example, reaches the client as 2.
						value = (int)ConcretizationDevice(sessionContext.Device).CapDataEncryption;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads the selected algorithm and, like GetCapDataEncryption, hands it back as its
		/// integer value.
		/// </summary>
		public virtual int GetDataEncryptionAlgorithm(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (int)ConcretizationDevice(sessionContext.Device).DataEncryptionAlgorithm;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Accepts the algorithm as an int from the contract and converts it to the device
		/// library's EncryptionAlgorithm before assignment.
		/// </summary>
		public virtual void SetDataEncryptionAlgorithm(string ConsumerID, int DataEncryptionAlgorithm)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// A C# int-to-enum cast keeps the number without checking that it names a
						// defined member, so nothing here rejects an unlisted number; the device
						// setter sees exactly the integer the client sent.
						ConcretizationDevice(sessionContext.Device).DataEncryptionAlgorithm = (Microsoft.PointOfService.EncryptionAlgorithm)DataEncryptionAlgorithm;
					}
				);
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the security information as a byte array; null is returned if the delegate never
		/// assigns value, and a null from the device passes through as null.
		/// </summary>
		public virtual byte[] GetAdditionalSecurityInformation(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// The (byte[]) cast only retypes the property result for the captured
						// local; a reference cast does not copy, so the method returns the array
						// object the device property gave.
						value = (byte[])ConcretizationDevice(sessionContext.Device).AdditionalSecurityInformation;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track1EncryptedData and Track1EncryptedDataLength are fetched by two separate calls,
		/// each with its own worker-thread dispatch, so nothing ties a length to the array returned
		/// earlier if the device's data changes between the two calls.
		/// </summary>
		public virtual byte[] GetTrack1EncryptedData(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (byte[])ConcretizationDevice(sessionContext.Device).Track1EncryptedData;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The length is returned exactly as the device reports it; it is not derived from the
		/// array returned by GetTrack1EncryptedData.
		/// </summary>
		public virtual int GetTrack1EncryptedDataLength(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).Track1EncryptedDataLength;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track 2 counterpart of GetTrack1EncryptedData, with the same null default and the same
		/// pairing with a separately read length.
		/// </summary>
		public virtual byte[] GetTrack2EncryptedData(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (byte[])ConcretizationDevice(sessionContext.Device).Track2EncryptedData;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reads the track 2 length in its own worker-thread call, independent of
		/// GetTrack2EncryptedData.
		/// </summary>
		public virtual int GetTrack2EncryptedDataLength(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).Track2EncryptedDataLength;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track 3 data, following the same byte-array pattern as tracks 1 and 2.
		/// </summary>
		public virtual byte[] GetTrack3EncryptedData(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (byte[])ConcretizationDevice(sessionContext.Device).Track3EncryptedData;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track 3 length, reported by the device and returned unchanged.
		/// </summary>
		public virtual int GetTrack3EncryptedDataLength(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).Track3EncryptedDataLength;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track 4 data; the four track data getters differ only in which device property the
		/// delegate reads.
		/// </summary>
		public virtual byte[] GetTrack4EncryptedData(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (byte[])ConcretizationDevice(sessionContext.Device).Track4EncryptedData;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Track 4 length; 0 comes back if the delegate does not assign value.
		/// </summary>
		public virtual int GetTrack4EncryptedDataLength(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).Track4EncryptedDataLength;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reports whether the device can mask track data, returning the device's bool through the
		/// same captured-local pattern.
		/// </summary>
		public virtual bool GetCapTrackDataMasking(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				bool value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (bool)ConcretizationDevice(sessionContext.Device).CapTrackDataMasking;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the card authentication capability as a string taken directly from the device
		/// property, with null as the default.
		/// </summary>
		public virtual string GetCapCardAuthentication(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				string value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).CapCardAuthentication;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Card authentication bytes, returned as a byte array with null as the default.
		/// </summary>
		public virtual byte[] GetCardAuthenticationData(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				byte[] value = null;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (byte[])ConcretizationDevice(sessionContext.Device).CardAuthenticationData;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// The authentication data length, read in its own worker-thread call, separately from
		/// GetCardAuthenticationData.
		/// </summary>
		public virtual int GetCardAuthenticationDataLength(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				int value = 0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = ConcretizationDevice(sessionContext.Device).CardAuthenticationDataLength;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Converts the device's authentication level into the contract's DeviceAuthenticationLevel
		/// by number rather than by name.
		/// </summary>
		public virtual UnifiedPOS.MSR.V1_3.DeviceAuthenticationLevel GetCapDeviceAuthentication(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// The default is the contract enum's zero value, returned if the delegate does not
				// assign value.
				UnifiedPOS.MSR.V1_3.DeviceAuthenticationLevel value = (UnifiedPOS.MSR.V1_3.DeviceAuthenticationLevel)0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// Casting through int maps members by their numeric values: a device level
						// with underlying value 1 becomes the contract member whose value is 1, so
						// the two enums must keep matching numbers for the mapping to stay
						// meaningful.
						value = (UnifiedPOS.MSR.V1_3.DeviceAuthenticationLevel)(int)ConcretizationDevice(sessionContext.Device).CapDeviceAuthentication;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Same numeric enum mapping as GetCapDeviceAuthentication, applied to the authentication
		/// protocol.
		/// </summary>
		public virtual UnifiedPOS.MSR.V1_3.DeviceAuthenticationProtocol GetDeviceAuthenticationProtocol(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				UnifiedPOS.MSR.V1_3.DeviceAuthenticationProtocol value = (UnifiedPOS.MSR.V1_3.DeviceAuthenticationProtocol)0;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// A device protocol whose underlying value is 0 maps to contract value 0,
						// which equals the default set above, so a zero from the device and an
						// unassigned result look alike to the client.
						value = (UnifiedPOS.MSR.V1_3.DeviceAuthenticationProtocol)(int)ConcretizationDevice(sessionContext.Device).DeviceAuthenticationProtocol;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Reports whether the device is currently authenticated, with false as the default.
		/// </summary>
		public virtual bool GetDeviceAuthenticated(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				bool value = false;
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						value = (bool)ConcretizationDevice(sessionContext.Device).DeviceAuthenticated;
					}
				);
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike the other getters, the result is a list object created on the calling thread and
		/// filled on the worker thread.
		/// </summary>
		public virtual UnifiedPOS.MSR.V1_3.CardPropertyList GetCardPropertyList(string ConsumerID)
		{
			try
			{
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// This fresh instance is filled from the device's list; the client gets it empty
				// only if the delegate never runs.
				UnifiedPOS.MSR.V1_3.CardPropertyList value = new UnifiedPOS.MSR.V1_3.CardPropertyList();
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate() {
						// The device's property names are copied into the contract's list type.
						value.AddRange(ConcretizationDevice(sessionContext.Device).CardPropertyList);
					}
				);
				// The list is returned after the worker call, holding whatever the delegate's
				// AddRange appended to it.
				return value;
			}
			catch (PosUposException ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				// The fault keeps the device exception's ErrorCodeExtended alongside the mapped
				// ErrorCode, so a client can still tell device-specific errors apart.
				throw new System.ServiceModel.FaultException<UnifiedPOS.MSR.V1_3.UposException>(
							new UnifiedPOS.MSR.V1_3.UposException() {
								ErrorCode = (UnifiedPOS.MSR.V1_3.ErrorCode)Convert[(Enum)ex.ErrorCode],
								ErrorCodeExtended = ex.ErrorCodeExtended
							}, ex.Message);
			}
			catch (Exception ex)
			{
				LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
				throw;
			}
		}
	}
}
