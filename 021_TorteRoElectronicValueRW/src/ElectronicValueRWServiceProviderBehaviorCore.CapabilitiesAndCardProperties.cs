using System;
using UnifiedPOS;
using UnifiedPOS.ElectronicValueRW.V1_3;
using TorteRo.Common;
using System.Reflection;
using System.ServiceModel;
using TorteRo.ElectronicValueRW;

namespace TorteRo.ElectronicValueRW
{
    /// --------------------------------------------------------------------------
    /// <summary>
    /// This class contains the ServiceProviderBehaviorCore to communicate with
    /// the UnifiedPOS device control implementations in a service contract (WCF).
    /// 
    /// The WSPOS 1.3 Specification for Electronic Value Read Write can be retrieved from here 
    /// http://www.nrf-arts.org/private/1.3/eVR-W_UnifiedPOS_Specification_1.3.pdf
    /// The contract definitions are: EVRWServiceContract.cs
    /// 
    /// <history>
    /// Modification history:
    /// 2011/08/11
    /// revision 1.0.0.0 - first revision
    /// 2014/08/07
    /// revision 1.0.0.1 - reflect review of Bugreport ( mantis ).
    /// 2014/09/29
    /// revision 1.1.0.1 - Correspondence of contract change of UnifiedPOS1.14
    /// 2015/02/26
    /// revision 1.2.0.1 - Correspondence of contract change of UnifiedPOS1.13, 1.14 and 1.15
    /// </history>
    /// </summary>
    /// --------------------------------------------------------------------------
    public partial class ElectronicValueRWServiceProviderBehaviorCore: ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW
    {
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapEnumerateCardServices property from the device.
        /// This property indicates whether the EnumerateCardServices method can be used.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapEnumerateCardServices property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapEnumerateCardServices(string ConsumerID)
        {
            try
            {
                 // GetSessionContext runs inside the try. A failure to find the session for
                 // ConsumerID is therefore logged by the general handler before it reaches the
                 // caller.
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // Device members are touched only inside this delegate, which
                 // ExecuteOnWorkerThread runs on the session's device thread. The result comes
                 // back through the captured local, not as a return value. This
                 // read-on-the-device-thread pattern is repeated in every getter below.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         // ConcretizationDevice gives null for a device that is not an ElectronicValueRW.
                         // Any other device type raises NullReferenceException, which the general
                         // handler logs and rethrows.
                         value = ConcretizationDevice(sessionContext.Device).CapEnumerateCardServices;
                     }));
                 // The local is read only after ExecuteOnWorkerThread has returned. If the
                 // delegate never assigns it, the caller gets the false seeded above rather than
                 // an error.
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Convert maps the device library's error code onto the contract's ErrorCode. The
                 // result is cast to the V1_3 enum. ErrorCodeExtended and the message pass through
                 // unchanged, so the client sees the device's own extended code and text in the
                 // fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A bare throw keeps the original stack trace. Anything that is not a
                 // PosControlException leaves without a typed UposException detail.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapIndirectTransactionLog property from the device.
        /// This property indicates whether the IndirectTransactionLog property can be set to true.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapIndirectTransactionLog property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapIndirectTransactionLog(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // Same pattern as above: the device read runs on the worker thread and the result
                 // is read after the call.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapIndirectTransactionLog;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Device errors are mapped through Convert into a typed fault, as in the first
                 // getter.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Other exceptions are rethrown with their stack trace preserved after logging.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapLockTerminal property from the device.
        /// Whether or not the device can lock terminal
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapLockTerminal property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapLockTerminal(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The capability is read on the device thread. False is returned if no value is
                 // assigned.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapLockTerminal;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The PosControlException is turned into a FaultException carrying UposException
                 // with the mapped code and extended code.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Non-device exceptions are logged and rethrown unchanged.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapLogStatus property from the device.
        /// This property indicates whether the device can read the logging feature status.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapLogStatus property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapLogStatus(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The device read is marshalled to the session's worker thread.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapLogStatus;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device error is mapped to the contract ErrorCode. ErrorCodeExtended is
                 // copied as is.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapMediumID property from the device.
        /// This property indicates whether the MediumID property can be set to write the media ID.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapMediumID property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapMediumID(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The result is only valid after ExecuteOnWorkerThread returns. Until then it
                 // holds the false seed.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapMediumID;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A typed fault is built from the device exception, and the message becomes the
                 // fault reason.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapPoint property from the device.
        /// This property indicates whether a point card is being treated as a card service.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapPoint property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapPoint(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The capability read runs on the device thread, like every other device access
                 // here.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapPoint;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device error code is translated through Convert before casting to the V1_3
                 // enum.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapSubtractValue property from the device.
        /// This property indicates whether the SubtractValue method can be used.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapSubtractValue property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapSubtractValue(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The device property is read on the worker thread. The local carries the result
                 // out of the delegate.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapSubtractValue;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device error reaches the client as FaultException of UposException.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapTransaction property from the device.
        /// Whether or not the device has a transaction function
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapTransaction property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapTransaction(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The device read is marshalled to the worker. The false seed is returned if
                 // nothing is assigned.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapTransaction;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The code is mapped and the extended code is kept, so the client sees the
                 // device's detail.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapTransactionLog property from the device.
        /// Whether or not the device has a recording history function
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapTransactionLog property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapTransactionLog(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // This read of the device property is made on the worker thread.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapTransactionLog;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device exception is converted to a typed fault after it has been logged.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapUnlockTerminal property from the device.
        /// Whether or not the device can unlock terminal
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapUnlockTerminal property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapUnlockTerminal(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The capability read runs on the device thread through the captured local.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapUnlockTerminal;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The error code is translated and the extended code passed through.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapUpdateKey property from the device.
        /// Whether or not the device can update key
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapUpdateKey property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapUpdateKey(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The device read is marshalled to the worker thread.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapUpdateKey;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Device failure is reported as a UposException fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapVoucher property from the device.
        /// This property indicates whether a voucher card is being treated as a card service.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapVoucher property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapVoucher(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The capability is read on the device thread. The seed is false.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapVoucher;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The mapped device error is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CapWriteValue property from the device.
        /// This property indicates whether the WriteValue method can be used.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CapWriteValue property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetCapWriteValue(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The device read runs on the worker. The result is read back after the call
                 // returns.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CapWriteValue;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device exception is converted into the contract's fault type.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CardServiceList property from the device.
        /// Provides a list of all card services supported currently by the device. This property is specified by the programmer in the @ system definition file
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CardServiceList property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual CardServiceList GetCardServiceList(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // The list is seeded with an empty instance, so the value returned is never null
                 // unless the delegate assigns one.
                 CardServiceList value = new CardServiceList();
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         // The device's list is wrapped in the contract's CardServiceList type.
                         // The client never receives the device library's own object.
                         value = new CardServiceList(ConcretizationDevice(sessionContext.Device).CardServiceList);
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A device error while reading the service list is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Unexpected failures, including cast errors, propagate after logging.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW CurrentService property from the device.
        /// The CardService currently being accessed (property categories 1, 2, and 3 cannot be accessed unless this property is initialized). This property is specified by the programmer in the @ system definition file
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CurrentService property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual string GetCurrentService(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // The seed is null. If the delegate never assigns a value, the caller receives
                 // null rather than an empty string.
                 string value = null;
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).CurrentService;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The device error code is mapped for the client.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Sets the Electronic Value RW CurrentService property from the device.
        /// The CardService currently being accessed (property categories 1, 2, and 3 cannot be accessed unless this property is initialized). This property is specified by the programmer in the @ system definition file
        /// </summary>
        /// <seealso cref="ElectronicValueRW.CurrentService property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual void SetCurrentService(string ConsumerID, string CurrentService)
        {
            // The context is declared outside the try but assigned inside it. The delegate below
            // captures this variable and reads it on the device thread.
            ISessionContext sessionContext;
            try
            {
                 sessionContext = GetSessionContext(ConsumerID);
                 // The new value is applied on the device thread, like every read. The string is
                 // handed to the device as received, including null, with no check here.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         ConcretizationDevice(sessionContext.Device).CurrentService = CurrentService;
                     }));
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A device that refuses the new service has its error returned as a typed fault,
                 // the same as on the getters.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Other failures while setting the service propagate after being logged.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW DetectionControl property from the device.
        /// Whether or not the device is to automatically detect removal of a medium (card, etc.)
        /// </summary>
        /// <seealso cref="ElectronicValueRW.DetectionControl property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual bool GetDetectionControl(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 bool value = false;
                 // The flag is read on the device thread. False is returned if the delegate does
                 // not assign it.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).DetectionControl;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A device error is reported through the typed fault with the mapped code.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Sets the Electronic Value RW DetectionControl property from the device.
        /// Whether or not the device is to automatically detect removal of a medium (card, etc.)
        /// </summary>
        /// <seealso cref="ElectronicValueRW.DetectionControl property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual void SetDetectionControl(string ConsumerID, bool DetectionControl)
        {
            ISessionContext sessionContext;
            try
            {
                 sessionContext = GetSessionContext(ConsumerID);
                 // The flag is set on the device thread, so the change is ordered with the other
                 // device calls made through the same worker.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         ConcretizationDevice(sessionContext.Device).DetectionControl = DetectionControl;
                     }));
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A device rejection of the new flag is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Non-device errors propagate unchanged after logging.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW DetectionStatus property from the device.
        /// Whether or not medium is attached
        /// </summary>
        /// <seealso cref="ElectronicValueRW.DetectionStatus property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual DetectionState GetDetectionStatus(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // default(DetectionState) is the enum member with value zero. It is returned only
                 // if the delegate does not assign the value.
                 DetectionState value = default(DetectionState);
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         // This is a plain numeric cast from the device library's enum to the
                         // contract enum. It relies on the two enums having the same underlying
                         // values. A value with no matching contract member is passed on as an
                         // undefined enum value, not rejected.
                         value = (DetectionState)ConcretizationDevice(sessionContext.Device).DetectionStatus;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // The detection status read failure is mapped into UposException.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Unexpected errors are logged and rethrown with the bare throw.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW ExpirationDate property from the device.
        /// Date that the media will expire
        /// </summary>
        /// <seealso cref="ElectronicValueRW.ExpirationDate property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual System.DateTime GetExpirationDate(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // DateTime.MinValue is the value returned if the delegate never assigns one.
                 // Callers cannot tell it apart from a device that reports that date.
                 System.DateTime value = System.DateTime.MinValue;
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         // The DateTime is passed on as the device reports it, with no conversion
                         // of kind or time zone here.
                         value = ConcretizationDevice(sessionContext.Device).ExpirationDate;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A failure to read the expiration date is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Other exceptions keep their original stack when rethrown.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW LastUsedDate property from the device.
        /// Last used date of transaction
        /// </summary>
        /// <seealso cref="ElectronicValueRW.LastUsedDate property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual System.DateTime GetLastUsedDate(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // As with the expiration date, MinValue stands in only when the delegate does not
                 // assign a value.
                 System.DateTime value = System.DateTime.MinValue;
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).LastUsedDate;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A failure to read the last used date is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Non-device failures are rethrown after logging.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW LogStatus property from the device.
        /// Status of the logging feature.
        /// </summary>
        /// <seealso cref="ElectronicValueRW.LogStatus property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual LogState GetLogStatus(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // default(LogState) is the zero-valued member. It is returned only if the
                 // delegate never runs the assignment.
                 LogState value = default(LogState);
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         // This numeric cast between enums has no range check. Device values
                         // missing from the contract's LogState reach the client as undefined
                         // members.
                         value = (LogState)ConcretizationDevice(sessionContext.Device).LogStatus;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A log status read error is mapped and rethrown as a fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Unexpected errors propagate unchanged.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Gets the Electronic Value RW MediumID property from the device.
        /// Media ID
        /// </summary>
        /// <seealso cref="ElectronicValueRW.MediumID property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual string GetMediumID(string ConsumerID)
        {
            try
            {
                 ISessionContext sessionContext = GetSessionContext(ConsumerID);
                 // A null seed means an unassigned read returns null to the client.
                 string value = null;
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         value = ConcretizationDevice(sessionContext.Device).MediumID;
                     }));
                 return value;
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // A medium ID read error is returned as a typed fault.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Other failures are logged and rethrown with the stack intact.
                 throw;
            }
        }
        /// --------------------------------------------------------------------------
        /// <summary>
        /// Sets the Electronic Value RW MediumID property from the device.
        /// Media ID
        /// </summary>
        /// <seealso cref="ElectronicValueRW.MediumID property (UnifiedPOS)"/>
        /// --------------------------------------------------------------------------
        public virtual void SetMediumID(string ConsumerID, string MediumID)
        {
            // The context is declared outside the try so the anonymous delegate can capture it
            // after the assignment inside the try.
            ISessionContext sessionContext;
            try
            {
                 sessionContext = GetSessionContext(ConsumerID);
                 // The medium ID is written on the device thread and passed through unchanged,
                 // including null or empty values.
                 sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(delegate ()
                    {
                         ConcretizationDevice(sessionContext.Device).MediumID = MediumID;
                     }));
            }
            catch (Microsoft.PointOfService.PosControlException ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Device rejections of the write reach the client as UposException faults
                 // carrying the mapped code.
                 throw new FaultException<UposException>(new UposException {ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch(Exception ex)
            {
                 LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                 // Non-device failures, such as a missing session or a failed cast, are logged and
                 // rethrown with their stack intact.
                 throw;
            }
        }
    }
}
