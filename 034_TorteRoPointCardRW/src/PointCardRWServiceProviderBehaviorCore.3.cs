using System;
using System.Reflection;
using System.IO;
using System.Xml;

using System.Xml.Serialization;


using System.ServiceModel;

using UnifiedPOS.PointCard;
using CO = Microsoft.PointOfService.UposConst;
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
        /// DeviceThread, and returns what the delegate captured. The track getters return the bytes
        /// from GetData() of the device's track object.
        /// </summary>
        public virtual byte[] GetTrack1Data(string ConsumerID)
        {
            try
            {
				// This stays null unless the delegate assigns it, and null is then what the client
				// receives.
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				// The result is read as soon as this call returns, so the method relies on the
				// delegate having finished by then. If the work were only queued, the client would
				// get the initial value.
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						// If the session holds a device of another kind, this cast throws
						// InvalidCastException. That is not a PosControlException, so it is never
						// turned into a UposException fault.
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						// The device's Track1Data must be a UnifiedPOS.PointCard.Track1Data; any
						// other type fails the cast. A null value passes the cast and then fails
						// at GetData().
						Value = ((UnifiedPOS.PointCard.Track1Data)posDevice.Track1Data).GetData();
					});
				return (byte[])(Value);
			}
			catch (Microsoft.PointOfService.PosControlException ex)
			{
                // The device exception is logged here with its stack, because the client only ever
                // sees the fault built below.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				// Device errors become a typed WCF fault, so clients can catch
				// FaultException<UposException>. The error code is mapped through the Convert
				// table rather than cast by number. ErrorCodeExtended passes through unchanged,
				// and ex.Message becomes the fault reason.
				throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException () {  ErrorCode =(UnifiedPOS.PointCardRW.V1_3.ErrorCode ) (object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended=ex.ErrorCodeExtended   }, ex.Message);
			}
			catch (Exception ex)
			{
                // Any other exception is logged and rethrown with a bare throw, which keeps its
                // stack trace. It reaches the client as WCF's general fault, not as UposException.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
				throw;
			}
        }

        /// <summary>
        /// This is the same pattern as GetTrack1Data, for track 2. The device's Track2Data must be
        /// a UnifiedPOS.PointCard.Track2Data.
        /// </summary>
        public virtual byte[] GetTrack2Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track2Data)posDevice.Track2Data).GetData();
					});
				return (byte[])(Value);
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
        /// This is the same pattern as GetTrack1Data, for track 3. The device's Track3Data must be
        /// a UnifiedPOS.PointCard.Track3Data.
        /// </summary>
        public virtual byte[] GetTrack3Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track3Data)posDevice.Track3Data).GetData();
					});
				return (byte[])(Value);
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
        /// This is the same pattern as GetTrack1Data, for track 4. The device's Track4Data must be
        /// a UnifiedPOS.PointCard.Track4Data.
        /// </summary>
        public virtual byte[] GetTrack4Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track4Data)posDevice.Track4Data).GetData();
					});
				return (byte[])(Value);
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
        /// This is the same pattern as GetTrack1Data, for track 5. The device's Track5Data must be
        /// a UnifiedPOS.PointCard.Track5Data.
        /// </summary>
        public virtual byte[] GetTrack5Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track5Data)posDevice.Track5Data).GetData();
					});
				return (byte[])(Value);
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
        /// This is the same pattern as GetTrack1Data, for track 6. The device's Track6Data must be
        /// a UnifiedPOS.PointCard.Track6Data.
        /// </summary>
        public virtual byte[] GetTrack6Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track6Data)posDevice.Track6Data).GetData();
					});
				return (byte[])(Value);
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
        /// The write state, the result code and the extended result code are gathered in one
        /// delegate, so all three are read in the same pass on the device thread.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates GetWriteState(string ConsumerID)
        {
            try
            {
				// This is created on the calling thread and filled by the delegate. If the
				// delegate never runs, the client gets a default-valued object.
				UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates result = new UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates();
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						ResultCode resultValue = posDevice.WriteState;
						ErrorCode errorCode = posDevice.ResultCode;
						int errorCodeExtended = posDevice.ResultCodeExtended;

						// WriteState is cast by number, so the contract's PointCardReadWrite
						// values must match the device's numbers one for one.
						result.WriteState = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates.PointCardReadWrite)resultValue;
						// The result code goes through the Convert table rather than a numeric
						// cast, the same way the fault error codes do.
						result.ResultCode = (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates.PosResult)Convert[errorCode];
						// This is passed through unchanged; its meaning is whatever the device
						// assigns.
						result.ResultCodeExtended = errorCodeExtended;
                    });
                return (UnifiedPOS.PointCardRW.V1_3.PointCardReadWriteStates)result;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// This reads back the pending write data for track 1 as GetData() bytes. The device's
        /// Write1Data must hold a UnifiedPOS.PointCard.Track1Data.
        /// </summary>
        public virtual byte[] GetWrite1Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track1Data)posDevice.Write1Data).GetData();
					});
				return (byte[])(Value);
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
        /// The input must be an XML document that XmlSerializer can turn into a
        /// UnifiedPOS.PointCard.Track1Data. It is deserialized before being set, not handed to the
        /// device as bytes.
        /// </summary>
        public virtual void SetWrite1Data(string ConsumerID , byte[] Write1Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						// A null Write1Data makes the MemoryStream constructor throw
						// ArgumentNullException. That is not a PosControlException, so it is never
						// turned into a UposException fault.
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write1Data))
                        {
                            UnifiedPOS.PointCard.Track1Data serialized = null;
                            // XmlSerializer built from a Type reuses its generated serialization
                            // code across calls, so building one per call does not regenerate it
                            // each time.
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track1Data));
                            // DTDs are rejected and no resolver is set. A document with a DOCTYPE
                            // therefore fails, and nothing outside the supplied bytes is loaded
                            // while reading.
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                // Malformed XML, or a root element that does not match Track1Data,
                                // makes Deserialize throw InvalidOperationException. That also
                                // falls outside the PosControlException mapping.
                                serialized = (UnifiedPOS.PointCard.Track1Data)serializer.Deserialize(reader);
                            }

                            // The device is only updated after the whole document has
                            // deserialized. A payload that fails to parse leaves the previous
                            // Write1Data untouched.
                            posDevice.Write1Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 2. The device's Write2Data must hold a
        /// UnifiedPOS.PointCard.Track2Data.
        /// </summary>
        public virtual byte[] GetWrite2Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track2Data)posDevice.Write2Data).GetData();
					});
				return (byte[])(Value);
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
        /// This works like SetWrite1Data but expects a serialized Track2Data. Null or unparsable
        /// input fails before the device is touched.
        /// </summary>
        public virtual void SetWrite2Data(string ConsumerID , byte[] Write2Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write2Data))
                        {
                            UnifiedPOS.PointCard.Track2Data serialized = null;
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track2Data));
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                serialized = (UnifiedPOS.PointCard.Track2Data)serializer.Deserialize(reader);
                            }

                            posDevice.Write2Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 3. The device's Write3Data must hold a
        /// UnifiedPOS.PointCard.Track3Data.
        /// </summary>
        public virtual byte[] GetWrite3Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track3Data)posDevice.Write3Data).GetData();
					});
				return (byte[])(Value);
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
        /// This works like SetWrite1Data but expects a serialized Track3Data. Null or unparsable
        /// input fails before the device is touched.
        /// </summary>
        public virtual void SetWrite3Data(string ConsumerID , byte[] Write3Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write3Data))
                        {
                            UnifiedPOS.PointCard.Track3Data serialized = null;
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track3Data));
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                serialized = (UnifiedPOS.PointCard.Track3Data)serializer.Deserialize(reader);
                            }

                            posDevice.Write3Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 4. The device's Write4Data must hold a
        /// UnifiedPOS.PointCard.Track4Data.
        /// </summary>
        public virtual byte[] GetWrite4Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track4Data)posDevice.Write4Data).GetData();
					});
				return (byte[])(Value);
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
        /// This works like SetWrite1Data but expects a serialized Track4Data. Null or unparsable
        /// input fails before the device is touched.
        /// </summary>
        public virtual void SetWrite4Data(string ConsumerID , byte[] Write4Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write4Data))
                        {
                            UnifiedPOS.PointCard.Track4Data serialized = null;
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track4Data));
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                serialized = (UnifiedPOS.PointCard.Track4Data)serializer.Deserialize(reader);
                            }

                            posDevice.Write4Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 5. The device's Write5Data must hold a
        /// UnifiedPOS.PointCard.Track5Data.
        /// </summary>
        public virtual byte[] GetWrite5Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track5Data)posDevice.Write5Data).GetData();
					});
				return (byte[])(Value);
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
        /// This works like SetWrite1Data but expects a serialized Track5Data. Null or unparsable
        /// input fails before the device is touched.
        /// </summary>
        public virtual void SetWrite5Data(string ConsumerID , byte[] Write5Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write5Data))
                        {
                            UnifiedPOS.PointCard.Track5Data serialized = null;
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track5Data));
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                serialized = (UnifiedPOS.PointCard.Track5Data)serializer.Deserialize(reader);
                            }

                            posDevice.Write5Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// This reads back the pending write data for track 6. The device's Write6Data must hold a
        /// UnifiedPOS.PointCard.Track6Data.
        /// </summary>
        public virtual byte[] GetWrite6Data(string ConsumerID)
        {
            try
            {
				byte[] Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = ((UnifiedPOS.PointCard.Track6Data)posDevice.Write6Data).GetData();
					});
				return (byte[])(Value);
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
        /// This works like SetWrite1Data but expects a serialized Track6Data. Null or unparsable
        /// input fails before the device is touched.
        /// </summary>
        public virtual void SetWrite6Data(string ConsumerID , byte[] Write6Data)
        {
            try
            {
                SessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(
                    delegate()
                    {
                        PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);                        
						using (System.IO.MemoryStream stream1 = new System.IO.MemoryStream(Write6Data))
                        {
                            UnifiedPOS.PointCard.Track6Data serialized = null;
                            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UnifiedPOS.PointCard.Track6Data));
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream1, new System.Xml.XmlReaderSettings() { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }))
                            {
                                serialized = (UnifiedPOS.PointCard.Track6Data)serializer.Deserialize(reader);
                            }

                            posDevice.Write6Data = serialized;
                        }
                    });
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UnifiedPOS.PointCardRW.V1_3.UposException>(new UnifiedPOS.PointCardRW.V1_3.UposException() { ErrorCode = (UnifiedPOS.PointCardRW.V1_3.ErrorCode)(object)Convert[(System.Enum)ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        
        /// <summary>
        /// The device's power-reporting capability is cast by number into the contract's
        /// PowerReporting. Both enums must therefore use the same numeric values, or the client
        /// sees a different member.
        /// </summary>
        public virtual UnifiedPOS.PointCardRW.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
				// This starts as the zero value of PowerReporting and is returned unchanged if the
				// delegate never assigns it.
				UnifiedPOS.PointCardRW.V1_3.PowerReporting Value = (UnifiedPOS.PointCardRW.V1_3.PowerReporting)0;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = (UnifiedPOS.PointCardRW.V1_3.PowerReporting)(posDevice.CapPowerReporting);
					});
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

        /// <summary>
        /// This returns the device's CapStatisticsReporting flag, or false if the delegate never
        /// assigns it.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
				bool Value = false;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = (bool)(posDevice.CapStatisticsReporting);
					});
				return (bool)(Value);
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
        /// This returns the device's CapUpdateStatistics flag, or false if the delegate never
        /// assigns it.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
				bool Value = false;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = (bool)(posDevice.CapUpdateStatistics);
					});
				return (bool)(Value);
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
        /// The device's text is returned as-is, so a null from the device reaches the client as
        /// null.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
				string Value = null;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = (string)(posDevice.CheckHealthText);
					});
				return (string)(Value);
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
        /// This reports the Claimed flag of the device held in this session's ClaimedDevice, read
        /// on the device thread like every other property.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
				bool Value = false;
				SessionContext sessionContext = GetSessionContext(ConsumerID);
				sessionContext.DeviceThread.ExecuteOnWorkerThread(
					delegate()
					{
						PointCardRW posDevice = ((PointCardRW)sessionContext.ClaimedDevice);
						Value = (bool)(posDevice.Claimed);
					});
				return (bool)(Value);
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
    }
}
