/*
 * Exposes the electronic-journal properties of a UnifiedPOS device to service consumers, with one
 * getter or setter per property, each looked up by consumer ID. Every public method takes the same
 * path: it builds a small nested worker object, copies any new value into it, fetches the
 * consumer's session context, and hands the worker's DoWork to that session's device thread.
 * DoWork reads or writes the property on the session's device, cast to
 * Microsoft.PointOfService.ElectronicJournal. Getters return the worker's value field once that
 * call comes back. A PosControlException is logged and rethrown as a FaultException carrying a
 * UposException; any other exception is logged and rethrown unchanged. Each call makes its own
 * worker, so the only state the calls share is the session context.
 */
namespace TorteRo.ElectronicJournal
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.PointOfService;
    using UnifiedPOS.ElectronicJournal.V1_3;
    using System.Reflection;
    using System.ServiceModel;
    using TorteRo.Common;

    public partial class ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal, IDisposable
    {
        /// <summary>
        /// Sets FlagWhenIdle on the consumer's journal device. The new value is copied into the
        /// worker before the session context is looked up, and the context must be in place before
        /// DoWork runs, because DoWork reaches the device only through it. Nothing is returned, so
        /// a caller learns of success only from the absence of an exception.
        /// </summary>
        public virtual void SetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle)
        {
            SetFlagWhenIdle_WorkerFunction Function;
            try
            {
                // A fresh worker on every call means two consumers writing at once never share the
                // value being written. The worker is dropped as soon as this method returns.
                Function = new SetFlagWhenIdle_WorkerFunction();
                Function.FlagWhenIdle = FlagWhenIdle;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                // Delegates to the session's own device thread, so every access to
                // the device stays on one thread per session. GetSessionContext sits
                // inside the try. Any PosControlException it raises is therefore turned into a
                // fault the same way as one raised by the device.
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                // MethodInfo.GetCurrentMethod resolves to this public method and not to the
                // worker's DoWork, because it runs in this catch block. The log entry is therefore
                // tagged with the operation the consumer called.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                // The device's error code goes through the class's Convert lookup and is then cast
                // to the V1_3 ErrorCode enum. ErrorCodeExtended and the message are copied as they
                // are. The FaultException thrown here leaves the whole try statement, and the
                // catch-all clause below does not see it, because catch clauses only handle
                // exceptions raised in the try block.
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                // Any other exception lands here, including an InvalidCastException from the
                // device cast in DoWork if it propagates. It is logged under this method's name
                // and passed on.
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                // A bare throw keeps the original stack trace, so the logged exception and the one
                // the caller receives point to the same origin.
                throw;
            }
            return;
        }

        #region SetFlagWhenIdle Helper Class
        /// <summary>
        /// Carries one call's input across the thread hop: the public method fills the fields, and
        /// the device thread runs DoWork. The class is nested with default private access, so only
        /// this class can create it.
        /// </summary>
        class SetFlagWhenIdle_WorkerFunction
        {
            /// <summary>
            /// Gives DoWork access to the consumer's Device. It is set from GetSessionContext
            /// before DoWork is handed to the device thread.
            /// </summary>
            public ISessionContext sessionContext;
            public Boolean FlagWhenIdle;

            /// <summary>
            /// Runs on the session's device thread. The cast fixes the one device type this
            /// provider supports; a device of any other type makes the cast throw
            /// InvalidCastException.
            /// </summary>
            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).FlagWhenIdle = FlagWhenIdle;
            }

        }
        #endregion

        /// <summary>
        /// Reads MediumFreeSpace for the consumer. Every getter in this class has this shape: the
        /// worker's value field is pre-set, DoWork overwrites it on the device thread, and the
        /// method returns whatever the field holds afterwards.
        /// </summary>
        public virtual decimal GetMediumFreeSpace(string ConsumerID)
        {
            try
            {
                GetMediumFreeSpace_WorkerFunction Function = new GetMediumFreeSpace_WorkerFunction();
                // 0M is already the default for a decimal field, so this only makes the starting
                // value explicit. It is also what the method would return if DoWork never wrote
                // the field.
                Function.value = 0M;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                // The value is read on the very next line. This getter therefore depends on
                // ExecuteOnWorkerThread having finished DoWork before it returns; if it only
                // queued the work, the method would hand back the pre-set 0M.
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetMediumFreeSpace Helper Class
        /// <summary>
        /// Its value field is written on the device thread and read back on the calling thread
        /// after ExecuteOnWorkerThread returns.
        /// </summary>
        class GetMediumFreeSpace_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Decimal value;

            public void DoWork()
            {
                // Copies the device's MediumFreeSpace into the worker. Both sides are decimal, so
                // no conversion or rounding takes place.
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).MediumFreeSpace;
            }

        }
        #endregion

        /// <summary>
        /// Returns the identifier of the journal medium as the device reports it. The worker starts
        /// at null, and a null from the device reaches the caller unchanged.
        /// </summary>
        public virtual string GetMediumID(string ConsumerID)
        {
            try
            {
                GetMediumID_WorkerFunction Function = new GetMediumID_WorkerFunction();
                Function.value = null;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                // Returned exactly as the device gave it, with no trimming and no check for an
                // empty string.
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetMediumID Helper Class
        class GetMediumID_WorkerFunction
        {
            public ISessionContext sessionContext;
            public String value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).MediumID;
            }

        }
        #endregion

        /// <summary>
        /// Reports whether a medium is available. It is read through the same device-thread path as
        /// the other getters, and false is the pre-set value.
        /// </summary>
        public virtual bool GetMediumIsAvailable(string ConsumerID)
        {
            try
            {
                GetMediumIsAvailable_WorkerFunction Function = new GetMediumIsAvailable_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetMediumIsAvailable Helper Class
        class GetMediumIsAvailable_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                // A plain bool copy. A device that cannot answer must throw for the caller to see
                // an error, because no status is checked here.
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).MediumIsAvailable;
            }

        }
        #endregion

        /// <summary>
        /// Returns the device's MediumSize as a decimal. Reading it together with
        /// GetMediumFreeSpace takes two separate hops to the device thread, so nothing here stops
        /// the medium from changing between the two readings.
        /// </summary>
        public virtual decimal GetMediumSize(string ConsumerID)
        {
            try
            {
                GetMediumSize_WorkerFunction Function = new GetMediumSize_WorkerFunction();
                Function.value = 0M;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetMediumSize Helper Class
        class GetMediumSize_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Decimal value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).MediumSize;
            }

        }
        #endregion

        /// <summary>
        /// Returns the device's Station value as a plain int, passed through without any
        /// interpretation.
        /// </summary>
        public virtual int GetStation(string ConsumerID)
        {
            try
            {
                GetStation_WorkerFunction Function = new GetStation_WorkerFunction();
                // Zero is the int default, so this matches a new worker's field; DoWork replaces
                // it with the device's value.
                Function.value = 0;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetStation Helper Class
        class GetStation_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Int32 value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).Station;
            }

        }
        #endregion

        /// <summary>
        /// Writes Station to the device. The int is forwarded unchecked, so any range check belongs
        /// to the device's own setter, and a PosControlException from that setter is turned into a
        /// FaultException if it propagates.
        /// </summary>
        public virtual void SetStation(string ConsumerID, int Station)
        {
            SetStation_WorkerFunction Function;
            try
            {
                Function = new SetStation_WorkerFunction();
                // The value is stored in the worker here because DoWork takes no parameters; the
                // worker's fields are the only way to pass data to the device thread.
                Function.Station = Station;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetStation Helper Class
        /// <summary>
        /// Holds the station to write. No read-back follows, so the caller cannot tell from this
        /// call what the device actually stored.
        /// </summary>
        class SetStation_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Int32 Station;

            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).Station = Station;
            }

        }
        #endregion

        /// <summary>
        /// Reads StorageEnabled through the device thread; the worker is pre-set to false.
        /// </summary>
        public virtual bool GetStorageEnabled(string ConsumerID)
        {
            try
            {
                GetStorageEnabled_WorkerFunction Function = new GetStorageEnabled_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetStorageEnabled Helper Class
        class GetStorageEnabled_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).StorageEnabled;
            }

        }
        #endregion

        /// <summary>
        /// Writes StorageEnabled. The device's old value is neither read nor returned, so a caller
        /// that needs it must call GetStorageEnabled first, in a separate hop.
        /// </summary>
        public virtual void SetStorageEnabled(string ConsumerID, bool StorageEnabled)
        {
            SetStorageEnabled_WorkerFunction Function;
            try
            {
                Function = new SetStorageEnabled_WorkerFunction();
                Function.StorageEnabled = StorageEnabled;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetStorageEnabled Helper Class
        /// <summary>
        /// Setter worker: the one field besides the session context carries the new StorageEnabled
        /// value to the device thread.
        /// </summary>
        class SetStorageEnabled_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean StorageEnabled;

            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).StorageEnabled = StorageEnabled;
            }

        }
        #endregion

        /// <summary>
        /// Reads Suspended. This class has no matching setter, so consumers can only observe the
        /// value here.
        /// </summary>
        public virtual bool GetSuspended(string ConsumerID)
        {
            try
            {
                GetSuspended_WorkerFunction Function = new GetSuspended_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetSuspended Helper Class
        class GetSuspended_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).Suspended;
            }

        }
        #endregion

        /// <summary>
        /// Reads WaterMark through the device thread; the worker is pre-set to false.
        /// </summary>
        public virtual bool GetWaterMark(string ConsumerID)
        {
            try
            {
                GetWaterMark_WorkerFunction Function = new GetWaterMark_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetWaterMark Helper Class
        class GetWaterMark_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).WaterMark;
            }

        }
        #endregion

        /// <summary>
        /// Writes WaterMark with the same path and error handling as the other setters. Each call
        /// builds its own worker, so an earlier call leaves nothing behind that could affect this
        /// one.
        /// </summary>
        public virtual void SetWaterMark(string ConsumerID, bool WaterMark)
        {
            SetWaterMark_WorkerFunction Function;
            try
            {
                Function = new SetWaterMark_WorkerFunction();
                Function.WaterMark = WaterMark;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetWaterMark Helper Class
        class SetWaterMark_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean WaterMark;

            /// <summary>
            /// The assignment runs on the device thread, so it does not overlap other work that the
            /// same session queues through this thread.
            /// </summary>
            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).WaterMark = WaterMark;
            }

        }
        #endregion

        /// <summary>
        /// Returns the device's power-reporting capability, converted from the
        /// Microsoft.PointOfService enum to the V1_3 contract enum.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                GetCapPowerReporting_WorkerFunction Function = new GetCapPowerReporting_WorkerFunction();
                // The literal 0 converts implicitly to any enum type, so this sets the field to
                // the enum's zero value without naming a member.
                Function.value = 0;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetCapPowerReporting Helper Class
        class GetCapPowerReporting_WorkerFunction
        {
            public ISessionContext sessionContext;
            public UnifiedPOS.ElectronicJournal.V1_3.PowerReporting value;

            public void DoWork()
            {
                // An explicit cast between two enum types copies the underlying number and does
                // not match names. The two enums must therefore use the same numbers for the same
                // meanings, or the consumer receives a different member.
                this.value = (UnifiedPOS.ElectronicJournal.V1_3.PowerReporting)((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).CapPowerReporting;
            }

        }
        #endregion

        /// <summary>
        /// Reads CapStatisticsReporting, a capability flag, by the same device-thread path. It is
        /// not cached, so every call makes a new round trip to the device thread.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                GetCapStatisticsReporting_WorkerFunction Function = new GetCapStatisticsReporting_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetCapStatisticsReporting Helper Class
        class GetCapStatisticsReporting_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).CapStatisticsReporting;
            }

        }
        #endregion

        /// <summary>
        /// Reads CapUpdateStatistics through the device thread; the worker is pre-set to false.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                GetCapUpdateStatistics_WorkerFunction Function = new GetCapUpdateStatistics_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetCapUpdateStatistics Helper Class
        class GetCapUpdateStatistics_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).CapUpdateStatistics;
            }

        }
        #endregion

        /// <summary>
        /// Returns CheckHealthText as the device holds it. Nothing in this getter runs a health
        /// check, so the text is whatever the device last stored. The worker starts at null.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                GetCheckHealthText_WorkerFunction Function = new GetCheckHealthText_WorkerFunction();
                Function.value = null;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetCheckHealthText Helper Class
        class GetCheckHealthText_WorkerFunction
        {
            public ISessionContext sessionContext;
            public String value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).CheckHealthText;
            }

        }
        #endregion

        /// <summary>
        /// Reads Claimed for the session's device. The session context chosen by ConsumerID decides
        /// which device is queried.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                GetClaimed_WorkerFunction Function = new GetClaimed_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetClaimed Helper Class
        class GetClaimed_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).Claimed;
            }

        }
        #endregion

        /// <summary>
        /// Reads DeviceEnabled through the device thread; the worker is pre-set to false.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                GetDeviceEnabled_WorkerFunction Function = new GetDeviceEnabled_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetDeviceEnabled Helper Class
        class GetDeviceEnabled_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).DeviceEnabled;
            }

        }
        #endregion

        /// <summary>
        /// Writes DeviceEnabled. Whether enabling succeeds, for example before a claim, is decided
        /// by the device's setter; any PosControlException it raises goes back to the caller as a
        /// FaultException if it propagates.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            SetDeviceEnabled_WorkerFunction Function;
            try
            {
                Function = new SetDeviceEnabled_WorkerFunction();
                Function.DeviceEnabled = DeviceEnabled;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetDeviceEnabled Helper Class
        /// <summary>
        /// Setter worker: it carries the requested DeviceEnabled value to the device thread.
        /// </summary>
        class SetDeviceEnabled_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean DeviceEnabled;

            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).DeviceEnabled = DeviceEnabled;
            }

        }
        #endregion

        /// <summary>
        /// Reads FreezeEvents through the device thread; the worker is pre-set to false.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                GetFreezeEvents_WorkerFunction Function = new GetFreezeEvents_WorkerFunction();
                Function.value = false;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetFreezeEvents Helper Class
        class GetFreezeEvents_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean value;

            public void DoWork()
            {
                this.value = ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).FreezeEvents;
            }

        }
        #endregion

        /// <summary>
        /// Writes FreezeEvents on the session's device. Like the other setters, it neither reads
        /// back nor returns the stored value.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            SetFreezeEvents_WorkerFunction Function;
            try
            {
                Function = new SetFreezeEvents_WorkerFunction();
                Function.FreezeEvents = FreezeEvents;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetFreezeEvents Helper Class
        class SetFreezeEvents_WorkerFunction
        {
            public ISessionContext sessionContext;
            public Boolean FreezeEvents;

            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).FreezeEvents = FreezeEvents;
            }

        }
        #endregion

        /// <summary>
        /// Returns PowerNotify, cast from the device's enum to the V1_3 PowerNotification enum by
        /// underlying number.
        /// </summary>
        public virtual UnifiedPOS.ElectronicJournal.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                GetPowerNotify_WorkerFunction Function = new GetPowerNotify_WorkerFunction();
                // The literal 0 converts implicitly to PowerNotification, giving the enum's zero
                // value as the starting value.
                Function.value = 0;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
                return Function.value;
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
        }

        #region GetPowerNotify Helper Class
        class GetPowerNotify_WorkerFunction
        {
            public ISessionContext sessionContext;
            public UnifiedPOS.ElectronicJournal.V1_3.PowerNotification value;

            public void DoWork()
            {
                // The explicit enum cast keeps the number and ignores the name, so this conversion
                // and the one in SetPowerNotify only round-trip if both enums use the same
                // numbers.
                this.value = (UnifiedPOS.ElectronicJournal.V1_3.PowerNotification)((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).PowerNotify;
            }

        }
        #endregion

        /// <summary>
        /// Writes PowerNotify. The consumer's V1_3 value is carried to the device thread, where
        /// DoWork converts it back to the device library's enum.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.ElectronicJournal.V1_3.PowerNotification PowerNotify)
        {
            SetPowerNotify_WorkerFunction Function;
            try
            {
                Function = new SetPowerNotify_WorkerFunction();
                // No check is made that the value is a defined member; an enum can hold any number
                // of its underlying type, and that number is passed on to the device.
                Function.PowerNotify = PowerNotify;
                Function.sessionContext = base.GetSessionContext(ConsumerID);
                Function.sessionContext.DeviceThread.ExecuteOnWorkerThread(new WorkerThreadHolder.TargetMethod(Function.DoWork));
            }
            catch (PosControlException exception)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception);
                throw new FaultException<UposException>(new UposException { ErrorCode = (UnifiedPOS.ElectronicJournal.V1_3.ErrorCode) Convert[exception.ErrorCode], ErrorCodeExtended = exception.ErrorCodeExtended }, exception.Message);
            }
            catch (Exception exception2)
            {
                base.LogWriteLineException(MethodInfo.GetCurrentMethod(), exception2);
                throw;
            }
            return;
        }

        #region SetPowerNotify Helper Class
        class SetPowerNotify_WorkerFunction
        {
            public ISessionContext sessionContext;
            public UnifiedPOS.ElectronicJournal.V1_3.PowerNotification PowerNotify;

            /// <summary>
            /// Casts the V1_3 value to Microsoft.PointOfService.PowerNotification by underlying
            /// number and assigns it on the device thread, which mirrors the cast in
            /// GetPowerNotify.
            /// </summary>
            public void DoWork()
            {
                ((Microsoft.PointOfService.ElectronicJournal)this.sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)PowerNotify;
            }

        }
        #endregion
    }
}
