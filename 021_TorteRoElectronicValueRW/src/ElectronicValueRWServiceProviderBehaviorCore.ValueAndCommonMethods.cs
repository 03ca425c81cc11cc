/*
 * Exposes the UnifiedPOS V1_3 ElectronicValueRW operations as WCF service methods by forwarding
 * each call to the device object of the caller's session. Every method follows the same path: it
 * looks up the session by ConsumerID, runs the device call as an anonymous method through that
 * session's DeviceThread, and copies any result into the V1_3 contract type. A PosControlException
 * is logged and turned into a FaultException carrying a UposException, with the error code mapped
 * through the Convert table. Any other exception is logged and rethrown unchanged. The statistics
 * methods also treat a single name of "", "U_" or "M_" as a whole category instead of a list of
 * names.
 */
using System;
using System.Threading;
using System.Resources;

using Microsoft.PointOfService;
using System.ServiceModel;

using TorteRo.Common;

namespace TorteRo.ElectronicValueRW
{
    /// <summary>
    /// Core class of ElectronicValueRWServiceProviderBehavior.
    /// </summary>
    public partial class ElectronicValueRWServiceProviderBehaviorCore : ServiceProviderBehavior,
        UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, System.IDisposable
    {
        /// <summary>
        /// BeginRemoval method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void BeginRemoval(string ConsumerID,
            int Timeout)
        {
            // GetSessionContext runs inside the try, so a failure to find the session for
            // ConsumerID goes through the same two catch clauses as a device error: a
            // PosControlException becomes a fault, anything else is logged and rethrown.
            try
            {
                // The session is looked up again on every call from ConsumerID. This method keeps
                // nothing between calls, so it always uses the device that the session holds at
                // this moment.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The device call is handed to the session's DeviceThread instead of running
                // directly on the request thread. Timeout is captured by the anonymous method and
                // passed on unchanged, with no range check here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // ConcretizationDevice is applied to the session's Device to reach the
                    // BeginRemoval call. Its return value is used at once and not kept.
                    ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Logging is done in the catch of the public method rather than inside the
                // anonymous method, so GetCurrentMethod reports BeginRemoval. Every failure is
                // logged before it leaves this method.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // The PosControlException is rebuilt as the UposException fault contract, so a WCF
                // client receives the UnifiedPOS error fields instead of a generic fault.
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                // The library's error code is boxed as Enum to serve as the key into the Convert
                // table, and the value found there is cast to the V1_3 ErrorCode. The code
                // therefore passes through the table rather than through a numeric cast.
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                // The extended error code is copied as it is, without any table.
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                // An exception thrown inside one catch clause is not handled by a later catch
                // clause of the same try. This fault therefore goes straight to the caller and is
                // not logged a second time by the general clause below.
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                // This clause must stay below the PosControlException clause. C# rejects a general
                // catch placed first, because it would hide the specific one.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // A bare throw rethrows the original exception object with its stack trace, so
                // non-POS failures reach the WCF layer unchanged.
                throw;
            }
        }


        /// <summary>
        /// CancelValue method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="SequenceNumber">Sequence Number</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void CancelValue(string ConsumerID,
            int SequenceNumber,
            int Timeout)
        {
            // Uses the same lookup, dispatch and fault mapping as BeginRemoval. Only the device
            // call and its arguments differ.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // SequenceNumber and Timeout are both captured by the anonymous method and reach
                // the device unchanged. Neither value is checked here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    ConcretizationDevice(sessionContext.Device).CancelValue(SequenceNumber, Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Error translation is the same as in every other method: the code is looked up in
                // Convert, the extended code is copied, and the exception message becomes the
                // fault reason.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// CaptureCard method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void CaptureCard(string ConsumerID)
        {
            // CaptureCard takes no device arguments, so ConsumerID alone decides which session's
            // device receives the call.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Like every device call in this class, it is sent through the session's
                // DeviceThread and not made directly, so all calls for one session go through that
                // session's DeviceThread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    ConcretizationDevice(sessionContext.Device).CaptureCard();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// EndDetection method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void EndDetection(string ConsumerID)
        {
            // EndDetection has no arguments beyond ConsumerID and returns nothing. Any outcome
            // reaches the caller only as an exception.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // No check on the device state runs here before the call. Whatever state rules
                    // apply are left to the device object.
                    ConcretizationDevice(sessionContext.Device).EndDetection();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// EndRemoval method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void EndRemoval(string ConsumerID)
        {
            // EndRemoval takes no arguments, and this class does not track whether BeginRemoval
            // was called before it. Any ordering rule between the two is left to the device.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // The call is forwarded just as in EndDetection. Only the device method named
                    // differs.
                    ConcretizationDevice(sessionContext.Device).EndRemoval();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// EnumerateCardServices method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void EnumerateCardServices(string ConsumerID)
        {
            // EnumerateCardServices returns void to the WCF caller. Nothing the device call
            // produces is read or passed back by this method.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // Only the session's device is touched. No field of this class changes.
                    ConcretizationDevice(sessionContext.Device).EnumerateCardServices();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// LockTerminal method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void LockTerminal(string ConsumerID)
        {
            // LockTerminal and UnlockTerminal are forwarded separately. This class keeps no record
            // of whether the terminal is locked, so calling either twice reaches the device twice.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // The device sees the call with no arguments. Success is the absence of an
                    // exception.
                    ConcretizationDevice(sessionContext.Device).LockTerminal();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// ReadValue method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="SequenceNumber">Sequence Number</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void ReadValue(string ConsumerID,
            int SequenceNumber,
            int Timeout)
        {
            // ReadValue has the same SequenceNumber and Timeout shape as CancelValue,
            // SubtractValue and WriteValue. All four differ only in the device method they call.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // SequenceNumber and Timeout reach the device unchanged. This method returns
                    // void, so any value that is read is not passed back through this method's
                    // result.
                    ConcretizationDevice(sessionContext.Device).ReadValue(SequenceNumber, Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// SubtractValue method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="SequenceNumber">Sequence Number</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void SubtractValue(string ConsumerID,
            int SequenceNumber,
            int Timeout)
        {
            // SubtractValue is dispatched in the same way as ReadValue. The amount to subtract is
            // not a parameter here, so it is not set by this method.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // Both integers are forwarded unchanged. A negative Timeout or an unknown
                    // SequenceNumber is left to the device to reject.
                    ConcretizationDevice(sessionContext.Device).SubtractValue(SequenceNumber, Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// TransactionAccess method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Control">Transaction Control</param>
        public virtual void TransactionAccess(string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.TransactionControl Control)
        {
            // TransactionAccess is the only value method here that converts an argument's type
            // before the device call.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // The V1_3 TransactionControl is cast directly to the library's
                    // TransactionControl, and this cast keeps the underlying number. For example,
                    // a member whose value is N arrives as whichever library member also has the
                    // value N, so both enums must number matching members alike.
                    ConcretizationDevice(sessionContext.Device).TransactionAccess((Microsoft.PointOfService.TransactionControl)Control);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// UnlockTerminal method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void UnlockTerminal(string ConsumerID)
        {
            // UnlockTerminal is the counterpart of LockTerminal, with the same dispatch and no
            // lock state kept here.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // Forwarded with no arguments. Any refusal comes back as a PosControlException
                    // and is turned into a fault below.
                    ConcretizationDevice(sessionContext.Device).UnlockTerminal();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// UpdateKey method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Data">Key</param>
        /// <param name="Obj">Encrypted Data</param>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.EVRWResult UpdateKey(string ConsumerID,
            int Data,
            object Obj)
        {
            // UpdateKey is one of the two value methods that return data. The device result is
            // copied field by field into the V1_3 EVRWResult.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The local variable starts at its default and is captured by the anonymous
                // method, which assigns the device result to it.
                Microsoft.PointOfService.EVRWResult value = default(Microsoft.PointOfService.EVRWResult);
                // The lines after this call read value straight away, so they rely on the
                // anonymous method having run by the time ExecuteOnWorkerThread returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // Data and Obj go to the device unchanged. Obj is passed as an object, with
                    // none of the string conversion that DirectIO applies to its output.
                    value = ConcretizationDevice(sessionContext.Device).UpdateKey(Data, Obj);
                });
                // A new contract object is built for each call, so no result object is shared
                // between callers.
                UnifiedPOS.ElectronicValueRW.V1_3.EVRWResult retValue = new UnifiedPOS.ElectronicValueRW.V1_3.EVRWResult();
                retValue.Data = value.Data;
                // The library's Object property becomes the contract's Obj without conversion.
                // This differs from DirectIO, which converts its returned object.
                retValue.Obj = value.Object;
                return retValue;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// WriteValue method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="SequenceNumber">Sequence Number</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void WriteValue(string ConsumerID,
            int SequenceNumber,
            int Timeout)
        {
            // WriteValue is dispatched like ReadValue and SubtractValue. The data to write is not
            // a parameter here.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // SequenceNumber and Timeout are forwarded unchanged, and failures follow the
                    // same fault mapping as the other methods.
                    ConcretizationDevice(sessionContext.Device).WriteValue(SequenceNumber, Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }


        /// <summary>
        /// CheckHealth method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Level">Health Check Level</param>
        public virtual void CheckHealth(string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.HealthCheckLevel Level)
        {
            // CheckHealth converts its Level argument by a plain enum cast, as TransactionAccess
            // does.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // The cast from the V1_3 HealthCheckLevel to the library's HealthCheckLevel
                    // keeps the underlying number, so a level sent as value N reaches the device
                    // as the library member numbered N.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((HealthCheckLevel)Level);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Claim method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Timeout">Timeout</param>
        public virtual void Claim(string ConsumerID,
            int Timeout)
        {
            // Claim forwards Timeout unchanged. How long the call waits is decided entirely by the
            // device call on the DeviceThread.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // A failed claim comes back as a PosControlException and is mapped to a fault
                    // like any other device error.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// DirectIO method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="Command">Command</param>
        /// <param name="Data">Return Data</param>
        /// <param name="Obj">Return Data Object</param>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.DirectIOData DirectIO(string ConsumerID,
            int Command,
            int Data,
            object Obj)
        {
            // DirectIO returns data and, unlike UpdateKey, converts the returned object before
            // placing it in the contract.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The local variable is captured by the anonymous method and read after
                // ExecuteOnWorkerThread returns, the same pattern as in UpdateKey.
                Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Command, Data and Obj are all passed to the device unchanged.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, Obj);
                });
                // A new DirectIOData is built for each call. Its Data field is the device's
                // integer result copied as it is.
                UnifiedPOS.ElectronicValueRW.V1_3.DirectIOData retValue = new UnifiedPOS.ElectronicValueRW.V1_3.DirectIOData();
                retValue.Data = value.Data;
                // value.Object is cast to string, so a non-string object throws
                // InvalidCastException, which the general catch logs and rethrows, while null
                // passes through as null. The string then goes through ConvertStringToARTSBinary
                // together with the session's IsLegacySO and CodePageConversion settings.
                retValue.Obj = this.ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object);
                return retValue;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Release method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        public virtual void Release(string ConsumerID)
        {
            // Release mirrors Claim but takes no timeout. Its failures are mapped in the same way.
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {

                    // Only the device held by the session is released. The session lookup itself
                    // is not changed here.
                    ConcretizationDevice(sessionContext.Device).Release();
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// ResetStatistics method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="StatisticsBuffer">Statics Data Item</param>
        public virtual void ResetStatistics(string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // The session is found before the anonymous method runs, but the statistics list
                // is read only inside it.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Statistics calls make no claim, open or enable check. A single "", "U_" or "M_"
                // names all statistics, the UPOS or the manufacturer ones; other names reach the
                // device as they are.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Each entry's Name is taken into a plain string array. A null
                    // StatisticsBuffer throws NullReferenceException at this point, inside the
                    // anonymous method.
                    string[] names = StatisticsBuffer.ConvertAll(statistic => statistic.Name).ToArray();
                    // A category is chosen only when there is exactly one name. Any other count
                    // gives null, which matches no case label, so it falls to default. For
                    // example, ["U_"] selects Upos, while ["U_", "M_"] is sent as two names.
                    switch (names.Length == 1 ? names[0] : null)
                    {
                        // The empty string is matched exactly, so a name of whitespace does not
                        // count as the All category.
                        case "":
                            ConcretizationDevice(sessionContext.Device).ResetStatistics(StatisticCategories.All);
                            break;
                        case "U_":
                            ConcretizationDevice(sessionContext.Device).ResetStatistics(StatisticCategories.Upos);
                            break;
                        case "M_":
                            ConcretizationDevice(sessionContext.Device).ResetStatistics(StatisticCategories.Manufacturer);
                            break;
                        // An empty list also lands here, because its length of 0 gives null, and
                        // it reaches the device as an empty name array.
                        default:
                            ConcretizationDevice(sessionContext.Device).ResetStatistics(names);
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// RetrieveStatistics method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="StatisticsBuffer">Statics Data Item</param>
        public virtual string RetrieveStatistics(string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // res starts as null and is assigned only inside the anonymous method, so the
                // method returns null if no device call assigns it.
                string res = null;
                // As with the other statistics calls, no state check runs, and a single "", "U_"
                // or "M_" names a category.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Names are taken in the same way as in ResetStatistics. Only Name is read,
                    // and any Value in the entries is ignored.
                    string[] names = StatisticsBuffer.ConvertAll(statistic => statistic.Name).ToArray();
                    // The same single-name rule applies: for example, [""] retrieves all
                    // statistics, and ["", "U_"] sends both strings as names.
                    switch (names.Length == 1 ? names[0] : null)
                    {
                        case "":
                            res = ConcretizationDevice(sessionContext.Device).RetrieveStatistics(StatisticCategories.All);
                            break;
                        case "U_":
                            res = ConcretizationDevice(sessionContext.Device).RetrieveStatistics(StatisticCategories.Upos);
                            break;
                        case "M_":
                            res = ConcretizationDevice(sessionContext.Device).RetrieveStatistics(StatisticCategories.Manufacturer);
                            break;
                        default:
                            // Any other list, including an empty one, is passed on as names, and
                            // the device's string is returned as it stands.
                            res = ConcretizationDevice(sessionContext.Device).RetrieveStatistics(names);
                            break;
                    }
                });
                // The string from the device is returned with no conversion, unlike the object
                // result of DirectIO.
                return res;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// UpdateStatistics method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="StatisticsBuffer">Statics Data Item</param>
        public virtual void UpdateStatistics(string ConsumerID,
            UnifiedPOS.ElectronicValueRW.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // No claim, open or enable check runs before the update; a single "", "U_" or "M_"
                // gives its value to a whole category, other entries go as names and values.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Each entry becomes a library Statistic that carries both Name and Value. A
                    // null StatisticsBuffer fails here with NullReferenceException.
                    Statistic[] statistics = StatisticsBuffer.ConvertAll(statistic => new Statistic(statistic.Name, statistic.Value)).ToArray();
                    // The category test uses the name of the only entry when there is exactly one.
                    // For example, a single entry ("M_", 0) sets every manufacturer statistic to
                    // 0.
                    switch (statistics.Length == 1 ? statistics[0].Name : null)
                    {
                        case "":
                            // For a category, only the value of the single entry is used, and it
                            // is applied across the whole category.
                            ConcretizationDevice(sessionContext.Device).UpdateStatistics(StatisticCategories.All, statistics[0].Value);
                            break;
                        case "U_":
                            ConcretizationDevice(sessionContext.Device).UpdateStatistics(StatisticCategories.Upos, statistics[0].Value);
                            break;
                        case "M_":
                            ConcretizationDevice(sessionContext.Device).UpdateStatistics(StatisticCategories.Manufacturer, statistics[0].Value);
                            break;
                        default:
                            // Any other list, including an empty one, is sent as individual name
                            // and value pairs.
                            ConcretizationDevice(sessionContext.Device).UpdateStatistics(statistics);
                            break;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// CompareFirmwareVersion method
        /// </summary>
        /// <param name="ConsumerID">Consumer ID</param>
        /// <param name="FirmwareFileName">Compare Firmware FileName</param>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            // Unlike every other method here, this one makes no DeviceThread call, and the session
            // is looked up inside the callback rather than before it.
            try
            {
                // The result starts as Unknown and is returned as Unknown if the callback never
                // assigns it.
                UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult result = UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult.Unknown;
                // FirmwareFileName is handed to UriToTempFileHelper, which calls back with a
                // temporary file name. The device compares against that temporary name, not
                // against the original string.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string tmpFileName)
                {
                    // GetSessionContext runs inside the callback, so a session lookup failure
                    // surfaces from within the helper call and is still caught below. The device
                    // result is turned into the V1_3 CompareFirmwareResult by numeric cast.
                    result = (UnifiedPOS.ElectronicValueRW.V1_3.CompareFirmwareResult)ConcretizationDevice(this.GetSessionContext(ConsumerID).Device).CompareFirmwareVersion(tmpFileName);
                });
                // The result is read after the helper returns, so it relies on the callback having
                // run before UriToTempFileExecuteTargetMethod returns.
                return result;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // Errors raised by the helper and by the device are mapped in the same way as in
                // the other methods.
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                UnifiedPOS.ElectronicValueRW.V1_3.UposException uposException = new UnifiedPOS.ElectronicValueRW.V1_3.UposException();
                uposException.ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)ElectronicValueRWServiceProviderBehaviorCore.Convert[(Enum)(e.ErrorCode)];
                uposException.ErrorCodeExtended = e.ErrorCodeExtended;
                throw new FaultException<UnifiedPOS.ElectronicValueRW.V1_3.UposException>(uposException, e.Message);
            }
            catch (System.Exception e)
            {
                LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
