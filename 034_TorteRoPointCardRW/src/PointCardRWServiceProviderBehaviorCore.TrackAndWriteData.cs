/*
 * Exposes one claimed point-card reader/writer through the PointCardRW V1_3 service contract. It
 * covers the six track read buffers, the six write buffers and their write states, the capability
 * flags, the health text and the Claimed flag. A getter copies one device property into a local
 * that its anonymous delegate captures, and a setter pushes one parameter into a device property.
 * A PosControlException is logged and rethrown as a FaultException<UposException> carrying a
 * translated error code and the device's extended code, and any other exception is logged and
 * rethrown unchanged. Enum values passing between the device's types and the contract's types go
 * through the shared Convert indexer, except power reporting, which is cast by number.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;

using System.Xml.Serialization;


using System.ServiceModel;

using PE = Microsoft.PointOfService.PosExplorer;

using TorteRo.Common;

namespace TorteRo.PointCardRW
{
    public partial class PointCardRWServiceProviderBehaviorCore
        : ServiceProviderBehavior, UnifiedPOS.PointCardRW.V1_3.PointCardRW, IDisposable
    {
        /// <summary>
        /// Every operation here follows one pattern. It resolves the caller's session from
        /// ConsumerID, touches the claimed device only inside a delegate handed to that session's
        /// DeviceThread, and returns what the delegate captured. The track getters return the
        /// device's track bytes.
        /// </summary>
        public virtual byte[] GetTrack1Data(string ConsumerID)
        {
            // The try block covers both the session lookup and the device call, so a failure in
            // either step reaches the same two handlers below.
            try
            {
				// Value is declared outside the anonymous delegate so that the assignment made
				// inside it is visible here once the call returns. If the delegate never assigns
				// it, the caller gets null.
				byte[] Value = null;
				// The session is found by ConsumerID, and both the device and the thread used next
				// are read from that session rather than from a field of this class.
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				// Value is read by the return only after ExecuteOnWorkerThread has come back. The
				// result is the device's data only if the delegate has finished by then.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// Without a device ConcretizationDevice reports Closed.
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The array reference the device property returns is passed back as it is,
						// and no copy is made here. A null from the device becomes a null result.
						Value = posDevice.Track1Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                // The exception is logged before it is translated, so the log keeps the device's
                // own exception, including its message and stack.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The device ErrorCode is boxed as System.Enum to look up its contract counterpart
				// in Convert. The (object) step then allows an unboxing cast to the contract
				// ErrorCode, whatever static type the indexer returns. ErrorCodeExtended is copied
				// as a number, and the device message becomes the fault reason, so a service
				// client receives a typed fault instead of the device exception.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                // This handler catches everything that is not a PosControlException. C# requires
                // it to come after the more specific catch, or that catch could never be reached.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// A bare throw rethrows the same exception with its stack trace intact. Unlike the
				// device errors, these are not turned into a typed fault.
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 2.
        /// </summary>
        public virtual byte[] GetTrack2Data(string ConsumerID)
        {
            // The body matches GetTrack1Data, and only the property read inside the delegate
            // differs.
            try
            {
				// The default is null, so a delegate that does not run leaves nothing but null to
				// return.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 2 bytes are returned by reference, exactly as the device gives
						// them.
						Value = posDevice.Track2Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The translation matches the one in GetTrack1Data: the error code is mapped
				// through Convert and the extended code is copied unchanged.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The exception propagates unwrapped after logging.
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 3.
        /// </summary>
        public virtual byte[] GetTrack3Data(string ConsumerID)
        {
            try
            {
				// Value is the capture slot that the delegate fills with the track 3 bytes.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The read happens on the session's device thread, inside the delegate.
						Value = posDevice.Track3Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// Device errors for track 3 become the same typed fault as the other track
				// getters.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 4.
        /// </summary>
        public virtual byte[] GetTrack4Data(string ConsumerID)
        {
            try
            {
				// The track 4 getter follows the same capture and return steps.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 4 bytes come straight from the device property.
						Value = posDevice.Track4Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The fault detail carries the translated code, and the reason carries the device
				// message.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 5.
        /// </summary>
        public virtual byte[] GetTrack5Data(string ConsumerID)
        {
            try
            {
				// The capture slot stays null until the delegate assigns the track 5 bytes.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 5 bytes are returned as the device holds them, with no length
						// or content check here.
						Value = posDevice.Track5Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// A PosControlException from the track 5 read is translated the same way.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 6.
        /// </summary>
        public virtual byte[] GetTrack6Data(string ConsumerID)
        {
            try
            {
				// The track 6 getter is the last of the six read accessors and uses the same local
				// capture.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 6 bytes are read from the device on its worker thread.
						Value = posDevice.Track6Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The fault is built from the device exception exactly as in the other getters.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// The write states of the six tracks are gathered in one delegate, so all six are read in
        /// the same pass on the device thread.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates GetWriteState(string ConsumerID)
        {
            try
            {
				// The result object is created before the delegate runs, so its six fields keep
				// their default values if the delegate assigns none of them.
				UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates result = new UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates();
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// WriteState is read once into writeState, so all six tracks come from a
						// single value of the property rather than from six separate property
						// reads.
						Microsoft.PointOfService.PointCardReadWriteStates writeState = posDevice.WriteState;

						// Each track's state goes through the Convert table rather than a numeric
						// cast, the same way the fault error codes do.
						result.Track1 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track1];
						// The track 2 to track 6 states are mapped through the same Convert lookup
						// as track 1. A device state with no entry in the table gets whatever the
						// indexer returns for a missing key.
						result.Track2 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track2];
						result.Track3 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track3];
						result.Track4 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track4];
						result.Track5 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track5];
						result.Track6 = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteState)Convert[writeState.Track6];
                    });
                // The delegate has filled the fields of result, and that object is what the caller
                // receives.
                return (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates)result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Device errors raised while the write states are read become the same typed
                // UposException fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// This reads back the pending write data for track 1.
        /// </summary>
        public virtual byte[] GetWrite1Data(string ConsumerID)
        {
            try
            {
				// Value is the slot for the track 1 write buffer, which starts as null.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The device's current track 1 write buffer is read back. It holds
						// whatever was last set through SetWrite1Data or directly on the device.
						Value = posDevice.Write1Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The translation of a device error is the same as in the track getters.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// The bytes are handed to the device as they are, as the data to write to track 1.
        /// </summary>
        public virtual void SetWrite1Data(string ConsumerID , byte[] Write1Data)
        {
            try
            {
                // The setter has no capture slot because nothing comes back. It still goes through
                // the session's device thread.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The caller's array reference is assigned to the device unchanged. A null
                        // or empty array is not checked here, so the device property decides how
                        // to handle it.
                        posDevice.Write1Data = Write1Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A device rejection of the write data, or a failed session call, reaches the
                // client as a typed fault with the translated code.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Non-device exceptions from the setter are logged and rethrown as they are.
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 2.
        /// </summary>
        public virtual byte[] GetWrite2Data(string ConsumerID)
        {
            try
            {
				// The slot starts as null for the track 2 write buffer.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 2 write buffer is read back from the device as it is.
						Value = posDevice.Write2Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The translation is the same as in every other accessor in this class.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This works like SetWrite1Data, for track 2.
        /// </summary>
        public virtual void SetWrite2Data(string ConsumerID , byte[] Write2Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The track 2 data is passed to the device without copying or validation.
                        posDevice.Write2Data = Write2Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A device error on the track 2 write becomes a typed fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 3.
        /// </summary>
        public virtual byte[] GetWrite3Data(string ConsumerID)
        {
            try
            {
				// This slot receives the track 3 write buffer.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// Only the reference is returned, so the caller and the device see the
						// same array object.
						Value = posDevice.Write3Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// Device errors are wrapped the same way here.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This works like SetWrite1Data, for track 3.
        /// </summary>
        public virtual void SetWrite3Data(string ConsumerID , byte[] Write3Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The track 3 write buffer is replaced by the caller's array on the device
                        // thread.
                        posDevice.Write3Data = Write3Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Faults from the track 3 write carry the device message as the reason.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 4.
        /// </summary>
        public virtual byte[] GetWrite4Data(string ConsumerID)
        {
            try
            {
				// The slot starts as null for the track 4 write buffer.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 4 write buffer is read on the device thread.
						Value = posDevice.Write4Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The error code is translated through Convert, and the extended code is copied
				// unchanged.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This works like SetWrite1Data, for track 4.
        /// </summary>
        public virtual void SetWrite4Data(string ConsumerID , byte[] Write4Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The caller's bytes become the device's track 4 write buffer.
                        posDevice.Write4Data = Write4Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A device error from the track 4 write is translated the same way.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 5.
        /// </summary>
        public virtual byte[] GetWrite5Data(string ConsumerID)
        {
            try
            {
				// This slot receives the track 5 write buffer.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 5 write buffer is read back as it is.
						Value = posDevice.Write5Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// The translation is the same for track 5.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This works like SetWrite1Data, for track 5.
        /// </summary>
        public virtual void SetWrite5Data(string ConsumerID , byte[] Write5Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The track 5 data is handed over unchecked.
                        posDevice.Write5Data = Write5Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A device error from the track 5 write becomes a typed fault.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 6.
        /// </summary>
        public virtual byte[] GetWrite6Data(string ConsumerID)
        {
            try
            {
				// The slot starts as null for the track 6 write buffer.
				byte[] Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The track 6 write buffer is read on the device thread.
						Value = posDevice.Write6Data;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// Track 6 faults follow the same translation.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This works like SetWrite1Data, for track 6.
        /// </summary>
        public virtual void SetWrite6Data(string ConsumerID , byte[] Write6Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
                        // The track 6 write buffer is set from the caller's array without copying.
                        posDevice.Write6Data = Write6Data;
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Device errors from the last setter are translated like the others.
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This getter does not use the Convert table. The device's power reporting value is cast
        /// to the contract enum by its underlying number, so it keeps its meaning only while both
        /// enums number their members the same way.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
				// The starting value is the contract enum member with underlying value 0, if one
				// exists. That value is returned if the delegate never assigns Value.
				UnifiedPOS.PointCardRW.V1_3.PowerReporting Value = (UnifiedPOS.PointCardRW.V1_3.PowerReporting)0;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// This is a numeric cast: a device value whose underlying number is 2
						// becomes the contract member numbered 2, whatever its name.
						Value = (UnifiedPOS.PointCardRW.V1_3.PowerReporting)(posDevice.CapPowerReporting);
					});
				// Value already has the contract type, so this cast leaves it unchanged.
				return (UnifiedPOS.PointCardRW.V1_3.PowerReporting)(Value);
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
				// The flag defaults to false, so false is returned if the delegate does not set
				// it.
				bool Value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The capability is copied as a plain bool, with no mapping table
						// involved.
						Value = posDevice.CapStatisticsReporting;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
				// The flag defaults to false until the device's capability is read.
				bool Value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The capability for updating statistics is read on the device thread.
						Value = posDevice.CapUpdateStatistics;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
				// The health text defaults to null until the delegate reads it from the device.
				string Value = null;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The text reflects whatever the device last stored. It is read here, not
						// produced by a health check in this method.
						Value = posDevice.CheckHealthText;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This reports the Claimed flag of the device held in this session's Device, read
        /// on the device thread like every other property.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
				// Claimed defaults to false, so false is returned if the delegate does not assign
				// it.
				bool Value = false;
				ISessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						Microsoft.PointOfService.PointCardRW posDevice = ConcretizationDevice(sessionContext.Device);
						// The value is read from the device at call time, so it shows the device's
						// Claimed state at that moment.
						Value = posDevice.Claimed;
					});
				return Value;
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// Device errors from reading the flag are wrapped into the same typed fault as
				// every other accessor here.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }
    }
}
